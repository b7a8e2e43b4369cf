namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet11 Sheet11
        {
            get
            {
                return _Sheet11;
            }
            set
            {
                if ((_Sheet11 == null))
                {
                    _Sheet11 = value;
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
