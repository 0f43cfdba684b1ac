using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Tools;
using WIA;

namespace Pin.Mini302.Scan
{
    /// <summary>
    /// Holt Bilder über WIA vom Scanner und verkleinert sie bei Bedarf
    /// </summary>
    public class ScanWorker
    {
        /// <summary>
        /// Scannt eine Seite in Farbe als JPG und verkleinert das Bild, bis die Datei höchstens maxSizeMb groß ist (0 = keine Grenze).
        /// </summary>
        /// <returns>Der Name der Bilddatei oder null, wenn nicht gescannt wurde</returns>
        public string ScanWithOptionalShrink(int maxSizeMb)
        {
            var datei = Scan(ScanColorMode.FullColor, ScanFileFormat.Jpg);
            // Skips shrinking when nothing was scanned (null or empty name) or when no limit is
            // set (maxSizeMb 0 or below).
            if (string.IsNullOrEmpty(datei) || maxSizeMb <= 0) return datei;
            // The limit is computed as long so large values do not overflow int; e.g. 5 MB gives 5
            // * 1024 * 1024 = 5,242,880 bytes.
            return Verkleinern(datei, maxSizeMb * 1024L * 1024L);
        }

        /// <summary>
        /// Scannt eine Seite im angegebenen Farbmodus und Format
        /// </summary>
        /// <returns>Der Name der Bilddatei oder null, wenn nicht gescannt wurde</returns>
        public string Scan(ScanColorMode farbModus, ScanFileFormat format)
        {
            ImageFile bild;
            try
            {
                ICommonDialog dialog = new CommonDialogClass();
                // The WIA dialog is shown without forcing device selection. With CancelError
                // false, a cancelled scan returns null instead of throwing.
                bild = dialog.ShowAcquireImage(WiaDeviceType.ScannerDeviceType, GetIntent(farbModus), WiaImageBias.MaximizeQuality, GetFormatId(format), false, true, false);
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here, and the method returns null, so callers see
                // the same result as after a cancel.
                TordaLia.Logger.Error("Fehler beim Scannen: " + ex.Message, ex);
                MessageBox.Show("Beim Scannen ist ein Fehler aufgetreten: " + ex.Message + "\nPrüfen Sie, ob der Scanner eingeschaltet und angeschlossen ist.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (bild == null) return null; // abgebrochen

            var datei = GlobaleEinstellungen.CreateTempFile(bild.FileExtension);
            File.Delete(datei); // WIA überschreibt keine Dateien
            bild.SaveFile(datei);
            return datei;
        }

        private static WiaImageIntent GetIntent(ScanColorMode farbModus)
        {
            switch (farbModus)
            {
                case ScanColorMode.BlackWhite: return WiaImageIntent.TextIntent;
                case ScanColorMode.Greyscale: return WiaImageIntent.GrayscaleIntent;
                default: return WiaImageIntent.ColorIntent;
            }
        }

        /// <summary>
        /// Returns the WIA format GUID for ShowAcquireImage. Jpg and any unlisted format use the
        /// default.
        /// </summary>
        private static string GetFormatId(ScanFileFormat format)
        {
            switch (format)
            {
                case ScanFileFormat.Tiff: return "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}";
                case ScanFileFormat.Gif: return "{B96B3CB0-0728-11D3-9D7B-0000F81EF32E}";
                case ScanFileFormat.Png: return "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
                default: return "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
            }
        }

        /// <summary>
        /// Speichert das Bild als JPG mit sinkender Qualität und Größe, bis die Datei die Grenze einhält
        /// </summary>
        private static string Verkleinern(string datei, long maxBytes)
        {
            // A file already within the limit is returned unchanged, and no second temp file is
            // created.
            if (new FileInfo(datei).Length <= maxBytes) return datei;

            var encoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            var neueDatei = GlobaleEinstellungen.CreateTempFile("jpg");
            // Image.FromFile keeps the file locked until disposal, so the original is deleted only
            // after this block.
            using (var original = Image.FromFile(datei))
            {
                var faktor = 1.0;
                long qualitaet = 80;
                do
                {
                    // Math.Max keeps each side at least 1 pixel, even at very small factors.
                    using (var bild = new Bitmap(original, Math.Max(1, (int)(original.Width * faktor)), Math.Max(1, (int)(original.Height * faktor))))
                    using (var parameter = new EncoderParameters(1))
                    {
                        parameter.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitaet);
                        bild.Save(neueDatei, encoder, parameter);
                    }
                    // Quality drops 80, 60, 40 first, and only then the size shrinks by 0.75 per
                    // pass. The loop stops at a factor of 0.75^11 ≈ 0.042, so there are at most 14
                    // saves, and the last file can still exceed maxBytes.
                    if (qualitaet > 40) qualitaet -= 20;
                    else faktor *= 0.75;
                } while (new FileInfo(neueDatei).Length > maxBytes && faktor > 0.05);
            }
            File.Delete(datei);
            return neueDatei;
        }
    }
}
