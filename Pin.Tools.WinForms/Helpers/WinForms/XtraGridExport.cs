/*
 * Static helpers that send a DevExpress GridView to Excel or to the printer. ExcelExport writes an
 * .xlsx file to a temp path and can open it with the associated program. PrintView wraps the grid
 * control in an A4 printable link and shows either a preview or the print dialog. The one-argument
 * overloads open Excel and show the preview.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using System.IO;

namespace Pin.Tools.Helpers.WinForms
{
    public class XtraGridExport
    {
        public static void ExcelExport(GridView view)
        {
            ExcelExport(view, true);
        }

        public static void ExcelExport(GridView view, bool runExcel)
        {
            if (view == null)
                return;

            // GetTempFileName creates an empty temp file, and appending ".xlsx" gives a second
            // name such as "tmpAB12.tmp.xlsx" that the export writes to.
            string fileName = Path.GetTempFileName() + ".xlsx";

            // This changes the view's own print option, and the change stays in effect after the
            // export.
            view.OptionsPrint.AutoWidth = false;

            view.ExportToXlsx(fileName);

            if (runExcel)
            {
                // Starting a document path opens it in the program associated with .xlsx.
                Process.Start(fileName);
            }
        }


        public static void PrintView(GridView view)
        {
            PrintView(view, true);
        }

        public static void PrintView(GridView view, bool preview)
        {
            // When printing is not available the call does nothing and shows no message.
            if (view.GridControl.IsPrintingAvailable)
            {
                var printSystem = new PrintingSystem();
                PrintableComponentLink link = new PrintableComponentLink(printSystem)
                {
                    PaperKind = System.Drawing.Printing.PaperKind.A4,
                    Component = view.GridControl
                };

                if (preview)
                {
                    link.ShowPreview();
                }
                else
                {
                    link.PrintDlg();
                }
            }
        }
    }
}
