namespace Velrilix.Caltalia.Integration.Excel
{
    /// <summary>A sheet's pane that loads its sheet page by page.</summary>
    public interface IPaginatedControl
    {
        int PageSize { get; set; }
        int CurrentPage { get; set; }
        void UpdateRefreshLookups();
    }
}
