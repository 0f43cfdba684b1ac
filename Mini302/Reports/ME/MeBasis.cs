/*
 * Builds a surcharge declaration in code: insured, fund and prescription fields, a sub-report
 * listing the active prescription positions, and a footer whose total is filled in just before
 * printing.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.ME
{
    /// <summary>
    /// Mehrkosten-Erklärung des Versicherten zu einem Rezept (Basisformular); Datenquelle: KvDatenquelle
    /// </summary>
    public class MeBasis : XtraReport
    {
        private XRLabel lblMehrkosten;

        public MeBasis()
        {
            InitializeComponent();
        }

        public MeBasis(Mini302Context con, Kopf kopf) : this()
        {
            var quelle = new KvDatenquelle();
            quelle.Init(kopf);
            quelle.CheckAdressUeberschreibung(con);
            DataSource = quelle;
            // The total is quantity times EigenAnteil summed over the active positions (2 × 15.00
            // + 1 × 4.50 = 34.50). It is found by label name when BeforePrint fires, so it
            // reflects the positions at that moment.
            BeforePrint += (s, e) => SetzeBetrag(this, nameof(lblMehrkosten), kopf.AktiveRezeptPositionen.Sum(p => p.Menge * p.EigenAnteil));
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 290f };
            detail.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Erklärung über Mehrkosten", 0, 0, 650, Titel),
                Beschriftung("Versicherte(r):", 0, 40, 140), Feld("Versicherter.Bezeichnung", 140, 40, 250),
                Beschriftung("geb. am:", 390, 40, 160), Feld("Versicherter.GeburtsDatum", 550, 40, 100, Datum),
                Beschriftung("Anschrift:", 0, 60, 140), Feld("Versicherter.Hausadresse.Strasse", 140, 60, 250),
                Feld("Versicherter.Hausadresse.Plz", 140, 80, 60), Feld("Versicherter.Hausadresse.Ort", 200, 80, 190),
                Beschriftung("Versicherten-Nr.:", 390, 60, 160), Feld("Versicherter.KkMitgliedNr", 550, 60, 100),
                Beschriftung("Krankenkasse:", 0, 110, 140), Feld("Kasse.Bezeichnung", 140, 110, 250),
                Beschriftung("IK Kostenträger:", 390, 110, 160), Feld("Kasse.IkNummer", 550, 110, 100),
                Beschriftung("Leistungserbringer:", 0, 130, 140), Feld("Mandant.PostAnschriftEinzeilig", 140, 130, 510),
                Beschriftung("IK:", 0, 150, 140), Feld("Mandant.EigeneIk", 140, 150, 110),
                Beschriftung("Verordnung Nr.:", 0, 170, 140), Feld("Rezept.ExtKopfNo", 140, 170, 110),
                Beschriftung("vom:", 390, 170, 160), Feld("Rezept.Datum", 550, 170, 100, Datum),
                Beschriftung("Ich wurde darüber beraten, dass mir eine für den Versorgungszweck geeignete Versorgung ohne Mehrkosten " +
                    "angeboten werden kann. Ich habe mich für die folgende Versorgung entschieden, die über das Maß des Notwendigen " +
                    "hinausgeht, und trage die dadurch entstehenden Mehrkosten selbst.", 0, 210, 650),
            });

            var kopf = new ReportHeaderBand { HeightF = 26f };
            kopf.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Hilfsmittel-Nr.", 0, 0, 115, Fett), Beschriftung("Bezeichnung", 115, 0, 205, Fett),
                Beschriftung("Menge", 320, 0, 60, Fett), Beschriftung("Preis", 380, 0, 90, Fett),
                Beschriftung("Kasse", 470, 0, 90, Fett), Beschriftung("Mehrkosten", 560, 0, 90, Fett), Linie(20),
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

            lblMehrkosten = Betragsfeld(nameof(lblMehrkosten), 540, 10, 110, Fett);
            var fuss = new ReportFooterBand { HeightF = 150f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Mehrkosten gesamt EUR:", 300, 10, 240, Fett), lblMehrkosten,
                Linie(120, 250), Beschriftung("Ort, Datum", 0, 126, 250, Klein),
                Linie(120, 300, 350),
                Beschriftung("Unterschrift Versicherte(r)", 350, 126, 300, Klein),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, positionen, fuss });
        }
    }
}
