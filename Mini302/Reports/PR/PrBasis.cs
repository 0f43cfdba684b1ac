/*
 * Lays out a private invoice with address and number block, a table bound to the invoice's active
 * positions, and a footer of net, VAT and gross totals set at print time.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.PR
{
    /// <summary>
    /// Privatrechnung (Basisformular); Datenquelle: PrDatenquelle
    /// </summary>
    public class PrBasis : XtraReport
    {
        private XRLabel lblNetto;
        private XRLabel lblMwst;
        private XRLabel lblBrutto;

        public PrBasis()
        {
            InitializeComponent();
        }

        public PrBasis(Kopf kopf) : this()
        {
            var quelle = new PrDatenquelle();
            quelle.Init(kopf);
            DataSource = quelle;

            var positionen = kopf.AktivePositionen;
            // Both sums are taken once, in the constructor, so later changes to the positions do
            // not reach the footer. Positions carry gross prices, so net is derived: gross 119.00
            // minus VAT 19.00 gives net 100.00.
            decimal brutto = positionen.Sum(p => p.GesamtPreisBrutto), mwst = positionen.Sum(p => p.GesamtMwstBetrag);
            BeforePrint += (s, e) =>
            {
                SetzeBetrag(this, nameof(lblNetto), brutto - mwst);
                SetzeBetrag(this, nameof(lblMwst), mwst);
                SetzeBetrag(this, nameof(lblBrutto), brutto);
            };
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 240f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Rechnung.AdrPostAnschrift", 0, 20, 330),
                Beschriftung("Rechnungs-Nr.:", 390, 20, 160), Feld("Rechnung.ExtKopfNo", 550, 20, 100),
                Beschriftung("Datum:", 390, 40, 160), Feld("Rechnung.Datum", 550, 40, 100, Datum),
                Beschriftung("Kunden-Nr.:", 390, 60, 160), Feld("Rechnung.Person.ExtPersonNo", 550, 60, 100),
                Beschriftung("USt-IdNr.:", 390, 80, 160), Feld("Mandant.UstId", 550, 80, 100),
                Beschriftung("Rechnung", 0, 140, 650, Titel),
                Feld("Rechnung.Textbaustein1", 0, 180, 650),
                Feld("Rechnung.Textbaustein2", 0, 205, 650),
            });

            var kopf = new ReportHeaderBand { HeightF = 26f };
            kopf.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Pos.", 0, 0, 35, Fett), Beschriftung("Bezeichnung", 35, 0, 300, Fett),
                Beschriftung("Menge", 335, 0, 60, Fett), Beschriftung("Einzelpreis", 395, 0, 90, Fett),
                Beschriftung("MwSt %", 485, 0, 60, Fett), Beschriftung("Gesamt EUR", 545, 0, 105, Fett), Linie(20),
            });
            var position = new DetailBand { HeightF = 38f };
            position.Controls.AddRange(new XRControl[]
            {
                Feld("Rechnung.AktivePositionen.PositionsNummer", 0, 0, 35),
                Feld("Rechnung.AktivePositionen.Artikeldaten.Bezeichnung", 35, 0, 300),
                Feld("Rechnung.AktivePositionen.Text", 35, 18, 300),
                Feld("Rechnung.AktivePositionen.Menge", 335, 0, 60, Menge),
                Feld("Rechnung.AktivePositionen.EinzelPreisBrutto", 395, 0, 90, Betrag),
                Feld("Rechnung.AktivePositionen.MwstProzent", 485, 0, 60, Menge),
                Feld("Rechnung.AktivePositionen.GesamtPreisBrutto", 545, 0, 105, Betrag),
            });
            var positionen = new DetailReportBand { DataMember = "Rechnung.AktivePositionen", Level = 0 };
            positionen.Bands.AddRange(new Band[] { kopf, position });

            lblNetto = Betragsfeld(nameof(lblNetto), 545, 10, 105);
            lblMwst = Betragsfeld(nameof(lblMwst), 545, 30, 105);
            lblBrutto = Betragsfeld(nameof(lblBrutto), 545, 50, 105, Fett);
            var fuss = new ReportFooterBand { HeightF = 160f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Summe netto EUR:", 300, 10, 245), lblNetto,
                Beschriftung("enthaltene MwSt EUR:", 300, 30, 245), lblMwst,
                Beschriftung("Rechnungsbetrag EUR:", 300, 50, 245, Fett), lblBrutto,
                Beschriftung("Skonto %:", 0, 80, 140), Feld("Rechnung.SkontoProzent", 140, 80, 60),
                Beschriftung("bei Zahlung binnen Tagen:", 220, 80, 200), Feld("Rechnung.SkontoTage", 420, 80, 60),
                Feld("Rechnung.Textbaustein3", 0, 110, 650),
                Feld("Rechnung.Textbaustein4", 0, 135, 650),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, positionen, fuss });
        }
    }
}
