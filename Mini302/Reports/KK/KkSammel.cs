/*
 * Builds the collective invoice: the same KkDatenquelle and header as the per-prescription
 * invoice, but one row per entry of Gruppen, with the consumable flag shown as a cross, and a
 * footer bound to the data source's totals.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports.KK
{
    /// <summary>
    /// Kassenrechnung bei Sammel-Ermächtigung: Summen je Hilfsmittel-Gruppe (KkHimiSammel) statt der einzelnen Verordnungen
    /// </summary>
    public class KkSammel : XtraReport
    {
        public KkSammel(Mini302Context con, Kopf kopf)
        {
            InitializeComponent();
            var quelle = new KkDatenquelle();
            quelle.Init(con, kopf);
            DataSource = quelle;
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
                Beschriftung("Sammelrechnung", 0, 140, 650, Titel),
                Beschriftung("Abrechnung von Hilfsmitteln nach § 302 SGB V für:", 0, 175, 360), Feld("Kasse.Bezeichnung", 360, 175, 290),
            });

            var titel = new ReportHeaderBand { HeightF = 26f };
            titel.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Gruppe", 0, 0, 50, Fett), Beschriftung("Verbr.", 50, 0, 40, Fett), Beschriftung("MwSt %", 90, 0, 55, Fett),
                Beschriftung("Anzahl", 145, 0, 55, Fett), Beschriftung("Netto", 200, 0, 90, Fett), Beschriftung("MwSt", 290, 0, 80, Fett),
                Beschriftung("Brutto", 370, 0, 90, Fett), Beschriftung("Zuzahlung", 460, 0, 90, Fett), Beschriftung("Betrag", 550, 0, 100, Fett),
                Linie(20),
            });
            var gruppe = new DetailBand { HeightF = 20f };
            gruppe.Controls.AddRange(new XRControl[]
            {
                Feld("Gruppen.Gruppe", 0, 0, 50), Kreuz("Gruppen.ZumVerbrauch", 50, 0, 40), Feld("Gruppen.MwstSatz", 90, 0, 55, Menge),
                Feld("Gruppen.AnzahlVerordnungen", 145, 0, 55, Menge), Feld("Gruppen.NettoSumme", 200, 0, 90, Betrag),
                Feld("Gruppen.MwStBetrag", 290, 0, 80, Betrag), Feld("Gruppen.BruttoSumme", 370, 0, 90, Betrag),
                Feld("Gruppen.ZuzahlungSumme", 460, 0, 90, Betrag), Feld("Gruppen.KassenbetragBruttoOhneZz", 550, 0, 100, Betrag),
            });
            var gruppen = new DetailReportBand { DataMember = "Gruppen", Level = 0 };
            gruppen.Bands.AddRange(new Band[] { titel, gruppe });

            var fuss = new ReportFooterBand { HeightF = 60f };
            fuss.Controls.AddRange(new XRControl[]
            {
                Linie(0), Beschriftung("Summe", 0, 10, 95, Fett), Feld("AnzahlVerordnungen", 145, 10, 55, Menge),
                Feld("NettoSumme", 200, 10, 90, Betrag), Feld("MwStBetrag", 290, 10, 80, Betrag), Feld("BruttoSumme", 370, 10, 90, Betrag),
                Feld("ZuzahlungSumme", 460, 10, 90, Betrag), Feld("KassenbetragBruttoOhneZz", 550, 10, 100, Betrag, Fett),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.AddRange(new Band[] { detail, gruppen, fuss });
        }
    }
}
