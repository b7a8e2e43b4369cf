namespace Velrilix.Caltalia.Integration.Excel.Power
{
    /// <summary>A sheet's pane that loads its sheet page by page.</summary>
    public interface IPaginatedControl
    {
        void PerformLoad();
    }
}
