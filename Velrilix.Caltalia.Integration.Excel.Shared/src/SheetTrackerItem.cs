/*
 * Binds one worksheet to a DataSet and re-raises edits to that set's first table as its own
 * events, so listeners can react without hooking the table themselves. Assigning Source moves the
 * table subscriptions from the old set to the new one. The other properties hold binding, sync,
 * filter and lookup state for the sheet. ValidateBindingWorksheet lets callers check that the
 * bound worksheet still responds before they use it.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Microsoft.Office.Tools.Excel;
namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class SheetTrackerItem
    {

        #region EventHandlers

        /// <summary>
        /// Has the same shape as DataColumnChangeEventHandler, so SourceColumnChanged can be
        /// exposed with it.
        /// </summary>
        public delegate void ColumnChangedEventHandler(object sender, System.Data.DataColumnChangeEventArgs e);

        public event ColumnChangedEventHandler SourceColumnChanged;
        public event EventHandler SourceDataChanged;

        /// <summary>
        /// Passes the table's sender and column-change arguments through unchanged, and skips the
        /// call when there is no subscriber.
        /// </summary>
        private void SheetTrackerItem_Source_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (SourceColumnChanged != null)
                {
                    SourceColumnChanged(sender, e);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// New-row, row-changed and row-deleted events all become SourceDataChanged, with the table
        /// as sender and null arguments. Listeners learn only that the data changed, not which row
        /// changed.
        /// </summary>
        private void SheetTrackerItem_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if(SourceDataChanged != null)
            {
                SourceDataChanged(sender, null);
            }
            
        }


        private void SheetTrackerItem_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            if (SourceDataChanged != null)
            {
                SourceDataChanged(sender, null);
            }

        }


        private void SheetTrackerItem_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (SourceDataChanged != null)
            {
                SourceDataChanged(sender, null);
            }
        }

        #endregion

        #region Constructors

        public SheetTrackerItem()
        {

        }


        #endregion

        #region Properties

        internal string sheetName;
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        public string EntityName { get; set; }

        public string GroupName { get; set; }

        public bool ContainsImage { get; set; }

        DataSet source;
        public DataSet Source
        {
            // Handlers are removed from the old set's first table before the swap, so a replaced
            // DataSet stops raising events here. Removing with a fresh delegate works because
            // delegates compare by target and method. For example, assigning the same DataSet
            // twice unhooks and then rehooks, leaving one handler per event rather than two. Only
            // Tables[0] is watched, and only if it exists at the time of assignment. Assigning
            // null just detaches.
            set
            {
                if (source != null)
                {
                    if (source.Tables.Count > 0)
                    {
                        source.Tables[0].ColumnChanged -= new DataColumnChangeEventHandler(SheetTrackerItem_Source_ColumnChanged);
                        source.Tables[0].RowChanged -= new DataRowChangeEventHandler(SheetTrackerItem_RowChanged);
                        source.Tables[0].RowDeleted -= new DataRowChangeEventHandler(SheetTrackerItem_RowDeleted);
                        source.Tables[0].TableNewRow -= new DataTableNewRowEventHandler(SheetTrackerItem_TableNewRow);
                    }
                }

                source = value;

                if(source != null)
                {
                    if (source.Tables.Count > 0)
                    {
                        source.Tables[0].ColumnChanged += new DataColumnChangeEventHandler(SheetTrackerItem_Source_ColumnChanged);
                        source.Tables[0].RowChanged += new DataRowChangeEventHandler(SheetTrackerItem_RowChanged);
                        source.Tables[0].RowDeleted += new DataRowChangeEventHandler(SheetTrackerItem_RowDeleted);
                        source.Tables[0].TableNewRow += new DataTableNewRowEventHandler(SheetTrackerItem_TableNewRow);
                    }
                }
            }

            get { return source; }
        }

       
        public Worksheet BindingWorksheet { get; set; }


        public ListObject BoundListObject { get; set; }

        public DateTime LastSyncDateTime { get; set; }

        public XmlDocument FilterCriteria { get; set; }

        /// <summary>
        /// Starts as "World", while the other two filter location strings start empty rather than
        /// null.
        /// </summary>
        String filterLocation = "World";

        public String FilterLocation
        {
            get { return filterLocation; }
            set { filterLocation = value; }
        }

        String _uniqueFilterLocation = String.Empty;

        public String UniqueFilterLocation
        {
            get { return _uniqueFilterLocation; }
            set { _uniqueFilterLocation = value; }
        }

        String _customComboBoxFilterLocation = String.Empty;

        public String CustomComboBoxFilterLocation
        {
            get { return _customComboBoxFilterLocation; }
            set { _customComboBoxFilterLocation = value; }
        }

        public System.Data.DataSet LookUpDataSource { get; set; }

        public ArrayList MonitorColumns { get; set; }

        public bool FilterByLocation { get; set; }

        public bool DeleteAddedSynchRows { get; set; }

        #endregion

        /// <summary>
        /// Returns false when no worksheet is bound, when reading its CustomProperties throws, or
        /// when that read gives null. The read acts only as a probe, and its value is discarded.
        /// </summary>
        public bool ValidateBindingWorksheet()
        {
            if (BindingWorksheet != null)
            {
                try
                {
                    // This particular property throws an error just so you know.
                    Microsoft.Office.Interop.Excel.CustomProperties customproperties = BindingWorksheet.CustomProperties;
                    if (customproperties == null)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            { return false; }
            return true;
        }

    }// public class SheetTrackerItem
}
