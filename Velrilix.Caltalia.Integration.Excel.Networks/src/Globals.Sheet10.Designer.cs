namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet10 Sheet10
        {
            get
            {
                return _Sheet10;
            }
            set
            {
                if ((_Sheet10 == null))
                {
                    _Sheet10 = value;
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
