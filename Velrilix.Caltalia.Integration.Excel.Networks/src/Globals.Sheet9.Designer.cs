namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet9 Sheet9
        {
            get
            {
                return _Sheet9;
            }
            set
            {
                if ((_Sheet9 == null))
                {
                    _Sheet9 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        #endregion
    }
}
