/*
 * Edit panel for the eKV access data: user name, password, service URI and whether the login
 * depends on the client (Mandant), all read from and written to GespeicherteEinstellungen. The
 * constructor builds the toolbar and controls, loads the stored values and only then wires the
 * event handlers. Saving happens only through the Synonym00 toolbar button, which writes the
 * fields back, flushes the ini cache and closes the panel; every other toolbar click goes to the
 * base class.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.Worker;
using Pin.Tools;

#endregion

namespace Pin.Mini302.UI_Setup
{
    /// <summary>
    /// User-Control für die Einstellungen der egk-Konfiguration
    /// </summary>
    public partial class EkvZugangEdit : PinPanelChildV2
    {
        #region Constructors

        /// <summary>
        /// Konstruktor für die Egk-Konfiguration
        /// </summary>
        public EkvZugangEdit()
            : this(0)
        { }

        /// <summary>
        /// Konstruktor für die Egk-Konfiguration
        /// </summary>
        /// <param name="menueId">Menu-ID</param>
        public EkvZugangEdit(int menueId)
            : base(menueId)
        {
            // Standardbuttons des PanelFrames ausblenden
            CreateStandardButtons = false;
            ShowToolBar = true;
            ShowTitle = true;
            TitleText = "Einstellungen für eKV-Zugang";
            MaskeIcon = Icons.script_gear;

            SetToolStripButtons();
            // InitializeComponent must run before LoadData, because LoadData writes into the
            // controls it creates.
            InitializeComponent();
            this.LoadData();

            // Handlers are attached after LoadData, so setting cbUseForAll.Checked during the
            // initial load does not run CbUseForAllOnCheckedChanged.
            cbUseForAll.CheckedChanged += CbUseForAllOnCheckedChanged;
            cbShowPwd.CheckStateChanged += CbShowPwdOnCheckStateChanged;
            pbTestConnect.Click += (s, e) => this.TestVerbdindung();
        }

        private void LoadData()
        {
            cbUseForAll.Visible = ProductOptions.MultiMandant;
            // The checkbox shows the inverse of the stored flag: checked means one login for all
            // clients, so EgekoLoginMandantAbhaengig is false.
            cbUseForAll.Checked = !GespeicherteEinstellungen.EgekoLoginMandantAbhaengig;

            dfEgekoPass.EditValue = GespeicherteEinstellungen.EgekoPwd;
            dfEgekoUsr.EditValue = GespeicherteEinstellungen.EgekoUser;
            dfEgekoUri.EditValue = GespeicherteEinstellungen.EgekoXmlServiceUri;
        }

        private void TestVerbdindung()
        {
            if (MessageBox.Show("Diese Funktion versucht, eine Verbindung zum egeko-Server mit Test-Zugangsdaten aufzubauen. \n" +
                                "Die Funktion überprüft die generelle Erreichbarkeit des eKV-Service über Ihre Netzwerkverbindung, nicht die Gültigkeit Ihrer Zugangsdaten.",
                                 Application.ProductName,
                                 MessageBoxButtons.OKCancel,
                                 MessageBoxIcon.Warning ) == DialogResult.Cancel)
            {
                // Cancel ends the test without connecting.
                return;
            }
                                
            // Only success gets a message here; when TestConnect returns false, this method shows
            // nothing.
            if (EkvWorker.TestConnect())
            {
                MessageBox.Show("eKV-Verbindung erfolgreich",
                                 Application.ProductName,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
            }
        }

        private void CbShowPwdOnCheckStateChanged(object sender, EventArgs e)
        {
            // Checked reveals the password, so the masking flag is set to the inverse.
            dfEgekoPass.Properties.UseSystemPasswordChar = !cbShowPwd.Checked;
        }

        private void SaveData()
        {
            GespeicherteEinstellungen.EgekoLoginMandantAbhaengig = !cbUseForAll.Checked;
            // Values come from Text rather than EditValue, so the stored settings hold strings.
            GespeicherteEinstellungen.EgekoPwd = dfEgekoPass.Text;
            GespeicherteEinstellungen.EgekoUser = dfEgekoUsr.Text;
            GespeicherteEinstellungen.EgekoXmlServiceUri = dfEgekoUri.Text;
        }

        /// <summary>
        /// Eine enplatte Kopie der Einstellungen speichern
        /// </summary>
        private void CbUseForAllOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            if (cbUseForAll.Checked)
            {
                // When switching to shared access, the current field values are stored first.
                SaveData();
            }

            // The handler is detached because LoadData assigns cbUseForAll.Checked and would
            // otherwise call this method again.
            this.cbUseForAll.CheckedChanged -= this.CbUseForAllOnCheckedChanged;
            GespeicherteEinstellungen.EgekoLoginMandantAbhaengig = !cbUseForAll.Checked;
            // Reloads the fields, so they show whatever the settings return under the new flag.
            LoadData();
            this.cbUseForAll.CheckedChanged += this.CbUseForAllOnCheckedChanged;
        }


        /// <summary>
        /// ToolstripButtons anlegen
        /// </summary>
        private void SetToolStripButtons()
        {
            AddStandardToolbarButton(PinMaskeButtons.Abbrechen);
            AddStandardToolbarButton(PinMaskeButtons.Synonym00);
        }

        /// <summary>
        ///     Zugang-Editor soll geschlossen werden
        /// </summary>
        /// <param name="e"></param>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
         
            if (e.ClickedItem.Name == PinMaskeButtons.Synonym00.ToString())
            {
                var t = this.ActiveControl as DevExpress.XtraEditors.TextEdit;
                // DoValidate commits a pending edit in the focused field, so SaveData reads the
                // latest text.
                t?.DoValidate();
                SaveData();
                // SaveData only changes settings values; SaveCache writes them out before the
                // panel closes.
                TordaLia.Ini.SaveCache();
                Dirty = false;
                this.Close();
                return;
            }

            base.PanelToolStripClicked(e);
        }

        #endregion
    }
}
