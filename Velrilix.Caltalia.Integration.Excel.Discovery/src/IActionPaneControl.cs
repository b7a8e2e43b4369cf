namespace Velrilix.Caltalia.Integration.Excel.Discovery
{
    /// <summary>
    /// A pane of the Actions pane that lists the sheet's synchronisation errors; the DataManager clears them on each
    /// load and sync.
    /// </summary>
    public interface IActionPaneControl
    {
        void ClearErrors();
    }
}
