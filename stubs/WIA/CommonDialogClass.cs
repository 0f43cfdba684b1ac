// Stand-in for the coclass WIA.CommonDialog (Windows Image Acquisition automation library) with a scanner behind it.
// The "scanner" takes the sheets from a folder: the setting WiaScanOrdner (appSettings of the program's config) or the
// environment variable WIA_SCANORDNER names it; each scan takes the first image file there (by name) and moves it into
// the subfolder "eingezogen". Without folder or sheets it delivers a blank A4 page (150 dpi) with the time of the scan.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace WIA
{
    public class CommonDialogClass : ICommonDialog
    {
        private static readonly string[] Bildendungen = { ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".bmp", ".gif" };

        /// <summary>
        /// No dialog is shown, and DeviceType, Bias, AlwaysSelectDevice, UseCommonUI and
        /// CancelError are ignored, so unlike WIA this call never asks the user and never returns
        /// null for a cancelled scan; it always yields one image.
        /// </summary>
        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias Bias = WiaImageBias.MaximizeQuality, string FormatID = "{00000000-0000-0000-0000-000000000000}", bool AlwaysSelectDevice = false, bool UseCommonUI = true, bool CancelError = false)
        {
            using (var vorlage = BlattEinziehen())
            using (var bild = Intent == WiaImageIntent.GrayscaleIntent || Intent == WiaImageIntent.TextIntent ? Graustufen(vorlage, Intent == WiaImageIntent.TextIntent) : new Bitmap(vorlage))
            using (var ms = new MemoryStream())
            {
                var format = Format(FormatID, out var formatId, out var endung);
                bild.Save(ms, format);
                return new ImageFileClass(ms.ToArray(), formatId, endung, bild.Width, bild.Height);
            }
        }

        private static Bitmap BlattEinziehen()
        {
            var ordner = ConfigurationManager.AppSettings["WiaScanOrdner"];
            if (string.IsNullOrEmpty(ordner)) ordner = Environment.GetEnvironmentVariable("WIA_SCANORDNER");
            var blatt = string.IsNullOrEmpty(ordner) || !Directory.Exists(ordner) ? null
                : Directory.GetFiles(ordner).Where(f => Bildendungen.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f).FirstOrDefault();
            if (blatt == null) return LeereSeite();

            Bitmap bild;
            using (var geladen = Image.FromFile(blatt)) bild = new Bitmap(geladen);
            var ablage = Directory.CreateDirectory(Path.Combine(ordner, "eingezogen")).FullName;
            var ziel = Path.Combine(ablage, Path.GetFileName(blatt));
            if (File.Exists(ziel)) File.Delete(ziel);
            File.Move(blatt, ziel);
            return bild;
        }

        private static Bitmap LeereSeite()
        {
            var seite = new Bitmap(1240, 1754);
            seite.SetResolution(150, 150);
            using (var g = Graphics.FromImage(seite))
            {
                g.Clear(Color.White);
                try
                {
                    using (var schrift = new Font(FontFamily.GenericSansSerif, 10))
                        g.DrawString("Scan " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), schrift, Brushes.Black, 60, 60);
                }
                catch (ArgumentException)
                {
                    // keine Schrift vorhanden: leere Seite
                }
            }
            return seite;
        }

        private static Bitmap Graustufen(Bitmap vorlage, bool schwarzWeiss)
        {
            var bild = new Bitmap(vorlage.Width, vorlage.Height);
            for (var y = 0; y < vorlage.Height; y++)
            for (var x = 0; x < vorlage.Width; x++)
            {
                var p = vorlage.GetPixel(x, y);
                var grau = (int)(p.R * 0.3 + p.G * 0.59 + p.B * 0.11);
                if (schwarzWeiss) grau = grau < 128 ? 0 : 255;
                bild.SetPixel(x, y, Color.FromArgb(grau, grau, grau));
            }
            return bild;
        }

        private static ImageFormat Format(string formatId, out string id, out string endung)
        {
            id = (formatId ?? "").ToUpperInvariant();
            switch (id)
            {
                case "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}": endung = "jpg"; return ImageFormat.Jpeg;
                case "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}": endung = "png"; return ImageFormat.Png;
                case "{B96B3CB0-0728-11D3-9D7B-0000F81EF32E}": endung = "gif"; return ImageFormat.Gif;
                case "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}": endung = "tif"; return ImageFormat.Tiff;
                default: id = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}"; endung = "bmp"; return ImageFormat.Bmp;
            }
        }
    }
}
