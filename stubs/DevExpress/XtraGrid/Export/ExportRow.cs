// Part of the DevExpress stand-in (DevExpress WinForms is not available here): one row of an ExportTable
namespace DevExpress.XtraGrid.Export
{
    internal sealed class ExportRow
    {
        // data and footer rows: one text per column; group rows: Texts[0] holds the group caption
        public string[] Texts { get; set; }
        // data rows: the raw values (numbers and dates go to spreadsheets as such)
        public object[] Values { get; set; }
        // -1: data row; >= 0: group row of that level
        public int GroupLevel { get; set; } = -1;
        public bool Footer { get; set; }
    }
}
