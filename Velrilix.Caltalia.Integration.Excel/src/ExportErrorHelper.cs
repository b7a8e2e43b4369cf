/*
 * Writes a list of error messages onto an "Errors-<sheet>" tab of the running workbook as a bound
 * Excel table, but only when the action text asks for an error export. It looks first for a tab
 * already carrying that name, and otherwise takes over the first tab that has no tables and is not
 * called "Validation". It then renames and clears that tab, binds a one-column DataTable of the
 * errors to a fresh list object named "ErrorList", and styles its header row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Velrilix.Caltalia.Integration.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    public static class ExportErrorHelper
    {
        /// <summary>
        /// Export errors in a specific sheet of the workbook
        /// </summary>
        /// <param name="actionText"> Export all errors </param>
        /// <param name="sheetname"> Name of the sheet </param>
        public static void ExportErrors(string actionText, string sheetname, IEnumerable<string> lstErrors)
        {
            // The comparison ignores case, so "Export Errors" or "EXPORT ERRORS" both go ahead;
            // any other text returns before the workbook is touched.
            if (!actionText.ToLower().Equals("export errors"))
                return;
            var workSheetName = String.Format("Errors-{0}", sheetname);
            // Excel limits a sheet name to 31 characters, so a long source name is cut; for
            // example, "Errors-" plus a 30-character name gives 37 characters, trimmed to the
            // first 31.
            if (workSheetName.Length > 31) workSheetName = workSheetName.Substring(0, 31);
            Microsoft.Office.Tools.Excel.Worksheet currentTab = null;
            #region Check for a tab whose name matches with Error-SheetName
            foreach (Excel.Worksheet ws in Globals.ThisWorkbook.Worksheets)
            {
                if (ws.Name != workSheetName) continue;
                var nativeSheet = ws;
                currentTab = Globals.ThisWorkbook.GetExtendedWorksheet(ref nativeSheet);
                break;
            }
            if (currentTab == null)
            foreach (Excel.Worksheet ws in Globals.ThisWorkbook.Worksheets)
            {
                // Leaves alone tabs that already hold a table, and the "Validation" tab, so the
                // reused tab is the first one with no list objects and a different name.
                if (ws.Name != workSheetName && (ws.ListObjects.Count != 0 || ws.Name == "Validation")) continue;
                var nativeSheet = ws;
                currentTab = Globals.ThisWorkbook.GetExtendedWorksheet(ref nativeSheet);
                break;
            }
            #endregion
            // If neither search finds a tab, nothing is exported.
            if (currentTab == null) return;
            #region Rename the tab to matching Error-SheetName
            currentTab.Name = workSheetName;
            currentTab.UsedRange.ClearContents();
            currentTab.UsedRange.ClearFormats();
            #endregion
            #region Export Error List
            var eDataTable = new DataTable();
            eDataTable.Columns.Add(workSheetName);
            foreach (string rowItem in lstErrors)
                eDataTable.Rows.Add(rowItem);

            // Removes any earlier "ErrorList" control so that AddListObject can reuse the name; an
            // error while removing it is ignored.
            if (currentTab.Controls.Contains("ErrorList"))
            {
                try
                {
                    currentTab.Controls.Remove("ErrorList");
                }
                catch (Exception) { }

            }

            var errList = currentTab.Controls.AddListObject(currentTab.Range["A1", "A1"], "ErrorList");
            currentTab.Visible = Excel.XlSheetVisibility.xlSheetVisible;
            currentTab.Activate();
            // Freezes panes at the active window so the header row stays in view while scrolling
            // the errors.
            currentTab.Range["A1", "A1"].Application.ActiveWindow.FreezePanes = true;
            errList.AutoSetDataBoundColumnHeaders = true;
            errList.SetDataBinding(eDataTable);
            currentTab.Columns.AutoFit();
            currentTab.AutoFilterMode = false;

            #endregion
            currentTab.Visible = Excel.XlSheetVisibility.xlSheetVisible;
            currentTab.Activate();
            #region Apply Formats
            // ListObjects is indexed from 1, so the header formatting below applies only when at
            // least one table exists.
            if (currentTab.ListObjects.Count <= 0) return;
            currentTab.ListObjects[1].HeaderRowRange.Interior.ColorIndex = 49;
            currentTab.ListObjects[1].HeaderRowRange.Font.ColorIndex = 2;
            currentTab.ListObjects[1].HeaderRowRange.Font.Bold = true;
            currentTab.ListObjects[1].HeaderRowRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic);
            currentTab.ListObjects[1].HeaderRowRange.Borders.ColorIndex = 2;
            #endregion
            currentTab.ListObjects[1].HeaderRowRange.Select();
        }
    }
}
