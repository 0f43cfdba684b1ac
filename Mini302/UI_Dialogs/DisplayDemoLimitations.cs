/*
 * Lists the demo version's restrictions and shows how much of the limit of MaxAnzahlVorgaenge
 * processes is used. The constructor gets the current count from its caller and shows it twice. A
 * progress bar shows the count clamped to the valid range, and a sentence uses the raw count to
 * say either how many processes remain or that the limit is reached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt beim Start der Demo-Version deren Einschränkungen und wie viele der erlaubten Vorgänge schon angelegt sind.
    /// </summary>
    public partial class DisplayDemoLimitations : XtraForm
    {
        /// <summary>
        /// Höchstzahl der Vorgänge (Rezepte, Aufträge, Rechnungen) in der Demo-Version
        /// </summary>
        private const int MaxAnzahlVorgaenge = 50;

        private TopTitleBarMini302 _topTitelBarMini302;

        public DisplayDemoLimitations(int anzahlVorgaenge)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = Application.ProductName + @"-Demo - Einschränkungen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.information).GetHicon());
            CancelButton = pbClose;

            // The process limit in the text comes from the constant, so changing
            // MaxAnzahlVorgaenge also updates the wording.
            dfEinschraenkungen.Text =
                $"Sie arbeiten mit der Demo-Version von {Application.ProductName}. Sie hat folgende Einschränkungen:" + Environment.NewLine + Environment.NewLine +
                $"- Es können höchstens {MaxAnzahlVorgaenge} Vorgänge (Rezepte, Aufträge und Rechnungen) bearbeitet werden." + Environment.NewLine +
                "- Es können insgesamt höchstens fünf elektronische KVs erstellt werden." + Environment.NewLine +
                "- Die elektronische Abrechnung kann nicht versendet werden." + Environment.NewLine +
                "- Alle Ausdrucke tragen den Aufdruck \"MINI302 - Demo\"." + Environment.NewLine + Environment.NewLine +
                "Für den uneingeschränkten Einsatz benötigen Sie eine Lizenz der Vollversion.";

            // ProgressBar.Value throws outside Minimum..Maximum, so the count is clamped to 0..50
            // first: 63 becomes 50, and -2 becomes 0.
            var anzahl = Math.Min(Math.Max(anzahlVorgaenge, 0), MaxAnzahlVorgaenge);
            // Maximum is set before Value, so the clamped value is in range even if the constant
            // is larger than the bar's default maximum.
            progressVorgaenge.Maximum = MaxAnzahlVorgaenge;
            progressVorgaenge.Value = anzahl;
            // This uses the unclamped count. With 20 it shows "20 von 50" and "noch 30"; with 63
            // it shows the limit message and the count of 63.
            lblVorgaenge.Text = anzahlVorgaenge >= MaxAnzahlVorgaenge
                ? $"Die Höchstzahl von {MaxAnzahlVorgaenge} Vorgängen ist erreicht ({anzahlVorgaenge} Vorgänge angelegt)."
                : $"Bisher angelegt: {anzahlVorgaenge} von {MaxAnzahlVorgaenge} Vorgängen, es sind noch {MaxAnzahlVorgaenge - anzahlVorgaenge} möglich.";
        }
    }
}
