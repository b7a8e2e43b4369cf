// Stand-in for Excel's executable: `mono ExcelHost.exe <document>` opens one workbook document and shows it.
using System;

namespace ExcelHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ExcelHost.exe <workbook document>");
                return 2;
            }
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
                return WorkbookHost.CustomizationDomain(args[0]).ExecuteAssembly(typeof(Program).Assembly.Location, args);
            // As Excel does, an exception a customization leaves unhandled is reported and the workbook stays open.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            System.Windows.Forms.Application.ThreadException += (sender, e) =>
                System.Windows.Forms.MessageBox.Show(e.Exception.ToString(), "Unhandled exception in the customization");
            var host = WorkbookHost.Open(args[0]);
            System.Windows.Forms.Application.Run(host.Window);
            return 0;
        }
    }
}
