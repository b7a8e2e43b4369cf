namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet4 Sheet4
        {
            get
            {
                return _Sheet4;
            }
            set
            {
                if ((_Sheet4 == null))
                {
                    _Sheet4 = value;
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
