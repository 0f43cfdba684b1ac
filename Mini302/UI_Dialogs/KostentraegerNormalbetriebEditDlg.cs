/*
 * Lists the cost bearers released to normal operation for the current client's own IK, and lets
 * the user add or remove them. The client IK is read once in the constructor and passed to both
 * loading and adding. Freischalten checks the entered IK, hands it to KostentraegerWorker and
 * reloads on success. Entfernen asks for confirmation, removes the selected row and reloads.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt die Kostenträger, die für den aktuellen Mandanten im Normalbetrieb (Echtdaten) abgerechnet werden,
    /// und schaltet Kostenträger frei oder nimmt sie wieder heraus.
    /// </summary>
    public partial class KostentraegerNormalbetriebEditDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Fixed for the dialog's lifetime, so a client change while it is open is not picked up.
        /// </summary>
        private readonly int _ikMandant;

        public KostentraegerNormalbetriebEditDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Kostenträger im Normalbetrieb" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.table_go).GetHicon());
            CancelButton = pbClose;

            _ikMandant = MandantWorker.GetCurrentMandant().EigeneIk;
            pbAdd.Click += (sender, args) => Freischalten();
            pbRemove.Click += (sender, args) => Entfernen();
            pbClose.Click += (sender, args) => Close();
            LoadData();
        }

        private void LoadData()
        {
            // Each load uses its own context, which is disposed when the block ends.
            using (var con = new Mini302Context(false))
            {
                bsNormalbetrieb.DataSource = KostentraegerNormalBetriebView.GetNormalBetriebView(con, _ikMandant);
            }
        }

        private void Freischalten()
        {
            // Both checks must pass: "12345678" parses but has 8 characters and is rejected, while
            // "123456789" passes. A text with a letter fails TryParse.
            if (!int.TryParse(dfIk.Text.Trim(), out var ik) || dfIk.Text.Trim().Length != 9)
            {
                MessageBox.Show(@"Bitte geben Sie eine neunstellige IK-Nummer ein.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var info = KostentraegerWorker.AddToNormalbetrieb(ik, _ikMandant);
            // The worker's message is shown either way; only the icon depends on Success.
            MessageBox.Show(info.Message, Application.ProductName, MessageBoxButtons.OK, info.Success ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
            // On failure the entered IK stays in the field for correction, and the grid is not
            // reloaded.
            if (!info.Success) return;
            dfIk.Text = "";
            LoadData();
        }

        private void Entfernen()
        {
            // Without a selected row the click does nothing and shows no message.
            if (!(bsNormalbetrieb.Current is KostentraegerNormalBetriebView knb)) return;
            if (MessageBox.Show($"Soll der Kostenträger {knb.IkNummer} ({knb.Bezeichnung}) wieder im Testbetrieb abgerechnet werden?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // Only an explicit Yes gets here; the grid is reloaded afterwards so the removed row
            // disappears.
            KostentraegerWorker.RemoveFromNormalbetrieb(knb);
            LoadData();
        }
    }
}
