namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet6 Sheet6
        {
            get
            {
                return _Sheet6;
            }
            set
            {
                if ((_Sheet6 == null))
                {
                    _Sheet6 = value;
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
