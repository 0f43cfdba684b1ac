/*
 * Builds the one-page cover slip for an invoice's data delivery. The constructor assembles an
 * anonymous object from the invoice, its client, the newest dispatch file, the prescription count
 * and an optional prescription list, and InitializeComponent binds each field to a property path
 * on it such as Versand.DateiNummer.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports
{
    /// <summary>
    /// Begleitschein zur Datenlieferung einer Kassenrechnung: Absender, Annahmestelle, Rechnung und die zuletzt erstellte Versanddatei
    /// </summary>
    public class Begleitschein : XtraReport
    {
        public Begleitschein(Kopf rechnung)
        {
            InitializeComponent();
            using (Mini302Context con = new Mini302Context())
            {
                // The data is only read, so change tracking is switched off; the context lives
                // only for the constructor, so everything the report shows is fetched here.
                con.Configuration.AutoDetectChangesEnabled = false;
                DataSource = new
                {
                    Rechnung = rechnung,
                    Mandant = MandantWorker.GetMandant(rechnung),
                    Versand = rechnung.GetNeusteVersandDatei(con),
                    AnzahlVerordnungen = KopfWorker.GetAnzahlRezepteAufRechnung(rechnung),
                    RezeptInfo = GespeicherteEinstellungen.DruckeRezeptInfoAufBegleitschein ? KopfWorker.GetRezeptlisteText(rechnung) : ""
                };
            }
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 420f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Rechnung.BegleitscheinAnschrift", 0, 20, 330),
                Beschriftung("IK Absender:", 390, 20, 160), Feld("Mandant.EigeneIk", 550, 20, 100),
                Beschriftung("Datum:", 390, 40, 160), Feld("Versand.DatumErstellung", 550, 40, 100, Datum),
                Beschriftung("Begleitschein zur Datenlieferung", 0, 130, 650, Titel),
                Beschriftung("Abrechnung nach § 302 SGB V", 0, 160, 650),
                Beschriftung("Absender:", 0, 190, 160), Feld("Mandant.PostAnschrift", 160, 190, 490),
                Beschriftung("Rechnungs-Nr.:", 0, 260, 160), Feld("Rechnung.ExtKopfNo", 160, 260, 150),
                Beschriftung("Rechnungsdatum:", 330, 260, 160), Feld("Rechnung.Datum", 490, 260, 160, Datum),
                Beschriftung("IK Rechnungsempfänger:", 0, 280, 160), Feld("Rechnung.IkEmpfaenger", 160, 280, 150),
                Beschriftung("Anzahl Verordnungen:", 330, 280, 160), Feld("AnzahlVerordnungen", 490, 280, 160),
                Beschriftung("Dateiname:", 0, 310, 160), Feld("Versand.DateiNameUebertragung", 160, 310, 150),
                Beschriftung("logischer Name:", 330, 310, 160), Feld("Versand.DateiNameLogisch", 490, 310, 160),
                Beschriftung("Datei-Nr.:", 0, 330, 160), Feld("Versand.DateiNummer", 160, 330, 150),
                Beschriftung("erstellt am:", 330, 330, 160), Feld("Versand.DatumErstellung", 490, 330, 160, "{0:g}"),
                Beschriftung("IK physisch:", 0, 350, 160), Feld("Versand.IkPhysisch", 160, 350, 150),
                Beschriftung("IK logisch:", 330, 350, 160), Feld("Versand.IkLogisch", 490, 350, 160),
                Feld("RezeptInfo", 0, 390, 650),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.Add(detail);
        }
    }
}
