/*
 * Shows a preview of one recipe's billing values and prints them at fixed millimetre positions,
 * shifted by a user offset. The constructor loads the recipe once into _daten, fills the printer
 * list and restores the saved printer and offsets. The preview Paint handler and the PrintPage
 * handler both call Zeichne with the current offsets; they differ only in how millimetres map to
 * device units. Changing an offset repaints the preview, and Drucken saves the choices, prints one
 * page and closes the dialog only if printing succeeds.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Tools;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Druckt die Taxierung (IK, Gesamt-Brutto, Zuzahlung, Hilfsmittelnummern mit Faktor und Taxe, Abgabedatum) in die
    /// Taxfelder des Rezeptformulars (Muster 16). Drucker und Versatz werden für diesen Rechner gespeichert.
    /// </summary>
    public partial class RezeptBedruckenDlg : XtraForm
    {
        // Lage der Taxfelder auf dem Rezept in mm von der linken oberen Ecke
        private const float IkX = 78f, IkY = 10f, BruttoX = 110f, ZuzahlungX = 78f, ZuzahlungY = 17f, DatumX = 110f;
        /// <summary>
        /// Each further position row moves down by Zeilenabstand, so the third row (i = 2) sits at
        /// 26 + 2 × 4.23 = 34.46 mm.
        /// </summary>
        private const float PosX = 78f, FaktorX = 104f, TaxeX = 112f, PosY = 26f, Zeilenabstand = 4.23f;
        private const int MaxPositionen = 3;

        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Filled once in the constructor and read by every preview repaint and every printed page.
        /// </summary>
        private readonly TaxierungDatenquelle _daten = new TaxierungDatenquelle();

        public RezeptBedruckenDlg(int rezeptId)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Rezept bedrucken" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.printer_go).GetHicon());
            AcceptButton = pbDrucken;
            CancelButton = pbCancel;

            using (var con = new Mini302Context(false))
            {
                var rezept = con.Koepfe.Find(rezeptId);
                _daten.Init(rezept);
                // For five positions the label ends with "(5 Positionen, gedruckt werden die
                // ersten 3)"; with three or fewer positions nothing is appended.
                lbRezept.Text = $"Rezept {rezept.ExtKopfNo}" + (_daten.Positionen.Count > MaxPositionen ? $" ({_daten.Positionen.Count} Positionen, gedruckt werden die ersten {MaxPositionen})" : "");
            }

            foreach (string drucker in PrinterSettings.InstalledPrinters) cmbDrucker.Properties.Items.Add(drucker);
            // With no saved printer name, the system default printer is preselected.
            cmbDrucker.EditValue = string.IsNullOrEmpty(GespeicherteEinstellungen.RezeptTaxierungDruckerName) ? new PrinterSettings().PrinterName : GespeicherteEinstellungen.RezeptTaxierungDruckerName;
            // The designer limits both spin editors to -50..50 mm.
            dfLinks.Value = GespeicherteEinstellungen.RezeptDruckOffsetLeft;
            dfOben.Value = GespeicherteEinstellungen.RezeptDruckOffsetTop;

            pbVorschau.Paint += (sender, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                // Scales the preview so its width spans 148 mm; the designer width of 444 px gives
                // 3 px per mm.
                e.Graphics.ScaleTransform(pbVorschau.Width / 148f, pbVorschau.Width / 148f);
                Zeichne(e.Graphics, (float)dfLinks.Value, (float)dfOben.Value);
            };
            dfLinks.EditValueChanged += (sender, args) => pbVorschau.Invalidate();
            dfOben.EditValueChanged += (sender, args) => pbVorschau.Invalidate();
            pbDrucken.Click += (sender, args) => Drucken();
        }

        /// <summary>
        /// Zeichnet die Taxierung; die Welttransformation der Grafik bildet Millimeter ab (nicht PageUnit: libgdiplus setzt
        /// Text nur in Geräteeinheiten, daher ist PageUnit die Geräteeinheit: Pixel am Bildschirm, Punkt beim Drucken)
        /// </summary>
        private void Zeichne(Graphics g, float links, float oben)
        {
            // The size is in world units, which are millimetres here: 10 × 25.4 / 72 ≈ 3.53 mm,
            // which equals 10 pt.
            using (var schrift = new Font(FontFamily.GenericMonospace, 10f * 25.4f / 72f, GraphicsUnit.World)) // 10 pt
            {
                // Every value is drawn at its field position plus the user offset, so one offset
                // moves the whole print.
                void Text(string text, float x, float y) => g.DrawString(text, schrift, Brushes.Black, x + links, y + oben);
                Text(_daten.IkNummer, IkX, IkY);
                // Amounts print as whole cents with at least three digits and no separator, so
                // 12.50 becomes "1250" and 0.05 becomes "005". Math.Round rounds midpoints to
                // even.
                Text(((int)Math.Round(_daten.GesamtBrutto * 100)).ToString("D3"), BruttoX, IkY);
                Text(((int)Math.Round(_daten.Zuzahlung * 100)).ToString("D3"), ZuzahlungX, ZuzahlungY);
                Text(_daten.AbgabeDatum.ToString("ddMMyy"), DatumX, ZuzahlungY);
                for (var i = 0; i < _daten.Positionen.Count && i < MaxPositionen; i++)
                {
                    var pos = _daten.Positionen[i];
                    Text(pos.HilfsmittelNummer, PosX, PosY + i * Zeilenabstand);
                    Text(pos.Faktor.ToString(), FaktorX, PosY + i * Zeilenabstand);
                    Text(pos.Einzeltaxe, TaxeX, PosY + i * Zeilenabstand);
                }
            }
        }

        private void Drucken()
        {
            // Settings are stored before printing, so they are kept even if printing fails. The
            // int casts drop fractions: 2.7 mm is stored as 2, while this print uses 2.7.
            GespeicherteEinstellungen.RezeptTaxierungDruckerName = cmbDrucker.Text;
            GespeicherteEinstellungen.RezeptDruckOffsetLeft = (int)dfLinks.Value;
            GespeicherteEinstellungen.RezeptDruckOffsetTop = (int)dfOben.Value;

            try
            {
                using (var dokument = new PrintDocument())
                {
                    dokument.DocumentName = lbRezept.Text;
                    // If nothing is selected, the PrintDocument keeps its default printer.
                    if (!string.IsNullOrEmpty(cmbDrucker.Text)) dokument.PrinterSettings.PrinterName = cmbDrucker.Text;
                    // With false, the graphics origin is not moved to the page margins, so the
                    // margins do not shift the field positions.
                    dokument.OriginAtMargins = false;
                    dokument.PrintPage += (sender, e) =>
                    {
                        e.Graphics.PageUnit = GraphicsUnit.Point;
                        // 72 / 25.4 ≈ 2.835 points per millimetre, so the preview's mm coordinates
                        // land at the same places on paper.
                        e.Graphics.ScaleTransform(72f / 25.4f, 72f / 25.4f);
                        Zeichne(e.Graphics, (float)dfLinks.Value, (float)dfOben.Value);
                        e.HasMorePages = false;
                    };
                    dokument.Print();
                }
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Error("Rezept bedrucken: " + ex.Message, ex);
                MessageBox.Show("Das Rezept konnte nicht gedruckt werden: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open so the user can change the printer or offsets and try
                // again.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
