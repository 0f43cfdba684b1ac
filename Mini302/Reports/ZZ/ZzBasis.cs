/*
 * Prints a co-payment receipt for a prescription: recipient address, insured data, the active
 * positions with their co-payment, and a total filled in before printing.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.ZZ
{
    /// <summary>
    /// Quittung über die gesetzliche Zuzahlung eines Rezepts (Basisformular); Datenquelle: KvDatenquelle
    /// </summary>
    public class ZzBasis : XtraReport
    {
        private XRLabel lblZuzahlung;

        public ZzBasis()
        {
            InitializeComponent();
        }

        public ZzBasis(Kopf kopf) : this()
        {
            var quelle = new KvDatenquelle();
            quelle.Init(kopf);
            DataSource = quelle;
            // The total sums ZuzahlungsBetrag without multiplying by Menge. It is recomputed from
            // the positions whenever BeforePrint fires.
            BeforePrint += (s, e) => SetzeBetrag(this, nameof(lblZuzahlung), kopf.AktiveRezeptPositionen.Sum(p => p.ZuzahlungsBetrag));
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 250f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Versicherter.Bezeichnung", 0, 20, 330),
                Feld("Versicherter.Hausadresse.Strasse", 0, 40, 330),
                Feld("Versicherter.Hausadresse.Plz", 0, 60, 60), Feld("Versicherter.Hausadresse.Ort", 60, 60, 270),
                Beschriftung("Datum:", 390, 20, 160), Feld("Rezept.Datum", 550, 20, 100, Datum),
                Beschriftung("Rezept-Nr.:", 390, 40, 160), Feld("Rezept.ExtKopfNo", 550, 40, 100),
                Beschriftung("Quittung über die gesetzliche Zuzahlung", 0, 120, 650, Titel),
                Beschriftung("Versicherte(r):", 0, 160, 140), Feld("Versicherter.Bezeichnung", 140, 160, 250),
                Beschriftung("geb. am:", 390, 160, 160), Feld("Versicherter.GeburtsDatum", 550, 160, 100, Datum),
                Beschriftung("Krankenkasse:", 0, 180, 140), Feld("Kasse.Bezeichnung", 140, 180, 250),
                Beschriftung("Versicherten-Nr.:", 390, 180, 160), Feld("Versicherter.KkMitgliedNr", 550, 180, 100),
                Beschriftung("Verordnung vom:", 0, 200, 140), Feld("Rezept.Datum", 140, 200, 110, Datum),
            });

            var kopf = new ReportHeaderBand { HeightF = 26f };
            kopf.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Hilfsmittel-Nr.", 0, 0, 115, Fett), Beschriftung("Bezeichnung", 115, 0, 295, Fett),
                Beschriftung("Menge", 410, 0, 70, Fett), Beschriftung("Zuzahlung EUR", 480, 0, 170, Fett), Linie(20),
            });
            var position = new DetailBand { HeightF = 20f };
            position.Controls.AddRange(new XRControl[]
            {
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.HilfsmittelNummer", 0, 0, 115),
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.Bezeichnung", 115, 0, 295),
                Feld("Rezept.AktiveRezeptPositionen.Menge", 410, 0, 70, Menge),
                Feld("Rezept.AktiveRezeptPositionen.ZuzahlungsBetrag", 480, 0, 170, Betrag),
            });
            var positionen = new DetailReportBand { DataMember = "Rezept.AktiveRezeptPositionen", Level = 0 };
            positionen.Bands.AddRange(new Band[] { kopf, position });

            lblZuzahlung = Betragsfeld(nameof(lblZuzahlung), 480, 10, 170, Fett);
            var fuss = new ReportFooterBand { HeightF = 160f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Zuzahlung gesamt EUR:", 250, 10, 230, Fett), lblZuzahlung,
                Beschriftung("Den Betrag haben wir dankend erhalten.", 0, 50, 650),
                Linie(130, 250), Beschriftung("Datum, Unterschrift / Stempel", 0, 136, 250, Klein),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, positionen, fuss });
        }
    }
}
