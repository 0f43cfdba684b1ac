/*
 * Lays out a one-page counselling form for hair replacement as fixed labels, bound fields and
 * signature lines in a detail band, optionally adds a BVZ label, and binds a data source
 * initialised from the given person.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Pin.Mini302.Datenbank.Daten;
using static Pin.Mini302.Reports.ReportElemente;

namespace Pin.Mini302.Reports
{
    /// <summary>
    /// Beratungsbogen zur Versorgung mit Haarersatz (vdek); Datenquelle: BeratungsBogenDatenQuelle
    /// </summary>
    public class BeratungsBogenVdek : XtraReport
    {
        public BeratungsBogenVdek(Person person, bool mitBvzLogo)
        {
            InitializeComponent();
            // Menüpunkt "mit BVZ-Logo": das Zeichen des Zweithaar-Verbands oben rechts
            if (mitBvzLogo) Bands[0].Controls.Add(Beschriftung("BVZ", 560, 40, 90, Titel));
            var quelle = new BeratungsBogenDatenQuelle();
            quelle.Init(person);
            DataSource = quelle;
        }

        private void InitializeComponent()
        {
            var detail = new DetailBand { HeightF = 560f };
            detail.Controls.AddRange(new XRControl[]
            {
                Feld("Mandant.PostAnschriftEinzeilig", 0, 0, 400, null, Klein),
                Beschriftung("IK Leistungserbringer:", 390, 0, 160), Feld("Mandant.EigeneIk", 550, 0, 100),
                Beschriftung("Beratungsbogen zur Versorgung mit Haarersatz", 0, 40, 650, Titel),
                Beschriftung("Versicherte(r):", 0, 90, 140), Feld("Versicherter.Bezeichnung", 140, 90, 250),
                Beschriftung("geb. am:", 390, 90, 160), Feld("Versicherter.GeburtsDatum", 550, 90, 100, Datum),
                Beschriftung("Anschrift:", 0, 110, 140), Feld("Versicherter.Hausadresse.Strasse", 140, 110, 250),
                Feld("Versicherter.Hausadresse.Plz", 140, 130, 60), Feld("Versicherter.Hausadresse.Ort", 200, 130, 190),
                Beschriftung("Versicherten-Nr.:", 390, 110, 160), Feld("Versicherter.KkMitgliedNr", 550, 110, 100),
                Beschriftung("IK Krankenkasse:", 390, 130, 160), Feld("Versicherter.IkKasse", 550, 130, 100),
                Beschriftung("Die/der Versicherte wurde über die Versorgung mit Haarersatz beraten:", 0, 175, 650, Fett),
                Beschriftung("[  ] Versorgungsmöglichkeiten ohne Mehrkosten wurden angeboten", 0, 200, 650),
                Beschriftung("[  ] Kunsthaar        [  ] Echthaar        [  ] Teilersatz        [  ] Vollersatz", 0, 225, 650),
                Beschriftung("[  ] Hinweise zu Pflege, Haltbarkeit und Gebrauch wurden gegeben", 0, 250, 650),
                Beschriftung("[  ] Die Versicherte/der Versicherte wünscht eine Versorgung mit Mehrkosten", 0, 275, 650),
                Beschriftung("Anmerkungen:", 0, 310, 650),
                Linie(345), Linie(375), Linie(405),
                Linie(480, 250), Beschriftung("Ort, Datum", 0, 486, 250, Klein),
                Linie(480, 300, 350), Beschriftung("Unterschrift Versicherte(r)", 350, 486, 300, Klein),
                Linie(540, 300, 350), Beschriftung("Unterschrift / Stempel Leistungserbringer", 350, 546, 300, Klein),
            });

            Font = Schrift;
            Margins = new Margins(80, 80, 60, 60);
            Bands.Add(detail);
        }
    }
}
