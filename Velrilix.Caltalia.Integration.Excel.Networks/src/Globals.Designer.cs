namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet1 Sheet1
        {
            get
            {
                return _Sheet1;
            }
            set
            {
                if ((_Sheet1 == null))
                {
                    _Sheet1 = value;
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
