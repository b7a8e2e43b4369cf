// Stand-in for the .xlsx that Excel opens: a plain text document naming the workbook assembly, its ThisWorkbook
// class and the sheet tabs in order with their host-item classes.
//   # comment
//   Assembly: bin/Debug/net48/<assembly>.dll      (relative to the document)
//   Workbook: <full name of the ThisWorkbook class>
//   Sheet: <tab name> | <full name of the host item class>   (without "| class": a sheet with no host item)
using System;
using System.Collections.Generic;
using System.IO;

namespace ExcelHost
{
    public class WorkbookDocument
    {
        public string AssemblyPath { get; private set; }
        public string WorkbookClass { get; private set; }
        public List<(string Name, string HostItemClass)> Sheets { get; } = new List<(string, string)>();

        public static WorkbookDocument Load(string path)
        {
            var document = new WorkbookDocument();
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                int colon = line.IndexOf(':');
                if (colon < 0)
                    throw new FormatException("Not a document line: " + line);
                var key = line.Substring(0, colon).Trim();
                var value = line.Substring(colon + 1).Trim();
                switch (key)
                {
                    case "Assembly":
                        document.AssemblyPath = Path.Combine(folder, value);
                        break;
                    case "Workbook":
                        document.WorkbookClass = value;
                        break;
                    case "Sheet":
                        var parts = value.Split('|');
                        document.Sheets.Add((parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : null));
                        break;
                    default:
                        throw new FormatException("Unknown document line: " + line);
                }
            }
            if (document.AssemblyPath == null || document.WorkbookClass == null || document.Sheets.Count == 0)
                throw new FormatException("The document needs an Assembly, a Workbook and at least one Sheet line.");
            return document;
        }
    }
}
