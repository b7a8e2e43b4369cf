// Stand-in for Excel opening a document-level workbook: loads the workbook assembly named by the document, makes the
// native workbook and its sheets, creates the Factory, ThisWorkbook and the sheet host items, runs the VSTO start
// sequence, and closes and saves the workbook the way Excel raises those events. Tests open workbooks through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace ExcelHost
{
    public class WorkbookHost
    {
        private WorkbookHost()
        {
        }

        public WorkbookDocument Document { get; private set; }
        public Workbook Workbook { get; private set; }
        public Factory Factory { get; private set; }
        public WorkbookBase ThisWorkbook { get; private set; }

        // The sheet host items (Sheet1, PDU, ...) by tab name.
        public Dictionary<string, WorksheetBase> HostItems { get; } = new Dictionary<string, WorksheetBase>();
        public WorkbookWindow Window { get; private set; }
        public bool IsClosed { get; private set; }

        public Microsoft.Office.Tools.ActionsPane ActionsPane => Factory.ActionsPane;

        // The native sheet of a tab.
        public Microsoft.Office.Interop.Excel.Worksheet Sheet(string name) => Workbook.Worksheets[name];

        // As Excel's VSTO runtime does, a customization runs in a domain of its own whose base is the folder it was
        // installed to (the workbook assembly's): the program opens the document there.
        public static AppDomain CustomizationDomain(string documentPath) =>
            AppDomain.CreateDomain(Path.GetFileName(documentPath), null,
                new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(Path.GetFullPath(WorkbookDocument.Load(documentPath).AssemblyPath)) });

        public static WorkbookHost Open(string documentPath)
        {
            var host = new WorkbookHost { Document = WorkbookDocument.Load(documentPath) };
            var assembly = Assembly.LoadFrom(host.Document.AssemblyPath);
            var workbookType = assembly.GetType(host.Document.WorkbookClass, true);

            // Excel loads each document's customization afresh, so the workbook's Globals start empty.
            var globals = assembly.GetType(workbookType.Namespace + ".Globals");
            foreach (var field in globals?.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public) ?? new FieldInfo[0])
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, null);

            host.Workbook = new Workbook();
            foreach (var sheet in host.Document.Sheets)
                host.Workbook.AddWorksheet(sheet.Name);
            host.Factory = new Factory();
            host.ThisWorkbook = (WorkbookBase)Activator.CreateInstance(workbookType, host.Factory, new Services(host.Workbook, null));
            foreach (var sheet in host.Document.Sheets.Where(s => s.HostItemClass != null))
            {
                var type = assembly.GetType(sheet.HostItemClass, true);
                host.HostItems[sheet.Name] = (WorksheetBase)Activator.CreateInstance(type, host.Factory, new Services(host.Workbook, host.Sheet(sheet.Name)));
            }

            var entryPoints = host.EntryPoints().ToList();
            entryPoints.ForEach(e => e.Initialize());
            entryPoints.ForEach(e => e.InitializeDataBindings());
            entryPoints.ForEach(e => e.FinishInitialization());
            host.Window = new WorkbookWindow(host);
            return host;
        }

        private IEnumerable<IEntryPoint> EntryPoints() => new IEntryPoint[] { ThisWorkbook }.Concat(HostItems.Values);

        // Raises BeforeClose; unless cancelled, Shutdown for the workbook and every sheet, then the window closes.
        public bool Close()
        {
            if (IsClosed)
                return true;
            if (!Workbook.Close())
                return false;
            IsClosed = true;
            foreach (var entryPoint in EntryPoints())
                entryPoint.OnShutdown();
            if (!Window.InClosing)
                Window.Close();
            return true;
        }

        // Raises BeforeSave; true when nobody cancelled.
        public bool Save() => Workbook.Save();

        // What the host items ask the host for: the native workbook, the Application and their own native sheet.
        private class Services : IServiceProvider
        {
            private readonly Workbook _workbook;
            private readonly Microsoft.Office.Interop.Excel.Worksheet _sheet;

            public Services(Workbook workbook, Microsoft.Office.Interop.Excel.Worksheet sheet)
            {
                _workbook = workbook;
                _sheet = sheet;
            }

            public object GetService(Type serviceType) =>
                serviceType == typeof(Workbook) ? _workbook :
                serviceType == typeof(Microsoft.Office.Interop.Excel.Application) ? _workbook.Application :
                serviceType == typeof(Microsoft.Office.Interop.Excel.Worksheet) ? (object)_sheet : null;
        }
    }
}
