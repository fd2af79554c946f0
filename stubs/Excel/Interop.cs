// Stand-in for Excel's object model: the application, its active workbook with its defined names, and
// its active sheet.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// The status bar's text, or false while Excel shows its own.
        /// </summary>
        public object StatusBar { get; set; } = false;
        public Workbook ActiveWorkbook { get; set; }
        public Worksheet ActiveSheet { get; set; }
    }

    public class Workbook
    {
        public string Name { get; set; }
        public List<Name> Names { get; set; }
    }

    public class Name
    {
        public string NameLocal { get; set; }
    }

    public class Worksheet
    {
        public string Name { get; set; }
    }
}
