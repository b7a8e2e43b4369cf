namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    sealed partial class Globals
    {
        #region Accessor Methods
        // Methods that provide access to controls from the application level customization assembly
        internal static Sheet7 Sheet7
        {
            get
            {
                return _Sheet7;
            }
            set
            {
                if ((_Sheet7 == null))
                {
                    _Sheet7 = value;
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
