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
            var host = WorkbookHost.Open(args[0]);
            System.Windows.Forms.Application.Run(host.Window);
            return 0;
        }
    }
}
