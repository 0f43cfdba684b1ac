// Stand-in for Microsoft.Office.Interop.Word.WdExportFormat (MS Word): formats of Document.ExportAsFixedFormat.
namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat
    {
        wdExportFormatPDF = 17,
        wdExportFormatXPS = 18,
    }
}
