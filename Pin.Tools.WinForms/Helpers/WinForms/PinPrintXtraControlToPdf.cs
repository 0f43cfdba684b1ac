/*
 * Exports a DevExpress report or grid to a PDF file and can open the result with the program
 * registered for .pdf files. Both public methods get their target path from GetPdfFileName. An
 * empty path means the user cancelled the save dialog, and the method then returns false without
 * exporting. When no prompt is wanted, the file goes to a new name in the temp folder.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;

namespace Pin.Tools.Helpers.WinForms
{
    // Detaillierte Infos von DevExpress
    // http://documentation.devexpress.com/#CoreLibraries/CustomDocument4998 
    public static class PinPrintXtraControlToPdf
    {
        /// <summary>
        /// Returns false only when no path was obtained; otherwise it exports, optionally opens the
        /// file, and returns true.
        /// </summary>
        public static Boolean PrintXtraReport(XtraReport report, Boolean promptUserForPath, Boolean openPdf)
        {
            string pdfFilename = GetPdfFileName(promptUserForPath);
            // The empty string is how GetPdfFileName reports a cancelled save dialog.
            if (pdfFilename == "") { return false; }

            report.ExportToPdf(pdfFilename);
            
            // Process.Start with a file path opens it in the program associated with its
            // extension, so the PDF appears in the default viewer.
            if (openPdf) { System.Diagnostics.Process.Start(pdfFilename); }
            return true;
        }
        
        public static Boolean PrintXtraGrid(GridControl grid, Boolean promptUserForPath, Boolean openPdf)
        {
            string pdfFilename = GetPdfFileName(promptUserForPath);
            if (pdfFilename == "") { return false; }
            grid.ExportToPdf(pdfFilename);
            if (openPdf) { System.Diagnostics.Process.Start(pdfFilename); }
            return true;
        }


        /// <summary>
        /// Returns the chosen path, a temp path when not prompting, or "" when the dialog ends with
        /// anything other than OK.
        /// </summary>
        private static string GetPdfFileName(Boolean promptUserForPath)
        {
            string pdfFilename = "";
            if (promptUserForPath)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "pdf files (*.pdf)|*.pdf";
                // FilterIndex is 1-based, so 1 selects the single pdf filter.
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    pdfFilename = dlg.FileName;
                }
            }
            else
            {
                // GetTempFileName creates an empty file and returns its path, and the suffix
                // yields a separate name, e.g. tmp1A2B.tmp becomes tmp1A2B.tmp.pdf, so the .pdf
                // extension decides which program opens it.
                pdfFilename = System.IO.Path.GetTempFileName() + ".pdf";
            }
            return pdfFilename;
        }
    }
}
