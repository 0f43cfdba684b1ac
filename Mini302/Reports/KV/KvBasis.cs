/*
 * Builds a cost estimate for one prescription: a header with insurer, insured and doctor data, a
 * band listing its active positions and a footer whose three totals are computed in code instead
 * of bound.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.KV
{
    /// <summary>
    /// Kostenvoranschlag an die Kasse (Basisformular); Datenquelle: KvDatenquelle
    /// </summary>
    public class KvBasis : XtraReport
    {
        /// <summary>
        /// These three labels are filled in BeforePrint, not by data binding.
        /// </summary>
        private XRLabel lblGesamt;
        private XRLabel lblKassenAnteil;
        private XRLabel lblEigenAnteil;

        /// <summary>
        /// Builds only the layout without data; the data constructor chains to it.
        /// </summary>
        public KvBasis()
        {
            InitializeComponent();
        }

        public KvBasis(Mini302Context con, Kopf kopf) : this()
        {
            var quelle = new KvDatenquelle();
            quelle.Init(kopf);
            quelle.CheckAdressUeberschreibung(con);
            DataSource = quelle;

            // The positions are captured once and summed just before printing; e.g. one position
            // with quantity 2, insurer price 40.00 and own share 10.00 gives 80.00 for the insurer
            // and 20.00 own share.
            var positionen = kopf.AktiveRezeptPositionen;
            BeforePrint += (s, e) =>
            {
                // SetzeBetrag receives the same name that Betragsfeld gave each label when it was
                // created.
                SetzeBetrag(this, nameof(lblGesamt), positionen.Sum(p => p.GesamtPreisBrutto));
                SetzeBetrag(this, nameof(lblKassenAnteil), positionen.Sum(p => p.Menge * p.KassenBetragBrutto));
                SetzeBetrag(this, nameof(lblEigenAnteil), positionen.Sum(p => p.Menge * p.EigenAnteil));
            };
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 330f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Kasse.PostAnschrift", 0, 20, 330),
                Beschriftung("IK Leistungserbringer:", 390, 20, 160), Feld("Mandant.EigeneIk", 550, 20, 100),
                Beschriftung("IK Kostenträger:", 390, 40, 160), Feld("Kasse.IkNummer", 550, 40, 100),
                Beschriftung("KV-Nummer:", 390, 60, 160), Feld("Rezept.ExtKopfNo", 550, 60, 100),
                Beschriftung("Datum:", 390, 80, 160), Feld("Rezept.Datum", 550, 80, 100, Datum),
                Beschriftung("Kostenvoranschlag", 0, 130, 650, Titel),
                Beschriftung("Versicherte(r):", 0, 170, 140), Feld("Versicherter.Bezeichnung", 140, 170, 250),
                Beschriftung("geb. am:", 390, 170, 160), Feld("Versicherter.GeburtsDatum", 550, 170, 100, Datum),
                Beschriftung("Anschrift:", 0, 190, 140), Feld("Versicherter.Hausadresse.Strasse", 140, 190, 250),
                Feld("Versicherter.Hausadresse.Plz", 140, 210, 60), Feld("Versicherter.Hausadresse.Ort", 200, 210, 190),
                Beschriftung("Versicherten-Nr.:", 390, 190, 160), Feld("Versicherter.KkMitgliedNr", 550, 190, 100),
                Beschriftung("Arzt-Nr.:", 390, 210, 160), Feld("Rezept.Rezept.VertragsArztNummer", 550, 210, 100),
                Beschriftung("Betriebsstätte:", 390, 230, 160), Feld("Rezept.Rezept.BetriebsStaetteNummer", 550, 230, 100),
                Beschriftung("Diagnose:", 0, 260, 140), Feld("Rezept.Icd10", 140, 260, 80), Feld("Rezept.Diagnose", 220, 260, 430),
                Beschriftung("Verordnung vom:", 0, 280, 140), Feld("Rezept.Datum", 140, 280, 110, Datum),
            });

            var kopf = new ReportHeaderBand { HeightF = 26f };
            kopf.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Pos.", 0, 0, 35, Fett), Beschriftung("Hilfsmittel-Nr.", 35, 0, 115, Fett), Beschriftung("Bezeichnung", 150, 0, 160, Fett),
                Beschriftung("Menge", 310, 0, 50, Fett), Beschriftung("Einzelpreis", 360, 0, 85, Fett), Beschriftung("Kasse", 445, 0, 70, Fett),
                Beschriftung("Eigenanteil", 515, 0, 80, Fett), Beschriftung("MwSt %", 595, 0, 55, Fett), Linie(20),
            });
            var position = new DetailBand { HeightF = 20f };
            position.Controls.AddRange(new XRControl[]
            {
                Feld("Rezept.AktiveRezeptPositionen.PositionsNummer", 0, 0, 35),
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.HilfsmittelNummer", 35, 0, 115),
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.Bezeichnung", 150, 0, 160),
                Feld("Rezept.AktiveRezeptPositionen.Menge", 310, 0, 50, Menge),
                Feld("Rezept.AktiveRezeptPositionen.EinzelPreisBrutto", 360, 0, 85, Betrag),
                Feld("Rezept.AktiveRezeptPositionen.KassenBetragBrutto", 445, 0, 70, Betrag),
                Feld("Rezept.AktiveRezeptPositionen.EigenAnteil", 515, 0, 80, Betrag),
                Feld("Rezept.AktiveRezeptPositionen.MwstProzent", 595, 0, 55, Menge),
            });
            var positionen = new DetailReportBand { DataMember = "Rezept.AktiveRezeptPositionen", Level = 0 };
            positionen.Bands.AddRange(new Band[] { kopf, position });

            lblGesamt = Betragsfeld(nameof(lblGesamt), 540, 10, 110);
            lblKassenAnteil = Betragsfeld(nameof(lblKassenAnteil), 540, 30, 110);
            lblEigenAnteil = Betragsfeld(nameof(lblEigenAnteil), 540, 50, 110);
            var fuss = new ReportFooterBand { HeightF = 140f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Gesamtpreis (brutto) EUR:", 300, 10, 240), lblGesamt,
                Beschriftung("davon Anteil der Kasse EUR:", 300, 30, 240), lblKassenAnteil,
                Beschriftung("davon Eigenanteil EUR:", 300, 50, 240), lblEigenAnteil,
                Beschriftung("Wir bitten um Genehmigung der Versorgung.", 0, 90, 650),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, positionen, fuss });
        }
    }
}
