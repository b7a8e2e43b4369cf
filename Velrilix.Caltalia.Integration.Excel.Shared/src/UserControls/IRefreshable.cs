namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    /// <summary>A pane whose pickers follow the active row of its sheet.</summary>
    public interface IRefreshable
    {
        void SetLookUpText(SheetTrackerItem sti);
        void RefreshApplication();
    }
}
