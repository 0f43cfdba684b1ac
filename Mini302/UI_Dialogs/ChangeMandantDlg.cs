/*
 * Lists the Mandanten that have no DlDat, sorted by EigeneIk, with the current Mandant
 * preselected. Ok or a double-click on a row stores the focused row's MandantId in
 * GlobaleEinstellungen.CurrentMandantId and closes the dialog with OK; Cancel leaves the setting
 * unchanged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Wechselt den aktuellen Mandanten: mit Ok wird der markierte Mandant zum aktuellen Mandanten.
    /// </summary>
    public partial class ChangeMandantDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public ChangeMandantDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Mandant wechseln" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.building_add).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            pbOk.Click += (sender, args) => MandantWechseln();
            gvMandant.DoubleClick += (sender, args) => MandantWechseln();

            LoadData();
        }

        private void LoadData()
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // The list is only displayed, so entities are loaded without tracking and change
                // detection is switched off.
                var mandanten = con.Mandanten.AsNoTracking().Where(m => m.DlDat == null).OrderBy(m => m.EigeneIk).ToList();
                bsMandant.DataSource = mandanten;
                // FindIndex gives -1 when the current Mandant is not in the list, for example
                // because it has a DlDat; Math.Max turns that into 0 so the first row is focused.
                bsMandant.Position = Math.Max(0, mandanten.FindIndex(m => m.MandantId == GlobaleEinstellungen.CurrentMandantId));
            }
        }

        private void MandantWechseln()
        {
            // With an empty list there is no current row, so Ok does nothing and the dialog stays
            // open.
            if (!(bsMandant.Current is Mandant mandant)) return;

            GlobaleEinstellungen.CurrentMandantId = mandant.MandantId;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
