namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet2 Sheet2
        {
            get
            {
                return _Sheet2;
            }
            set
            {
                if ((_Sheet2 == null))
                {
                    _Sheet2 = value;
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
