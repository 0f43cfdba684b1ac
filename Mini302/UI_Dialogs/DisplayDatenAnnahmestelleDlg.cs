/*
 * Shows one data acceptance office and the cost bearers connected to it. The constructor loads the
 * office by IK number and kassenart and copies its IK number, kassenart, postal address and email
 * into display fields. It then binds the connected cost bearers to bsKt, filtered by the same
 * kassenart and sorted by IK number.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt eine Datenannahmestelle aus den Kostenträgerdateien und die Kostenträger, die an sie angeschlossen sind.
    /// </summary>
    public partial class DisplayDatenAnnahmestelleDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public DisplayDatenAnnahmestelleDlg(int ikNummer, string kassenart)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Datenannahmestelle anzeigen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.mail__arrow).GetHicon());
            CancelButton = pbClose;

            var annahmestelle = KostentraegerWorker.LoadFromIk(ikNummer, kassenart);
            dfIkNummer.Text = annahmestelle.IkNummer.ToString();
            dfKassenart.Text = annahmestelle.Kassenart;
            dfAnschrift.Text = annahmestelle.PostAnschrift;
            dfEmail.Text = annahmestelle.EmailAnnahme;
            // A null or empty kassenart keeps every connected cost bearer; otherwise only exact,
            // case-sensitive matches stay. ToList makes the binding source hold a fixed list
            // rather than a query.
            bsKt.DataSource = KostentraegerWorker.GetAngeschlosseneKostentraeger(ikNummer)
                .Where(k => string.IsNullOrEmpty(kassenart) || k.Kassenart == kassenart)
                .OrderBy(k => k.IkNummer).ToList();
        }
    }
}
