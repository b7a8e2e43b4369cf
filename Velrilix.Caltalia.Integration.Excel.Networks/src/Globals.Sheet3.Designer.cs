namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet3 Sheet3
        {
            get
            {
                return _Sheet3;
            }
            set
            {
                if ((_Sheet3 == null))
                {
                    _Sheet3 = value;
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
