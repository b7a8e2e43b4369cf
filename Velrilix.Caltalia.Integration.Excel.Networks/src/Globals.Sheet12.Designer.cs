namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet12 Sheet12
        {
            get
            {
                return _Sheet12;
            }
            set
            {
                if ((_Sheet12 == null))
                {
                    _Sheet12 = value;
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
