/*
 * Dialog that gets a prescription image for text recognition from the scanner, a chosen file or
 * the clipboard. Every source ends in SetBild, which loads the file into the preview, stores its
 * path in ImageFilename and only then enables OK. A clipboard image is first written to a
 * temporary PNG so that it also has a path.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.Scan;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Holt das Bild eines Rezepts für die Texterkennung: vom Scanner, aus einer Bilddatei oder aus der Zwischenablage.
    /// </summary>
    public partial class GetRezeptImageForOcrDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public GetRezeptImageForOcrDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Rezept-Image für die Texterkennung" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.image_star).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;
            // OK stays disabled until SetBild has accepted an image.
            pbOk.Enabled = false;

            // The scan result goes straight to SetBild, which silently ignores a null, empty or
            // nonexistent path.
            pbScannen.Click += (sender, args) => SetBild(new ScanWorker().Scan(ScanColorMode.FullColor, ScanFileFormat.Jpg));
            pbDatei.Click += (sender, args) => DateiOeffnen();
            pbZwischenablage.Click += (sender, args) => AusZwischenablage();
            pbOk.Click += (sender, args) =>
            {
                DialogResult = DialogResult.OK;
                Close();
            };
            // Releases the last preview bitmap when the form is disposed; earlier bitmaps are
            // released in SetBild.
            Disposed += (sender, args) => pbBild.Image?.Dispose();
        }

        /// <summary>
        /// Die Bilddatei des Rezepts, null wenn keine geholt wurde
        /// </summary>
        public string ImageFilename { get; private set; }

        private void DateiOeffnen()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = @"Bilder (*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp;*.gif|Alle Dateien (*.*)|*.*";
                dlg.Title = @"Rezept-Image öffnen";
                // Cancelling the file dialog leaves the current image and ImageFilename unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK) SetBild(dlg.FileName);
            }
        }

        private void AusZwischenablage()
        {
            if (!Clipboard.ContainsImage())
            {
                MessageBox.Show(@"Die Zwischenablage enthält kein Bild.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The clipboard image is saved as a PNG in a new temporary file so that it reaches
            // SetBild as a path, like the other sources.
            var datei = GlobaleEinstellungen.CreateTempFile("png");
            using (var bild = Clipboard.GetImage()) bild.Save(datei, ImageFormat.Png);
            SetBild(datei);
        }

        private void SetBild(string datei)
        {
            if (string.IsNullOrEmpty(datei) || !File.Exists(datei)) return;
            Image bild;
            // The loaded image is copied into a separate Bitmap before the using block disposes
            // it; an ArgumentException here means the bytes are not a readable image.
            try
            {
                // ohne die Datei zu sperren laden
                using (var geladen = Image.FromStream(new MemoryStream(File.ReadAllBytes(datei)))) bild = new Bitmap(geladen);
            }
            catch (System.ArgumentException)
            {
                MessageBox.Show($"Die Datei \"{datei}\" enthält kein lesbares Bild.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The old bitmap is disposed only after the new one has loaded, so a failed load keeps
            // the previous preview and ImageFilename.
            pbBild.Image?.Dispose();
            pbBild.Image = bild;
            ImageFilename = datei;
            lbDatei.Text = Path.GetFileName(datei);
            pbOk.Enabled = true;
        }
    }
}
