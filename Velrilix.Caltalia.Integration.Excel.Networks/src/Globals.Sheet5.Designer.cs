namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet5 Sheet5
        {
            get
            {
                return _Sheet5;
            }
            set
            {
                if ((_Sheet5 == null))
                {
                    _Sheet5 = value;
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
