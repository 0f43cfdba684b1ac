// Part of the DevExpress stand-in (DevExpress WinForms is not available here): a grid's visible content for export and print
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Export
{
    // What a grid shows, column by column, ready to be written as XLS/XLSX/PDF or printed (reusable by the report stand-in)
    internal sealed class ExportTable
    {
        public string Title { get; set; } = "";
        public List<string> Headers { get; } = new List<string>();
        // widths in pixels (the grid's column widths)
        public List<int> Widths { get; } = new List<int>();
        // true: the columns are stretched or shrunk to the page width
        public bool AutoWidth { get; set; } = true;
        public List<ExportRow> Rows { get; } = new List<ExportRow>();
    }
}
