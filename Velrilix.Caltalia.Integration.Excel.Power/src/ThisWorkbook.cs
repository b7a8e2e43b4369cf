/*
 * Runs the workbook's start-up, sheet switching and close and save behaviour inside Excel. On
 * startup it creates the DataManager and Credentials, loads start-up data, shows the home pane and
 * hooks the SelectionChange event of twelve sheets so the DataManager always knows the selected
 * cell. Each time a sheet is activated, UpdateActiveSheetMenu replaces the Actions pane content
 * with that sheet's control, creating it once and caching it by sheet name in loadedUserControls.
 * Sheet_SelectionChange reads the same cache to pass selections on the PDU Breaker sheet to its
 * pane. Saving is always cancelled, and closing asks for confirmation, then marks the workbook
 * saved so Excel shows no save prompt.
 */
using Microsoft.Office.Tools.Excel.Extensions;
using Microsoft.Office.Core;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Power.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Power
{
    using Excel = Microsoft.Office.Interop.Excel;

    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisWorkbook : Microsoft.Office.Tools.Excel.WorkbookBase
    {
        /// <summary>
        /// Actions pane controls keyed by the sheet's tab name, such as "PDU Panel", not the host
        /// item name. ucHome is never stored, so every entry here keeps its state across sheet
        /// switches for as long as the workbook is open.
        /// </summary>
        Dictionary<String, UserControl> loadedUserControls = new Dictionary<String, UserControl>();
        
        /// <summary>
        /// Returns the DataManager created in ThisWorkbook_Startup; it is null until that handler
        /// has run.
        /// </summary>
        internal DataManager DataManagerController { get { return dmController; } }

        /// <summary>
        /// Runs after Initialize has already set Globals.ThisWorkbook and created the ActionsPane,
        /// which is why both can be used here. dmController has to be assigned before
        /// LoadStartUpData is reached through DataManagerController.
        /// </summary>
        private void ThisWorkbook_Startup(object sender, System.EventArgs e)
        {
            dmController = new DataManager();

            // Credentials must be populated first.
            //

            Credentials = new Credentials();

            // Load the initial dataset required to load the homepage.
            //

            Globals.ThisWorkbook.DataManagerController.LoadStartUpData(true);

            // Add the ucHome to the ActionsPane.
            //

            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());

            // Every sheet tells the DataManager (and the PDU Breaker pane) where the selection is.
            //

            foreach (var sheet in new Microsoft.Office.Tools.Excel.Worksheet[] { Globals.PDU, Globals.PDUPanel, Globals.PDUBreaker, Globals.Receptacle,
                Globals.Powerstrip, Globals.PowerStripOutletNaming, Globals.BreakerToAsset, Globals.AssetToAsset, Globals.Auxiliary,
                Globals.StaticSwitch, Globals.UPS, Globals.Utility })
            {
                // All twelve sheets in the array share one handler. Validation is not in the
                // array, so selections on it never reach the DataManager.
                sheet.SelectionChange += Sheet_SelectionChange;
            }
        }

        private void Sheet_SelectionChange(Excel.Range Target)
        {
            // Row and Column of a multi-cell range give its first cell, so a selection of B3:D7 is
            // reported as row 3, column 2.
            DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);

            UserControl userControl;
            // The pane only receives the range when three things hold: the sheet is PDU Breaker,
            // it has at least one table, and its ucPDUBreaker was already created by an earlier
            // activation. Otherwise the selection only updates the DataManager. The cast holds
            // because UpdateActiveSheetMenu stores only a ucPDUBreaker under this key.
            if (Target.Worksheet.Name == PDUBreakerSheetName && Globals.PDUBreaker.ListObjects.Count > 0 &&
                loadedUserControls.TryGetValue(PDUBreakerSheetName, out userControl))
            {
                ((ucPDUBreaker)userControl).SelectedSheetTarget = Target;
            }
        }

        /// <summary>
        /// Raised for every sheet activated in this workbook. The IPaginatedControl that is
        /// returned is ignored here.
        /// </summary>
        private void ThisWorkbook_SheetActivate(object Sh)
        {
            UpdateActiveSheetMenu();
        }

        /// <summary>
        /// Returns the new pane as an IPaginatedControl so a caller can run PerformLoad on it. The
        /// result is null when the control does not implement that interface.
        /// </summary>
        public IPaginatedControl UpdateActiveSheetMenu ()
        {

            var activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;

            // First we clear the actions pane controls collection.
            //

            Globals.ThisWorkbook.ActionsPane.Controls.Clear();

            // Lets see if the control has already been loaded into the memory. If so, fetch it 
            // from there. Otherwise let us create a new controls and fetch it. The loaded control is
            // then added to the actions pane.
            //
            String ActiveSheetName = activeSheet.Name;

            // Controls.Clear removes controls without disposing them, so a cached control can be
            // added again later with its state intact.
            UserControl userControl;
            if ( !loadedUserControls.TryGetValue(ActiveSheetName, out userControl) )
            {
                // The cases compare tab names from the constants, so the "Power Strip" tab gets a
                // ucPowerstrip. Any tab name that matches none of the constants falls through to
                // default.
                switch (ActiveSheetName)
                {
                    case PDUSheetName:
                        userControl = new ucPDU();
                        break;

                    case PDUPanelSheetName:
                        userControl = new ucPDUPanel();
                        break;

                    case PDUBreakerSheetName:
                        userControl = new ucPDUBreaker();
                        break;

                    case ReceptacleSheetName:
                        userControl = new ucReceptacle();
                        break;

                    case PowerstripSheetName:
                        userControl = new ucPowerstrip();
                        break;

                    case PowerstripOutletNamingSheetName:
                        userControl = new ucPowerstripOutletNaming();
                        break;

                    case BreakerToAssetSheetName:
                        userControl = new ucBreakerToAsset();
                        break;

                    case AssetToAssetSheetName:
                        userControl = new ucAssetToAsset();
                        break;

                    case AuxiliarySheetName:
                        userControl = new ucAuxiliary();
                        break;

                    case StaticSwitchSheetName:
                        userControl = new ucStaticSwitch();
                        break;

                    case UPSSheetName:
                        userControl = new ucUPS();
                        break;

                    case UtilitySheetName:
                        userControl = new ucUtility();
                        break;

                    // ucHome is not cached, so every activation of a sheet that matches no case
                    // builds a fresh ucHome.
                    default:
                        userControl = new ucHome();
                        break;
                }

                // Do not load the Home Control
                //
                if ( (userControl is ucHome) == false ) { 
                    // This is reached only after TryGetValue has failed, so the key is new and Add
                    // cannot throw for a duplicate.
                    loadedUserControls.Add(ActiveSheetName, userControl);
                }
            }

            // Now add the control
            //

            Globals.ThisWorkbook.ActionsPane.Controls.Add(userControl);

            // Return the control as an IPaginatedControl, or null if it is not one.
            //

            return (userControl as IPaginatedControl);

        }

        /// <summary>
        /// Resets every command bar in the Excel application, not only those of this workbook.
        /// </summary>
        private void ThisWorkbook_Shutdown(object sender, System.EventArgs e)
        {
            // Clear all custom ribbons from excel.

            foreach ( CommandBar excelCommandBar in Application.CommandBars )
            {
                // Each Reset is wrapped in its own try, so an exception from one bar is swallowed
                // and the remaining bars are still reset.
                try { excelCommandBar.Reset(); }
                catch { }
            }
        }

        private void ThisWorkbook_BeforeClose(ref Boolean Cancel)
        {
            // Only Yes closes the workbook. Setting Saved to true stops Excel from asking to save.
            // No and Cancel both set Cancel, which keeps the workbook open.
            if (MessageBox.Show("Are you sure you want to close this workbook.\n\n* Please note that you will not be asked to save your changes if you click 'Yes'\nas you should have already synchronized all changes with the web-service.",
                    "Close Workbook", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            { this.Saved = true; }
            else { Cancel = true; }
        }

        /// <summary>
        /// Cancels every save, whether a plain Save or Save As; SaveAsUI is not checked.
        /// </summary>
        private void ThisWorkbook_BeforeSave(bool SaveAsUI, ref bool Cancel)
        {
            MessageBox.Show("This document cannot be saved as new or updated records cannot be tracked to be written to the database.",
                                "Operation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Cancel = true;
        }

        #region VSTO generated code

        internal Microsoft.Office.Tools.Excel.Worksheet GetExtendedWorksheet(ref Microsoft.Office.Interop.Excel.Worksheet nativeWorksheet)
        {
            // Wraps the native worksheet in its host object, using the Factory that the
            // constructor stored in Globals.
            Microsoft.Office.Tools.Excel.Worksheet value = nativeWorksheet.GetVstoObject(global::Velrilix.Caltalia.Integration.Excel.Power.Globals.Factory);
            return value;
        }
        
        /// <summary>
        /// Called from FinishInitialization just before OnStartup, so all five handlers are
        /// attached before Startup fires.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisWorkbook_Startup);
            this.SheetActivate += ThisWorkbook_SheetActivate;
            this.Shutdown += new System.EventHandler(ThisWorkbook_Shutdown);
            this.BeforeClose += new Microsoft.Office.Interop.Excel.WorkbookEvents_BeforeCloseEventHandler(ThisWorkbook_BeforeClose);
            this.BeforeSave += new Microsoft.Office.Interop.Excel.WorkbookEvents_BeforeSaveEventHandler(ThisWorkbook_BeforeSave);
        }
        #endregion
    }

    public partial class ThisWorkbook
    {

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ThisWorkbook(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "ThisWorkbook", "ThisWorkbook")
        {
            // Type.Missing is kept for interop calls that need an omitted optional argument.
            this.missing = global::System.Type.Missing;
            // The factory must be stored before Initialize runs, because InitializeControls uses
            // Globals.Factory to create the ActionsPane.
            global::Velrilix.Caltalia.Integration.Excel.Power.Globals.Factory = factory;

        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            // Gets the running Excel application as a host item.
            this.ThisApplication = this.GetHostItem<Microsoft.Office.Interop.Excel.Application>(typeof(Microsoft.Office.Interop.Excel.Application), "Application");
            // Setting this before Startup is raised lets ThisWorkbook_Startup and the sheet
            // handlers reach the workbook through Globals.
            global::Velrilix.Caltalia.Integration.Excel.Power.Globals.ThisWorkbook = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            // The order matters: cached data is filled first, then InitializeControls creates the
            // ActionsPane that the Startup handler adds ucHome to.
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void FinishInitialization()
        {
            // Handlers are wired first so that OnStartup raises Startup into ThisWorkbook_Startup.
            this.InternalStartup();
            this.OnStartup();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void InitializeDataBindings()
        {
            // Data binding runs between BeginInit and EndInit on both the workbook and its
            // ActionsPane.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void InitializeCachedData()
        {
            // Without a DataHost there is no cache to fill, so the method returns at once.
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                // Cached members are filled only when the host reports that its cache is
                // initialized.
                this.DataHost.FillCachedData(this);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void InitializeData()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void BindToData()
        {
        }

        /// <summary>
        /// This helper and the three like it (StopCaching, IsCached, NeedsFill) pass the workbook
        /// and the member name to the DataHost.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
            // The workbook is opened first, and EndInitialization closes the pane first, so the
            // init calls nest in reverse order.
            this.ActionsPane.BeginInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void EndInitialization()
        {
            this.ActionsPane.EndInit();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void InitializeControls()
        {
            // The ActionsPane created here is the one whose controls UpdateActiveSheetMenu clears
            // and replaces.
            this.ActionsPane = global::Velrilix.Caltalia.Integration.Excel.Power.Globals.Factory.CreateActionsPane(null, null, "ActionsPane", "ActionsPane", this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void InitializeComponents()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void OnShutdown()
        {
            // The pane is disposed before the base shutdown runs.
            this.ActionsPane.Dispose();
            base.OnShutdown();
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        
        /// <summary>
        /// Only passes the ribbon factory to the base class; no ribbons are added here.
        /// </summary>
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
        {
        }

    }
}
