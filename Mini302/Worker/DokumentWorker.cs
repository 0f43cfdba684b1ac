/*
 * Moves stored document bytes between the database and temporary files, and queries document rows
 * linked to another record. WriteDokToDisk writes a document's content to a fresh temp file and
 * can turn images into a one-page A4 PDF through WriteDokToDiskAsPdf. OpenDocument uses
 * WriteDokToDisk and then opens the file with its associated program. GetDoks builds the filtered
 * query that DeleteDoks and GetVorlagenDokumente run on their own contexts, hiding rows whose
 * DlDat is set.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;


namespace Pin.Mini302.Worker
{
    public class DokumentWorker
    {
        /// <summary>
        /// Writes a file only when LocalPath is blank, then opens LocalPath. LocalPath names the
        /// written file, not any PDF copy returned by WriteDokToDisk.
        /// </summary>
        public static void OpenDocument(Dokument dokument)
        {
            if (string.IsNullOrWhiteSpace(dokument.LocalPath))
            {
                WriteDokToDisk(dokument);
            }
            Process.Start(dokument.LocalPath);
        }


        /// <summary>
        /// Each call creates a new temp file and overwrites LocalPath. Conversion needs
        /// autoConvert, the EkvAnhaengeAlsPdf setting and a listed extension, matched
        /// case-insensitively: .PNG converts, while .jpeg or .pdf do not. Returns the PDF path when
        /// converted, otherwise LocalPath.
        /// </summary>
        public static string WriteDokToDisk(Dokument dokument, bool autoConvert = true)
        {
            dokument.LocalPath = GlobaleEinstellungen.CreateTempFile(dokument.Extension);
            File.WriteAllBytes(dokument.LocalPath, dokument.Inhalt);
            var imageExtensions = new[] { ".jpg", ".bmp", ".tif", ".gif", ".png" };
            if (autoConvert && GespeicherteEinstellungen.EkvAnhaengeAlsPdf && !string.IsNullOrEmpty(Path.GetExtension(dokument.LocalPath)) && imageExtensions.Contains(Path.GetExtension(dokument.LocalPath), StringComparer.InvariantCultureIgnoreCase))
            {
                return WriteDokToDiskAsPdf(dokument);
            }
            return dokument.LocalPath;
        }

        /// <summary>
        /// LocalPath must point to a readable image. The picture box fills the page area between
        /// the margins, 10 units narrower, and Squeeze shrinks images larger than the box. The PDF
        /// sits beside the image with the extension swapped, so C:\Temp\a.png becomes
        /// C:\Temp\a.PDF. Images are embedded as medium-quality JPEG.
        /// </summary>
        public static string WriteDokToDiskAsPdf(Dokument dokument)
        {
            XtraReport report = new XtraReport()
            {
                ReportUnit = ReportUnit.Pixels,
                PaperKind = PaperKind.A4
            };

            ReportHeaderBand headerBand = report.Bands.GetBandByType(typeof(ReportHeaderBand)) as ReportHeaderBand;
            if (headerBand == null)
            {
                headerBand = new ReportHeaderBand();
                report.Bands.Add(headerBand);
            }

            headerBand = report.Bands.GetBandByType(typeof(ReportHeaderBand)) as ReportHeaderBand;
            headerBand.WidthF = report.PageSize.Width - report.Margins.Left - report.Margins.Right;
            headerBand.HeightF = report.PageSize.Height - report.Margins.Top - report.Margins.Bottom;

            var pictureBox = new XRPictureBox();
            headerBand.Controls.Add(pictureBox);

            pictureBox.Width = report.PageSize.Width - report.Margins.Left - report.Margins.Right - 10;
            pictureBox.Height = report.PageSize.Height - report.Margins.Top - report.Margins.Bottom;
            pictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            pictureBox.Left = 1;
            pictureBox.Top = 1;
            pictureBox.Image = System.Drawing.Image.FromFile(dokument.LocalPath);

            string localPath = Path.ChangeExtension(dokument.LocalPath, ".PDF");

            PdfExportOptions options = new PdfExportOptions();
            options.ImageQuality = PdfJpegImageQuality.Medium;
            options.ConvertImagesToJpeg = true;
            report.ExportToPdf(localPath, options);
            return localPath;
        }

        public static void StoreDokument(Dokument dokument, string pfad)
        {
            // A blank path leaves the document untouched. Otherwise Extension takes the form
            // including the dot, such as .pdf.
            if (string.IsNullOrWhiteSpace(pfad)) { return; }
            dokument.Inhalt = File.ReadAllBytes(pfad);
            dokument.Extension = Path.GetExtension(pfad);
        }

        /// <summary>
        /// bezugTable is upper-cased before the comparison, so callers may pass any casing. The
        /// returned query is deferred and tied to con, so it must be enumerated before con is
        /// disposed.
        /// </summary>
        public static IQueryable<Dokument> GetDoks(Mini302Context con, int bezugId, string bezugTable)
        {
            bezugTable = bezugTable.ToUpper();
            var query =
            from d in con.Dokumente
            where d.DlDat == null && d.BezugTable == bezugTable && d.BezugId == bezugId
            select d;
            return query;
        }

        public static void DeleteDoks(int bezugId, string bezugTable)
        {
            using (Mini302Context con = new Mini302Context())
            {
                // This is a soft delete: rows stay in place and are only stamped with the current
                // time in DlDat, which GetDoks then excludes.
                GetDoks(con, bezugId, bezugTable).ToList().ForEach(d => d.DlDat = DateTime.Now);
                con.SaveChanges();
            }
        }

        public static List<Dokument> GetVorlagenDokumente()
        {
            using (Mini302Context con = new Mini302Context())
            {
                // ToList runs the query while the context is still open. The template documents
                // are the rows linked to id 1 of VORLAGEPERSON.
                return GetDoks(con, 1, "VORLAGEPERSON").ToList();
            }
        }
    }
}
