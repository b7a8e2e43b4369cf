/*
 * Runs an Excel workbook that shows a task panel chosen by the active sheet's name, keeps each
 * sheet's panel alive for reuse, and refuses saves. The host calls Initialize first, which stores
 * the workbook in Globals and creates the ActionsPane and the shared "Add Network Card" button.
 * FinishInitialization then hooks the event handlers and raises Startup. Startup creates the
 * DataManager and Credentials, loads the start-up data and shows the home control. Each sheet
 * activation rebuilds the pane, and Shutdown disposes the cached controls and resets every command
 * bar.
 */
using Microsoft.Office.Tools.Excel.Extensions;
using Microsoft.Office.Core;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    using Excel = Microsoft.Office.Interop.Excel;

    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisWorkbook : Microsoft.Office.Tools.Excel.WorkbookBase
    {
        /// <summary>
        /// Cache of sheet name to the control built for it, so returning to a sheet reuses the same
        /// instance and whatever state it holds. ucHome is never stored here. Every entry is
        /// disposed in ThisWorkbook_Shutdown.
        /// </summary>
        Dictionary<String, UserControl> loadedUserControls = new Dictionary<String, UserControl>();

        /// <summary>
        /// Other code reaches the DataManager through Globals.ThisWorkbook.DataManagerController,
        /// including the Startup handler below.
        /// </summary>
        internal DataManager DataManagerController { get { return dmController; } set { dmController = value; } }

        /// <summary>
        /// Relies on Initialize having already run, because Globals.ThisWorkbook and ActionsPane
        /// are both used here. The home control is built before the start-up data is loaded but
        /// only added to the pane afterwards.
        /// </summary>
        private void ThisWorkbook_Startup(object sender, System.EventArgs e)
        {
            // Must be assigned before the LoadStartUpData call below, which reaches this object
            // through DataManagerController.
            dmController = new DataManager();

            // Credentials must be populated first.
            //

            Credentials = new Credentials();

            // Add the ucHome to the ActionsPane.
            //
            var home = new ucHome();

            // Load the initial dataset required to load the homepage.
            //

            Globals.ThisWorkbook.DataManagerController.LoadStartUpData(true);

            // ActionsPane was created by InitializeControls during Initialize, so it already
            // exists when Startup fires.
            Globals.ThisWorkbook.ActionsPane.Controls.Add(home);

        }

        /// <summary>
        /// Each sheet activation rebuilds the actions pane for the newly active sheet. The return
        /// value of UpdateActiveSheetMenu is not used here.
        /// </summary>
        private void ThisWorkbook_SheetActivate(object Sh)
        {
            UpdateActiveSheetMenu();
        }

        /// <summary>
        /// Returns the shown control cast to INetworkControl, or null when that control does not
        /// implement it. For example, activating "Patch Port Mapping" the first time creates and
        /// caches a ucPatchPortMapping. Activating it again finds that same instance in
        /// loadedUserControls and returns it.
        /// </summary>
        internal INetworkControl UpdateActiveSheetMenu()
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

            UserControl userControl;
            // A cache hit skips the switch entirely, so a cached control keeps whatever state it
            // had when its sheet was last left.
            if ( !loadedUserControls.TryGetValue(ActiveSheetName, out userControl) )
            {
                // Sheet names are matched exactly against the constants in the designer part of
                // this class. Any other name, including a renamed sheet, falls to the default
                // branch.
                switch (ActiveSheetName)
                {
                    case NetworkCardPortNamingSheetName:
                        userControl = new ucNetworkCardPortNaming();
                        break;

                    case PatchPanelPortNamingSheetName:
                        userControl = new ucPatchPanelPortNaming();
                        break;

                    case NetworkDevicePortNamingSheetName:
                        userControl = new ucNetworkDevicePortNaming();
                        break;

                    case NetworkCardPortMappingSheetName:
                        userControl = new ucNetworkCardPortMapping();
                        break;

                    case PatchPortMappingSheetName:
                        userControl = new ucPatchPortMapping();
                        break;

                    case CablePortMappingSheetName:
                        userControl = new ucCablePortMapping();
                        break;

                    case MixedPortMappingSheetName:
                        userControl = new ucMixedPortMapping();
                        break;

                    case NetworkCardDevicesSheetName:
                        userControl = new ucNetworkCardDevices();
                        break;

                    case CreateNetworkCardAndMapPortSheetName:
                        userControl = new ucCreateNetworkCardAndMapPort();
                        break;

                    case PortGroupNamingSheetName:
                        userControl = new ucNetworkPortGroupNaming();
                        break;

                    case ServiceProviderSheetName:
                        userControl = new ucServiceProvider();
                        break;

                    // Sheets with no dedicated panel get a fresh ucHome on every activation.
                    default:
                        userControl = new ucHome();
                        break;
                }

                // Do not load the Home Control
                //
                if ( (userControl is ucHome) == false ) { 
                    // This Add cannot hit a duplicate key, because it only runs after TryGetValue
                    // has failed for this name.
                    loadedUserControls.Add(ActiveSheetName, userControl);
                }
            }

            // Now add the control
            //

            Globals.ThisWorkbook.ActionsPane.Controls.Add(userControl);

            // The network card devices sheet gets the button that adds a network card, below its control.
            //

            if (ActiveSheetName == NetworkCardDevicesSheetName)
            {
                // The button is added after the sheet's control, so it follows that control in the
                // pane. The Clear at the top of this method removes it again when another sheet is
                // activated.
                Globals.ThisWorkbook.ActionsPane.Controls.Add(btnAddNetworkCard);
            }

            // Return the control as an INetworkControl, or null if it is not one.
            //

            return (userControl as INetworkControl);

        }

        /// <summary>
        /// The button starts disabled (see InitializeControls), and only these two methods change
        /// that state.
        /// </summary>
        internal void EnableAddButtons()
        {
            btnAddNetworkCard.Enabled = true;
        }

        internal void DisableAddButtons()
        {
            btnAddNetworkCard.Enabled = false;
        }

        private void btnAddNetworkCard_Click(object sender, EventArgs e)
        {
            // The modal dialog blocks until it is closed, and the using block disposes it
            // afterwards.
            using (var frm = new frmNetworkDevices())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Cached controls may be outside the pane when the workbook closes, so each is disposed
        /// here. The button is disposed separately for the same reason. The pane itself is disposed
        /// in OnShutdown.
        /// </summary>
        private void ThisWorkbook_Shutdown(object sender, System.EventArgs e)
        {
            // The sheets' controls not shown in the actions pane go with the workbook too.

            foreach (var userControl in loadedUserControls.Values)
            {
                userControl.Dispose();
            }
            btnAddNetworkCard.Dispose();

            // Clear all custom ribbons from excel.

            foreach ( CommandBar excelCommandBar in Application.CommandBars )
            {
                // Exceptions are swallowed per bar, so a failure on one command bar does not stop
                // the remaining bars from being reset.
                try { excelCommandBar.Reset(); }
                catch { }
            }
        }

        private void ThisWorkbook_BeforeClose(ref Boolean Cancel)
        {
            // "Yes" sets Saved to true, so Excel does not prompt to save before closing. "No" and
            // "Cancel" both set Cancel, which keeps the workbook open.
            if (MessageBox.Show("Are you sure you want to close this workbook.\n\n* Please note that you will not be asked to save your changes if you click 'Yes'\nas you should have already synchronized all changes with the web-service.",
                    "Close Workbook", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            { this.Saved = true; }
            else { Cancel = true; }
        }

        private void ThisWorkbook_BeforeSave(bool SaveAsUI, ref bool Cancel)
        {
            // Every save is refused, whether or not SaveAsUI requests the Save As dialog.
            MessageBox.Show("This document cannot be saved as new or updated records cannot be tracked to be written to the database.",
                                "Operation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Cancel = true;
        }

        #region VSTO generated code

        internal Microsoft.Office.Tools.Excel.Worksheet GetExtendedWorksheet(ref Microsoft.Office.Interop.Excel.Worksheet nativeWorksheet)
        {
            // Wraps the native sheet in its VSTO extended worksheet, using the factory stored by
            // the constructor.
            Microsoft.Office.Tools.Excel.Worksheet value = nativeWorksheet.GetVstoObject(global::Velrilix.Caltalia.Integration.Excel.Networks.Globals.Factory);
            return value;
        }
        
        private void InternalStartup()
        {
            // FinishInitialization calls this before OnStartup, so the Startup handler is attached
            // before Startup is raised.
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
            this.missing = global::System.Type.Missing;
            // Globals.Factory must be set here, because InitializeControls later uses it to create
            // the ActionsPane.
            global::Velrilix.Caltalia.Integration.Excel.Networks.Globals.Factory = factory;

        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            this.ThisApplication = this.GetHostItem<Microsoft.Office.Interop.Excel.Application>(typeof(Microsoft.Office.Interop.Excel.Application), "Application");
            // Publishing the workbook here lets the Startup handler and the forms reach it through
            // Globals.ThisWorkbook.
            global::Velrilix.Caltalia.Integration.Excel.Networks.Globals.ThisWorkbook = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            // InitializeControls runs before InitializeComponents and InitializeData, so
            // ActionsPane and btnAddNetworkCard exist before any later step.
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        protected override void InitializeDataBindings()
        {
            // BeginInitialization and EndInitialization wrap the data binding and open and close
            // the workbook and pane in reverse order.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
        private void InitializeCachedData()
        {
            // With no data host there is nothing to restore. Cached data is filled only once the
            // host reports its cache as initialized.
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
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

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName)
        {
            // StartCaching, StopCaching, IsCached and NeedsFill each pass the call to DataHost
            // with this workbook as the owner.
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
            // The pane is created here, but the button below is not added to it.
            // UpdateActiveSheetMenu adds the button only while the network card devices sheet is
            // active.
            this.ActionsPane = global::Velrilix.Caltalia.Integration.Excel.Networks.Globals.Factory.CreateActionsPane(null, null, "ActionsPane", "ActionsPane", this);
            this.btnAddNetworkCard = new System.Windows.Forms.Button();
            this.btnAddNetworkCard.Name = "btnAddNetworkCard";
            this.btnAddNetworkCard.Text = "Add Network Card";
            this.btnAddNetworkCard.Size = new System.Drawing.Size(120, 23);
            // The button stays disabled until EnableAddButtons is called.
            this.btnAddNetworkCard.Enabled = false;
            this.btnAddNetworkCard.Click += new System.EventHandler(this.btnAddNetworkCard_Click);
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
        
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
        {
        }

    }
}
