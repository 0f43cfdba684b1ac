/*
 * Builds the invoice to an insurer: a header, a nested band per prescription with a band per
 * active position inside, a totals footer and a page footer, all bound to a KkDatenquelle.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.KK
{
    /// <summary>
    /// Kassenrechnung mit den abgerechneten Verordnungen und ihren Positionen; pseudonym: ohne Name und Daten der Versicherten
    /// </summary>
    public class KkBasis : XtraReport
    {
        /// <summary>
        /// Exposed to subclasses so that the VAT column, its caption and its amount can be hidden
        /// together.
        /// </summary>
        protected XRControl[] MwstElemente;
        protected XRLabel lblHinweis;
        private XRControl[] versichertenElemente;

        public KkBasis(Mini302Context con, Kopf kopf, bool pseudonym)
        {
            InitializeComponent();
            var quelle = new KkDatenquelle();
            quelle.Init(con, kopf);
            DataSource = quelle;
            // In pseudonym mode the insured's name, birth date and member number are hidden on
            // every prescription.
            foreach (var c in versichertenElemente) c.Visible = !pseudonym;
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 210f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Feld("Rechnung.AdrPostAnschrift", 0, 20, 330),
                Beschriftung("IK Leistungserbringer:", 390, 20, 160), Feld("Mandant.EigeneIk", 550, 20, 100),
                Beschriftung("IK Kostenträger:", 390, 40, 160), Feld("Rechnung.IkEmpfaenger", 550, 40, 100),
                Beschriftung("Rechnungs-Nr.:", 390, 60, 160), Feld("Rechnung.ExtKopfNo", 550, 60, 100),
                Beschriftung("Datum:", 390, 80, 160), Feld("Rechnung.Datum", 550, 80, 100, Datum),
                Beschriftung("USt-IdNr.:", 390, 100, 160), Feld("Mandant.UstId", 550, 100, 100),
                Beschriftung("Rechnung", 0, 140, 650, Titel),
                Beschriftung("Abrechnung von Hilfsmitteln nach § 302 SGB V für:", 0, 175, 360), Feld("Kasse.Bezeichnung", 360, 175, 290),
            });

            var titel = new ReportHeaderBand { HeightF = 26f };
            titel.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Hilfsmittel-Nr.", 0, 0, 115, Fett), Beschriftung("Bezeichnung", 115, 0, 215, Fett),
                Beschriftung("Menge", 330, 0, 60, Fett), Beschriftung("Kasse je St.", 390, 0, 90, Fett),
                Beschriftung("MwSt %", 480, 0, 60, Fett), Beschriftung("Zuzahlung", 540, 0, 110, Fett), Linie(20),
            });
            var name = Feld("Rezepte.Person.Bezeichnung", 290, 4, 200);
            var geboren = Feld("Rezepte.Person.GeburtsDatum", 490, 4, 70, Datum);
            var nummer = Feld("Rezepte.Person.KkMitgliedNr", 560, 4, 90);
            versichertenElemente = new XRControl[] { name, geboren, nummer };
            var rezept = new DetailBand { HeightF = 44f };
            rezept.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Verordnung", 0, 4, 80, Fett), Feld("Rezepte.ExtKopfNo", 80, 4, 80, null, Fett),
                Beschriftung("vom", 160, 4, 35), Feld("Rezepte.Datum", 195, 4, 95, Datum), name, geboren, nummer,
                Beschriftung("Genehmigung:", 0, 22, 110, Klein), Feld("Rezepte.KostenZusageKennzeichen", 110, 22, 180, null, Klein),
                Beschriftung("Belegnummer:", 290, 22, 100, Klein), Feld("Rezepte.Rezept.BelegNummer", 390, 22, 260, null, Klein),
            });
            var mwstSatz = Feld("Rezepte.AktiveRezeptPositionen.MwstProzent", 480, 0, 60, Menge);
            var position = new DetailBand { HeightF = 20f };
            position.Controls.AddRange(new XRControl[]
            {
                Feld("Rezepte.AktiveRezeptPositionen.Artikeldaten.HilfsmittelNummer", 0, 0, 115),
                Feld("Rezepte.AktiveRezeptPositionen.Artikeldaten.Bezeichnung", 115, 0, 215),
                Feld("Rezepte.AktiveRezeptPositionen.Menge", 330, 0, 60, Menge),
                Feld("Rezepte.AktiveRezeptPositionen.KassenBetragBrutto", 390, 0, 90, Betrag), mwstSatz,
                Feld("Rezepte.AktiveRezeptPositionen.ZuzahlungsBetrag", 550, 0, 100, Betrag),
            });
            var positionen = new DetailReportBand { DataMember = "Rezepte.AktiveRezeptPositionen", Level = 0 };
            positionen.Bands.Add(position);
            var rezepte = new DetailReportBand { DataMember = "Rezepte", Level = 0 };
            rezepte.Bands.AddRange(new Band[] { titel, rezept, positionen });

            var mwstText = Beschriftung("enthaltene MwSt EUR:", 300, 50, 240);
            var mwstBetrag = Feld("MwStBetrag", 550, 50, 100, Betrag);
            MwstElemente = new XRControl[] { mwstSatz, mwstText, mwstBetrag };
            lblHinweis = Beschriftung("", 0, 120, 650);
            var fuss = new ReportFooterBand { HeightF = 150f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Anzahl Verordnungen:", 0, 10, 160), Feld("AnzahlVerordnungen", 160, 10, 60),
                Beschriftung("Summe Kassenanteil (brutto) EUR:", 300, 10, 240), Feld("BruttoSumme", 550, 10, 100, Betrag),
                Beschriftung("abzüglich Zuzahlungen EUR:", 300, 30, 240), Feld("ZuzahlungSumme", 550, 30, 100, Betrag),
                mwstText, mwstBetrag,
                Beschriftung("Rechnungsbetrag EUR:", 300, 80, 240, Fett), Feld("KassenbetragBruttoOhneZz", 550, 80, 100, Betrag, Fett),
                lblHinweis,
            });

            var seite = new PageFooterBand { HeightF = 30f };
            seite.Controls.AddRange(new XRControl[]
            {
                Feld("Rechnung.ExtKopfNo", 0, 5, 300, "Rechnung {0}", Klein),
                new XRPageInfo { LocationF = new PointF(450, 5), SizeF = new SizeF(200, 18), Font = Klein, TextFormatString = "Seite {0} von {1}", TextAlignment = TextAlignment.TopRight },
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, rezepte, fuss, seite });
        }
    }
}
