using System;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    /// <summary>A request to load one page of a sheet; the handler says whether the page was loaded.</summary>
    public class LoadDataEventArgs : EventArgs
    {
        public LoadDataEventArgs(int pageSize, int page, bool refreshLookups)
        {
            PageSize = pageSize;
            Page = page;
            RefreshLookups = refreshLookups;
            PageLoaded = true;
        }

        public int PageSize { get; }
        public int Page { get; }
        public bool RefreshLookups { get; }
        public bool PageLoaded { get; set; }
    }
}
