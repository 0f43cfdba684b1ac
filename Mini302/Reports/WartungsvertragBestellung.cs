/*
 * Renders a one-page maintenance contract order whose fields bind to an anonymous object holding
 * the customer info, the new end date, the fee and the request number.
 */
using System;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Connect.KundenInfo;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports
{
    /// <summary>
    /// Bestellung (Verlängerung) des Wartungsvertrags: Kunde laut Lizenzserver, neue Laufzeit, Gebühr und Antragsnummer
    /// </summary>
    public class WartungsvertragBestellung : XtraReport
    {
        public WartungsvertragBestellung(KundenInfo kunde, DateTime gueltigBis, decimal gebuehr, int antragsNummer)
        {
            InitializeComponent();
            // Datum is today's date when the report is constructed, not when it prints. Binding
            // paths such as Kunde.KundeNr resolve against these property names.
            DataSource = new { Kunde = kunde, GueltigBis = gueltigBis, Gebuehr = gebuehr, AntragsNummer = antragsNummer, Datum = DateTime.Today };
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 400f };
            detail.Controls.AddRange(new XRControl[]
            {
                Beschriftung("Bestellung Wartungsvertrag Mini302", 0, 0, 650, Titel),
                Beschriftung("Antrags-Nr.:", 0, 50, 160), Feld("AntragsNummer", 160, 50, 150),
                Beschriftung("Datum:", 330, 50, 160), Feld("Datum", 490, 50, 160, Datum),
                Beschriftung("Kunden-Nr.:", 0, 80, 160), Feld("Kunde.KundeNr", 160, 80, 490),
                Beschriftung("Kunde:", 0, 100, 160), Feld("Kunde.KundeName", 160, 100, 490),
                Beschriftung("Wartung bisher bis:", 0, 130, 160), Feld("Kunde.WartungBis", 160, 130, 150, Datum),
                Beschriftung("Wartung neu bis:", 330, 130, 160), Feld("GueltigBis", 490, 130, 160, Datum),
                Beschriftung("Gebühr (netto) EUR:", 0, 150, 160), Feld("Gebuehr", 160, 150, 150, Betrag),
                Beschriftung("Hiermit bestelle ich die Verlängerung des Wartungsvertrags für Mini302 bis zum oben genannten Datum " +
                    "zur genannten Gebühr zuzüglich der gesetzlichen Mehrwertsteuer.", 0, 190, 650),
                Beschriftung("Bitte senden an:", 0, 240, 160), Feld("Kunde.MailAdresseWartung", 160, 240, 490),
                Beschriftung("oder per Fax an:", 0, 260, 160), Feld("Kunde.FaxNummerWvBestellung", 160, 260, 490),
                Linie(350, 250), Beschriftung("Ort, Datum", 0, 356, 250, Klein),
                Linie(350, 300, 350), Beschriftung("Unterschrift / Stempel", 350, 356, 300, Klein),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.Add(detail);
        }
    }
}
