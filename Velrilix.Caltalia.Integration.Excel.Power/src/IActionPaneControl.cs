namespace Velrilix.Caltalia.Integration.Excel.Power
{
    /// <summary>A sheet's Actions pane that lists the errors of the last synchronisation.</summary>
    public interface IActionPaneControl
    {
        void ClearErrors();
    }
}
