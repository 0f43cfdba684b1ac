/*
 * Edits the address a cost estimate is sent to by changing a KvAdresse in place, with its fields
 * bound to the form. There are three ways to fill it: automatic initialisation from the Kasse's IK
 * number via KostentraegerWorker, a cost bearer picked in ChooseKtAdresseDlg, or manual entry.
 * Each action updates the entity, refreshes the bindings and resets which fields can be edited. OK
 * validates manual entries and sets OverrideIkNummer. Any other close writes the values captured
 * at construction back into the tracked entity. The dialog itself never calls SaveChanges.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Legt fest, an welche Adresse der Kostenvoranschlag eines Rezepts geschickt wird: automatisch aus den Kostenträgern,
    /// ein ausgewählter Kostenträger oder eine manuell erfasste Adresse (auf Wunsch für alle Rezepte der Kasse).
    /// </summary>
    public partial class KvAdresseEditDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        private readonly Mini302Context _con;
        private readonly KvAdresse _kvAdresse;
        private readonly DbPropertyValues _originalWerte;
        private readonly int _ikKasse;

        public KvAdresseEditDlg(Mini302Context con, KvAdresse kvAdresse)
        {
            InitializeComponent();
            _con = con;
            _kvAdresse = kvAdresse;
            // Falls back to 0 when the prescription chain is missing, so every worker call then
            // receives IK 0.
            _ikKasse = kvAdresse.Rezept?.Rezept?.IkKasse ?? 0;

            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Adresse für den Kostenvoranschlag" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.vcard).GetHicon());
            CancelButton = pbCancel;

            // Values are captured only for an entity the context tracks; a detached entity gets no
            // snapshot, so cancelling cannot undo its changes.
            if (_con.Entry(_kvAdresse).State != EntityState.Detached)
            {
                _originalWerte = _con.Entry(_kvAdresse).CurrentValues.Clone();
            }
            bsKvAdresse.DataSource = _kvAdresse;
            // A null OverrideIkNummer compares as false, so the box starts unchecked.
            cbFuerKasse.Checked = _kvAdresse.OverrideIkNummer > 0;

            cbManuell.CheckedChanged += (sender, args) => ManuellGeaendert();
            pbKtWaehlen.Click += (sender, args) => KostentraegerWaehlen();
            pbAutomatisch.Click += (sender, args) => Automatisch();
            pbOk.Click += (sender, args) => Uebernehmen();
            Closed += KvAdresseEditDlg_Closed;
            SperreFelder();
        }

        private void SperreFelder()
        {
            // The four address fields are writable only while ManuellErfasst is set.
            dfAdresse.Properties.ReadOnly = dfStrasse.Properties.ReadOnly = dfPlz.Properties.ReadOnly = dfOrt.Properties.ReadOnly = !_kvAdresse.ManuellErfasst;
        }

        private void ManuellGeaendert()
        {
            _kvAdresse.ManuellErfasst = cbManuell.Checked;
            // Unchecking re-initialises the address from the cost bearers and overwrites anything
            // typed by hand.
            if (!cbManuell.Checked) KostentraegerWorker.InitKvAdresse(_ikKasse, _kvAdresse);
            else _kvAdresse.Herkunft = "Manuell erfasst";
            // The entity was changed in code rather than through the controls, so the bindings
            // must re-read it.
            bsKvAdresse.ResetBindings(false);
            SperreFelder();
        }

        private void KostentraegerWaehlen()
        {
            var kt = KostentraegerWorker.LoadFromIk(_ikKasse);
            using (var dlg = new ChooseKtAdresseDlg(_ikKasse, kt?.Kassenart ?? "", false))
            {
                // A cancelled dialog or a SelectedIk of 0 leaves the address untouched and skips
                // the refresh.
                if (dlg.ShowDialog() != DialogResult.OK || dlg.SelectedIk == 0) return;
                _kvAdresse.ManuellErfasst = false;
                _kvAdresse.ReferenzIkNummer = dlg.SelectedIk;
                KostentraegerWorker.InitKvAdresse(_ikKasse, _kvAdresse);
            }
            bsKvAdresse.ResetBindings(false);
            SperreFelder();
        }

        private void Automatisch()
        {
            _kvAdresse.ManuellErfasst = false;
            // Both references are cleared so that an earlier choice no longer feeds into
            // InitKvAdresse.
            _kvAdresse.ReferenzIkNummer = null;
            _kvAdresse.ReferenzRezeptId = null;
            KostentraegerWorker.InitKvAdresse(_ikKasse, _kvAdresse);
            bsKvAdresse.ResetBindings(false);
            SperreFelder();
        }

        private void Uebernehmen()
        {
            // Pushes pending edits into the entity so that the check below sees what the user
            // typed.
            bsKvAdresse.EndEdit();
            if (_kvAdresse.ManuellErfasst && (string.IsNullOrWhiteSpace(_kvAdresse.Adresse) || string.IsNullOrWhiteSpace(_kvAdresse.Ort)))
            {
                MessageBox.Show(@"Bei einer manuell erfassten Adresse müssen mindestens Anschrift und Ort angegeben werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // When the box is checked without a prescription, 0 is stored; on reopening, 0 > 0 is
            // false, so the box appears unchecked.
            _kvAdresse.OverrideIkNummer = cbFuerKasse.Checked ? _ikKasse : (int?)null;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void KvAdresseEditDlg_Closed(object sender, EventArgs e)
        {
            // Restores the values after Cancel, Escape or closing through the window frame; the
            // snapshot exists only for tracked entities.
            if (DialogResult != DialogResult.OK && _originalWerte != null)
            {
                _con.Entry(_kvAdresse).CurrentValues.SetValues(_originalWerte);
            }
        }
    }
}
