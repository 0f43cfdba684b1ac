/*
 * Builds the VDEK cost-coverage application for hair replacement: insured data, crosses for the
 * recorded reasons and supply type, a cost estimate table and three totals.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports
{
    /// <summary>
    /// VDEK-Antrag auf Kostenübernahme mit Kostenvoranschlag für Haarersatz; Datenquelle: KvDatenquelle (Angaben aus Rezept.Rezept.Vdek*)
    /// </summary>
    public class VdekKv : XtraReport
    {
        private XRLabel lblGesamt;
        private XRLabel lblKassenAnteil;
        private XRLabel lblEigenAnteil;

        public VdekKv(Kopf rezept)
        {
            InitializeComponent();
            var quelle = new KvDatenquelle();
            quelle.Init(rezept);
            DataSource = quelle;

            var positionen = rezept.AktiveRezeptPositionen;
            // Unlike the other forms, the totals are written straight into the labels at
            // construction, not by name at print time. The gross total uses GesamtPreisBrutto as
            // is, while both shares multiply per-unit amounts by Menge: Menge 2 at 100.00 gives
            // 200.00.
            lblGesamt.Text = positionen.Sum(p => p.GesamtPreisBrutto).ToString("N2");
            lblKassenAnteil.Text = positionen.Sum(p => p.Menge * p.KassenBetragBrutto).ToString("N2");
            lblEigenAnteil.Text = positionen.Sum(p => p.Menge * p.EigenAnteil).ToString("N2");
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 440f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Kasse.PostAnschrift", 0, 20, 330),
                Beschriftung("IK Leistungserbringer:", 390, 20, 160), Feld("Mandant.EigeneIk", 550, 20, 100),
                Beschriftung("IK Kostenträger:", 390, 40, 160), Feld("Kasse.IkNummer", 550, 40, 100),
                Beschriftung("Vorgang:", 390, 60, 160), Feld("Rezept.ExtKopfNo", 550, 60, 100),
                Beschriftung("Antrag auf Kostenübernahme für Haarersatz", 0, 120, 650, Titel),
                Beschriftung("Versicherte(r):", 0, 160, 140), Feld("Versicherter.Bezeichnung", 140, 160, 250),
                Beschriftung("geb. am:", 390, 160, 160), Feld("Versicherter.GeburtsDatum", 550, 160, 100, Datum),
                Beschriftung("Anschrift:", 0, 180, 140), Feld("Versicherter.Hausadresse.Strasse", 140, 180, 250),
                Feld("Versicherter.Hausadresse.Plz", 140, 200, 60), Feld("Versicherter.Hausadresse.Ort", 200, 200, 190),
                Beschriftung("Versicherten-Nr.:", 390, 180, 160), Feld("Versicherter.KkMitgliedNr", 550, 180, 100),
                Beschriftung("Diagnose:", 0, 225, 140), Feld("Rezept.Icd10", 140, 225, 80), Feld("Rezept.Diagnose", 220, 225, 430),
                Beschriftung("Haarverlust durch:", 0, 255, 140),
                Kreuz("Rezept.Rezept.VdekGrundKrankheit", 140, 255), Beschriftung("Krankheit", 160, 255, 100),
                Kreuz("Rezept.Rezept.VdekGrundUnfall", 260, 255), Beschriftung("Unfall", 280, 255, 100),
                Kreuz("Rezept.Rezept.VdekGrundKrieg", 380, 255), Beschriftung("Kriegsbeschädigung", 400, 255, 200),
                Beschriftung("Versorgung:", 0, 280, 140),
                Kreuz("Rezept.Rezept.VdekErstVersorgung", 140, 280), Beschriftung("Erstversorgung", 160, 280, 100),
                Kreuz("Rezept.Rezept.VdekFolgeVersorgung", 260, 280), Beschriftung("Folgeversorgung", 280, 280, 100),
                Kreuz("Rezept.Rezept.VdekLanghaar", 380, 280), Beschriftung("Langhaar", 400, 280, 200),
                Beschriftung("letzte Versorgung (Monat/Jahr):", 0, 305, 220),
                Feld("Rezept.Rezept.VdekLetzteVersorgungMonat", 220, 305, 30), Feld("Rezept.Rezept.VdekLetzteVersorgungJahr", 250, 305, 60),
                Beschriftung("Alter der Versorgung (Jahre/Monate):", 330, 305, 250),
                Feld("Rezept.Rezept.VdekAlterJahre", 580, 305, 35), Feld("Rezept.Rezept.VdekAlterMonate", 615, 305, 35),
                Kreuz("Rezept.Rezept.VdekUnbrauchbar", 0, 330), Beschriftung("bisherige Versorgung ist unbrauchbar", 20, 330, 300),
                Kreuz("Rezept.Rezept.VdekRezeptLiegtVor", 330, 330), Beschriftung("ärztliche Verordnung liegt bei", 350, 330, 300),
                Beschriftung("Kostenvoranschlag", 0, 370, 650, Fett),
            });

            var kopf = new ReportHeaderBand { HeightF = 26f };
            kopf.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Hilfsmittel-Nr.", 0, 0, 115, Fett), Beschriftung("Bezeichnung", 115, 0, 205, Fett),
                Beschriftung("Menge", 320, 0, 60, Fett), Beschriftung("Preis", 380, 0, 90, Fett),
                Beschriftung("Kasse", 470, 0, 90, Fett), Beschriftung("Eigenanteil", 560, 0, 90, Fett), Linie(20),
            });
            var position = new DetailBand { HeightF = 20f };
            position.Controls.AddRange(new XRControl[]
            {
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.HilfsmittelNummer", 0, 0, 115),
                Feld("Rezept.AktiveRezeptPositionen.Artikeldaten.Bezeichnung", 115, 0, 205),
                Feld("Rezept.AktiveRezeptPositionen.Menge", 320, 0, 60, Menge),
                Feld("Rezept.AktiveRezeptPositionen.EinzelPreisBrutto", 380, 0, 90, Betrag),
                Feld("Rezept.AktiveRezeptPositionen.KassenBetragBrutto", 470, 0, 90, Betrag),
                Feld("Rezept.AktiveRezeptPositionen.EigenAnteil", 560, 0, 90, Betrag),
            });
            var positionen = new DetailReportBand { DataMember = "Rezept.AktiveRezeptPositionen", Level = 0 };
            positionen.Bands.AddRange(new Band[] { kopf, position });

            lblGesamt = Beschriftung("", 540, 10, 110);
            lblKassenAnteil = Beschriftung("", 540, 30, 110);
            lblEigenAnteil = Beschriftung("", 540, 50, 110);
            foreach (var l in new[] { lblGesamt, lblKassenAnteil, lblEigenAnteil }) l.TextAlignment = TextAlignment.TopRight;
            var fuss = new ReportFooterBand { HeightF = 150f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Gesamtpreis (brutto) EUR:", 300, 10, 240), lblGesamt,
                Beschriftung("davon Anteil der Kasse EUR:", 300, 30, 240), lblKassenAnteil,
                Beschriftung("davon Eigenanteil EUR:", 300, 50, 240), lblEigenAnteil,
                Linie(120, 250), Beschriftung("Ort, Datum", 0, 126, 250, Klein),
                Linie(120, 300, 350), Beschriftung("Unterschrift Versicherte(r)", 350, 126, 300, Klein),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, positionen, fuss });
        }
    }
}
