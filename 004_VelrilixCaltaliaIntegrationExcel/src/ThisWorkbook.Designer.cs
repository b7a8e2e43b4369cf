namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    public sealed partial class ThisWorkbook
    {
    }
}
