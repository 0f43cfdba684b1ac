/*
 * Edits the settings for sending the electronic billing: the delivery route, the mail server and
 * what is printed or sent right after billing. The constructor loads the stored values from
 * GespeicherteEinstellungen into the controls and only then wires the events, so the route choice
 * and the PIN-server checkbox enable or lock the mail fields through SperreMailFelder. Saving
 * copies every control back to GespeicherteEinstellungen and writes the cache with
 * TordaLia.Ini.SaveCache. The mail test saves in the same way, sends a mail to the sender address
 * and records the outcome in MailServerTestSuccess. A later save that changes a connection value
 * clears that flag again.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Tools;

#endregion

namespace Pin.Mini302.UI_Setup
{
    /// <summary>
    /// Einstellungen für den Versand der elektronischen Abrechnung: Versandweg, Mailserver und was nach dem Abrechnen geschieht
    /// </summary>
    public partial class AbrechnungsVersandEinstellungenEdit : PinPanelChildV2
    {
        #region Constructors

        public AbrechnungsVersandEinstellungenEdit()
            : this(0)
        { }

        public AbrechnungsVersandEinstellungenEdit(int menueId)
            : base(menueId)
        {
            CreateStandardButtons = false;
            ShowToolBar = true;
            ShowTitle = true;
            TitleText = "Einstellungen für den Abrechnungsversand";
            MaskeIcon = Icons.mail__arrow;

            AddStandardToolbarButton(PinMaskeButtons.Cancel);
            AddStandardToolbarButton(PinMaskeButtons.Save);
            InitializeComponent();
            // Runs before the handlers below are attached, so filling the controls does not fire
            // SperreMailFelder for each change; LoadData calls it once at its end instead.
            LoadData();

            rgVersandziel.EditValueChanged += (s, e) => SperreMailFelder();
            cbPinServer.CheckedChanged += (s, e) => SperreMailFelder();
            pbTest.Click += (s, e) => TesteMailServer();
        }

        #endregion

        private void LoadData()
        {
            // Uses the enum value minus one as the item index, so this relies on the radio items
            // being ordered by VersandZiel value starting at 1. Removing an item shifts the index
            // of every item after it.
            if (!ProductOptions.Dakota) rgVersandziel.Properties.Items.RemoveAt((int)VersandZiel.KasseDakota - 1);
            rgVersandziel.EditValue = GespeicherteEinstellungen.AbrechnungsVersandziel;
            dfServer.Text = GespeicherteEinstellungen.MailServerName;
            dfPort.Value = GespeicherteEinstellungen.MailServerPort;
            cbSsl.Checked = GespeicherteEinstellungen.MailServerUseSsl;
            dfAbsender.Text = GespeicherteEinstellungen.MailOwnAdress;
            dfUser.Text = GespeicherteEinstellungen.MailUser;
            dfPass.Text = GespeicherteEinstellungen.MailPasswd;
            cbPinServer.Checked = GespeicherteEinstellungen.MailServerUsePinServer;
            lbTest.Text = GespeicherteEinstellungen.MailServerTestSuccess ? "Verbindung erfolgreich getestet" : "Verbindung noch nicht getestet";
            cbSofortVersenden.Checked = GespeicherteEinstellungen.RechnungSofortVersenden;
            cbSofortDrucken.Checked = GespeicherteEinstellungen.RechnungSofortDrucken;
            cbRezepteDrucken.Checked = GespeicherteEinstellungen.RezepteSofortDrucken;
            SperreMailFelder();
        }

        private void SperreMailFelder()
        {
            // Equals compares boxed values, so only an int EditValue equal to AsBremenMail counts
            // as the mail route; null or a value of another type locks the fields.
            var mail = Equals(rgVersandziel.EditValue, (int)VersandZiel.AsBremenMail);
            cbPinServer.Enabled = pbTest.Enabled = mail;
            // The server, port, SSL and login fields are editable only for the mail route without
            // the PIN server. The sender address stays editable in both cases, because the test
            // mail is sent to it.
            dfServer.Enabled = dfPort.Enabled = cbSsl.Enabled = dfUser.Enabled = dfPass.Enabled = mail && !cbPinServer.Checked;
            dfAbsender.Enabled = mail;
        }

        private void SaveData()
        {
            // The focused text editor is validated first so that a value still being typed is
            // taken over before the fields are read.
            var t = ActiveControl as DevExpress.XtraEditors.TextEdit;
            t?.DoValidate();
            // Must be computed before the assignments below, because afterwards every comparison
            // would be equal. The sender address and the post-billing options are not part of it,
            // so changing them keeps the stored test result.
            var mailGeaendert = GespeicherteEinstellungen.MailServerName != dfServer.Text.Trim() || GespeicherteEinstellungen.MailServerPort != (int)dfPort.Value ||
                                GespeicherteEinstellungen.MailServerUseSsl != cbSsl.Checked || GespeicherteEinstellungen.MailUser != dfUser.Text.Trim() ||
                                GespeicherteEinstellungen.MailPasswd != dfPass.Text || GespeicherteEinstellungen.MailServerUsePinServer != cbPinServer.Checked;

            // An EditValue that is not an int, such as null when nothing is selected, is stored as
            // KeinVersand.
            GespeicherteEinstellungen.AbrechnungsVersandziel = rgVersandziel.EditValue is int ziel ? ziel : (int)VersandZiel.KeinVersand;
            GespeicherteEinstellungen.MailServerName = dfServer.Text.Trim();
            GespeicherteEinstellungen.MailServerPort = (int)dfPort.Value;
            GespeicherteEinstellungen.MailServerUseSsl = cbSsl.Checked;
            GespeicherteEinstellungen.MailOwnAdress = dfAbsender.Text.Trim();
            GespeicherteEinstellungen.MailUser = dfUser.Text.Trim();
            GespeicherteEinstellungen.MailPasswd = dfPass.Text;
            GespeicherteEinstellungen.MailServerUsePinServer = cbPinServer.Checked;
            // The previous test result survives a save only if no connection value changed.
            if (mailGeaendert) GespeicherteEinstellungen.MailServerTestSuccess = false;
            GespeicherteEinstellungen.RechnungSofortVersenden = cbSofortVersenden.Checked;
            GespeicherteEinstellungen.RechnungSofortDrucken = cbSofortDrucken.Checked;
            GespeicherteEinstellungen.RezepteSofortDrucken = cbRezepteDrucken.Checked;
        }

        /// <summary>
        /// Speichert die Einstellungen und schickt eine Testmail an die Absenderadresse
        /// </summary>
        private void TesteMailServer()
        {
            if (string.IsNullOrWhiteSpace(dfAbsender.Text))
            {
                MessageBox.Show("Für den Test muss eine Absenderadresse angegeben werden; die Testmail wird an diese Adresse geschickt.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The recipient below is read back from GespeicherteEinstellungen, so saving first
            // makes the test use the values on screen. These values stay set, and are cached at
            // the end of this method, even if the user then leaves with Cancel.
            SaveData();
            bool erfolg;
            // The wait cursor is reset in finally, so it also returns after an exception.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                erfolg = new MailSender().SendMailWithSavedSettings(GespeicherteEinstellungen.MailOwnAdress, "Testmail von " + Application.ProductName,
                    "Diese Mail wurde beim Test der Mail-Einstellungen für den Abrechnungsversand verschickt.", new string[0]);
            }
            catch (Exception ex)
            {
                // Any exception from sending is logged as a warning and treated as a failed test
                // rather than shown as an error.
                TordaLia.Logger.Warn("Test des Mailservers: " + ex.Message, ex);
                erfolg = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // Set after SaveData, so a successful test overrides the reset SaveData may have made
            // for changed connection values.
            GespeicherteEinstellungen.MailServerTestSuccess = erfolg;
            TordaLia.Ini.SaveCache();
            lbTest.Text = erfolg ? "Verbindung erfolgreich getestet" : "Test fehlgeschlagen";
            MessageBox.Show(erfolg ? "Die Testmail wurde versendet." : "Die Testmail konnte nicht versendet werden. Prüfen Sie die Einstellungen.",
                Application.ProductName, MessageBoxButtons.OK, erfolg ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            // Only Save is handled here; Cancel and every other toolbar item go to the base class.
            if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
            {
                SaveData();
                TordaLia.Ini.SaveCache();
                // Cleared before Close so the panel is no longer marked as having unsaved changes
                // when it closes.
                Dirty = false;
                Close();
                return;
            }

            base.PanelToolStripClicked(e);
        }
    }
}
