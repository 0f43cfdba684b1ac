/*
 * Base class for record edit panels. Each instance owns its own Mini302Context, created in the
 * constructor together with the record id and disposed with the panel. On first activation it adds
 * the standard toolbar buttons, loads or initializes the record through overridable steps, and
 * then calls MaskeLoaded. Toolbar clicks run saving (MaskeBeforeSave, then RecordSave) or deleting
 * (confirmation, MaskeBeforeDelete, then RecordDelete), and the panel closes when either succeeds.
 * Read-only and deleted records block both actions. Subclasses return their record from
 * GetAuditObject so that the base can decide new and deleted state and apply the deletion flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Tools;

namespace Pin.Mini302.UI_Forms
{
    /// <summary>
    /// Basis der Bearbeitungsmasken: ein Datensatz wird mit einem eigenen Mini302Context geladen (oder neu angelegt),
    /// über die Toolleiste gespeichert, gelöscht oder verworfen.
    /// Ablauf: RecordLoad bzw. RecordInitialize → MaskeLoaded; Speichern: MaskeBeforeSave → RecordSave;
    /// Löschen: MaskeDeleteText → MaskeBeforeDelete → RecordDelete.
    /// </summary>
    public class BaseMaske : PinMaskeV2
    {
        /// <summary>
        /// Shared with subclasses: every load, change and save of the panel goes through this
        /// context. It is null after Dispose and when the parameterless constructor was used.
        /// </summary>
        protected Mini302Context _con;

        /// <summary>
        /// Above 0 means an existing record to load; 0 or less means a new record is initialized.
        /// </summary>
        private readonly int _recordId;
        private bool _recordIsReadOnly;
        private string _maskeTitel;
        /// <summary>
        /// Stays -1 until the first MaskeLoaded counts the toolbar items. Later calls trim the
        /// toolbar back to that count.
        /// </summary>
        private int _standardKnoepfe = -1;

        /// <summary>
        /// Leaves _con null, a case that Close and Dispose both check for.
        /// </summary>
        public BaseMaske()
        {
        }

        public BaseMaske(int recordId, int menueId) : base(menueId)
        {
            _recordId = recordId;
            _con = new Mini302Context(false);
            ShowTitle = true;
            ShowToolBar = true;
        }

        /// <summary>
        /// Datensatz darf nur angesehen werden (Speichern und Löschen gesperrt).
        /// </summary>
        public bool RecordIsReadOnly
        {
            get { return _recordIsReadOnly; }
            // Button state is re-evaluated as soon as the flag is set.
            set
            {
                _recordIsReadOnly = value;
                SetButtonsEnabled();
            }
        }

        public override void OnFirstActivatePanel()
        {
            base.OnFirstActivatePanel();

            AddStandardToolbarButton(PinMaskeButtons.SaveClose);
            AddStandardToolbarButton(PinMaskeButtons.Delete);
            AddStandardToolbarButton(PinMaskeButtons.Cancel);
            AddStandardToolbarButton(PinMaskeButtons.Trennstrich);

            // RecordLoad or RecordInitialize runs only after the standard buttons exist, so
            // SetButtonsEnabled in MaskeLoaded can find them.
            if (_recordId > 0)
            {
                RecordLoad(_recordId);
            }
            else
            {
                RecordInitialize();
            }
            // Runs after either branch, so subclasses bind the loaded record or the new one in the
            // same place.
            MaskeLoaded();
        }

        #region Überschreibbare Schritte

        protected virtual void RecordLoad(int id)
        {
        }

        protected virtual void RecordInitialize()
        {
        }

        /// <summary>
        /// Nach dem Laden: Titel mit dem Datensatztext, gelöschte Datensätze kennzeichnen.
        /// </summary>
        protected virtual void MaskeLoaded()
        {
            // Wird der Datensatz neu geladen ("Neu übertragen"), legt die Maske ihre eigenen Knöpfe wieder an: die bisherigen entfernen
            if (_standardKnoepfe < 0) _standardKnoepfe = PanelToolStrip.Items.Count;
            while (PanelToolStrip.Items.Count > _standardKnoepfe) PanelToolStrip.Items.RemoveAt(_standardKnoepfe);
            // The bare title is kept on the first call, so repeated calls do not stack record
            // texts. For example, "Artikel" becomes "Artikel - Neuer Artikel", and a later call
            // rebuilds it from "Artikel" again.
            if (_maskeTitel == null)
            {
                _maskeTitel = MaskeTitel;
            }
            // Without an audit object the record never counts as deleted.
            RecordIsDeleted = GetAuditObject()?.IsDeleted ?? false;
            MaskeTitel = _maskeTitel + " - " + RecordText();
            SortDockedElements();   // der Titel kam nach vorn und läge in einer schon angeordneten Maske unter der Leiste über den Feldern
            // Runs after RecordIsDeleted is set, so a deleted record opens with Save and Delete
            // disabled.
            SetButtonsEnabled();
        }

        protected virtual bool MaskeBeforeSave()
        {
            return true;
        }

        protected virtual void RecordSave()
        {
            // Validation failures thrown by SaveChanges are caught and shown by Speichern.
            _con.SaveChanges();
        }

        protected virtual bool MaskeBeforeDelete()
        {
            return true;
        }

        protected virtual void RecordDelete()
        {
            // The delete is a soft delete: the record gets MarkDeleted and stays in the database.
            // Without an audit object, SaveChanges writes only the other pending changes.
            var audit = GetAuditObject();
            if (audit != null)
            {
                audit.MarkDeleted = true;
            }
            _con.SaveChanges();
        }

        /// <summary>
        /// Without an audit object only id 0 counts as new; otherwise the Added state of the entity
        /// decides.
        /// </summary>
        protected virtual bool RecordIsNew()
        {
            var audit = GetAuditObject();
            if (audit == null)
            {
                return _recordId == 0;
            }
            return _con.Entry(audit).State == EntityState.Added;
        }

        protected virtual RecordAudit GetAuditObject()
        {
            return null;
        }

        protected virtual string RecordText()
        {
            return RecordIsNew() ? "(Neuanlage)" : string.Empty;
        }

        protected virtual string MaskeDeleteText()
        {
            return "Soll der Datensatz gelöscht werden?";
        }

        /// <summary>
        /// Zusatzinformationen zum Datensatz für die Fehlersuche (werden bei Fehlern protokolliert).
        /// </summary>
        protected virtual string GetSupportInfo()
        {
            return string.Empty;
        }

        #endregion

        #region Toolleiste

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            // Buttons are recognized by their Name, which for standard buttons is the enum member
            // name.
            if (e.ClickedItem.Name == PinMaskeButtons.SaveClose.ToString())
            {
                if (Speichern())
                {
                    // Dirty is cleared before Close, so Close does not report changes that were
                    // just saved.
                    Dirty = false;
                    Close();
                }
                return;
            }
            if (e.ClickedItem.Name == PinMaskeButtons.Delete.ToString())
            {
                Loeschen();
                return;
            }
            // "TBINSERT" is the name that AddTextBausteinToolbutton gives its button.
            if (e.ClickedItem.Name == "TBINSERT")
            {
                InsertTextbaustein();
                return;
            }
            // Every other button is handled by the base panel.
            base.PanelToolStripClicked(e);
        }

        protected ToolStripButton AddTextBausteinToolbutton()
        {
            var button = new ToolStripButton("Textbaustein einfügen", Icons.font_add, null, "TBINSERT");
            button.ToolTipText = "Textbaustein in das aktuelle Feld einfügen";
            PanelToolStrip.Items.Add(button);
            return button;
        }

        protected void InsertTextbaustein()
        {
            TextbausteinHelper.InsertTextbaustein(this);
        }

        private void SetButtonsEnabled()
        {
            foreach (var name in new[] { PinMaskeButtons.SaveClose.ToString(), PinMaskeButtons.Delete.ToString() })
            {
                // Only buttons that exist are touched, and they are only ever disabled here.
                if (PanelToolStrip.Items.ContainsKey(name) && (_recordIsReadOnly || RecordIsDeleted))
                {
                    PanelToolStrip.Items[name].Enabled = false;
                }
            }
        }

        #endregion

        private bool Speichern()
        {
            // Returns false without a message, so the panel stays open.
            if (_recordIsReadOnly || RecordIsDeleted)
            {
                return false;
            }
            // Runs the validation of the child controls before the subclass checks.
            ValidateChildren();
            if (!MaskeBeforeSave())
            {
                return false;
            }
            // Both catch paths return false and keep the panel open. Validation errors are listed
            // for the user; any other exception is logged together with the title and
            // GetSupportInfo.
            try
            {
                RecordSave();
                return true;
            }
            catch (DbEntityValidationException ex)
            {
                ShowErrors(ex.EntityValidationErrors.ToList());
            }
            catch (Exception ex)
            {
                Worker.ErrorWorker.ShowAndLogError("Der Datensatz konnte nicht gespeichert werden.", ex.Message, "",
                    $"Speichern fehlgeschlagen: {MaskeTitel}\r\n{GetSupportInfo()}", ex);
            }
            return false;
        }

        private void Loeschen()
        {
            if (_recordIsReadOnly || RecordIsDeleted)
            {
                return;
            }
            // Any answer other than Yes cancels the deletion.
            if (MessageBox.Show(MaskeDeleteText(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!MaskeBeforeDelete())
            {
                return;
            }
            RecordDelete();
            // Dirty is cleared so closing after the deletion does not ask about unsaved changes.
            Dirty = false;
            Close();
        }

        /// <summary>
        /// Schließen: geänderte, noch nicht gespeicherte Daten gelten als Änderung (Rückfrage im PinPanelChildV2).
        /// </summary>
        public override bool Close()
        {
            // If the panel is not already dirty and not read-only, change detection decides. Only
            // Modified or Deleted entries count; Added entries, such as a freshly initialized
            // record, do not. DetectChanges runs first so that property changes on the tracked
            // entities appear in the entry states.
            if (_con != null && !Dirty && !_recordIsReadOnly)
            {
                _con.ChangeTracker.DetectChanges();
                Dirty = _con.ChangeTracker.Entries().Any(e => e.State == EntityState.Modified || e.State == EntityState.Deleted);
            }
            return base.Close();
        }

        /// <summary>
        /// Zeigt die Fehler der Validierung an; gespeichert wird nicht.
        /// </summary>
        protected void ShowErrors(List<DbEntityValidationResult> results)
        {
            var builder = new StringBuilder();
            builder.AppendLine("Der Datensatz kann nicht gespeichert werden:");
            builder.AppendLine();
            // Null results are skipped, and the errors of all results are listed in one message.
            foreach (var error in results.Where(r => r != null).SelectMany(r => r.ValidationErrors))
            {
                builder.AppendLine("-  " + error.ErrorMessage);
            }
            MessageBox.Show(builder.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Zeigt Warnungen an und fragt, ob trotzdem gespeichert werden soll (Yes/No).
        /// </summary>
        protected DialogResult ShowWarnings(DbEntityValidationResult warnings, string kopfText, string fussText)
        {
            var builder = new StringBuilder();
            builder.AppendLine(kopfText);
            builder.AppendLine();
            foreach (var warning in warnings.ValidationErrors)
            {
                builder.AppendLine("-  " + warning.ErrorMessage);
            }
            if (!string.IsNullOrWhiteSpace(fussText))
            {
                builder.AppendLine();
                builder.AppendLine(fussText);
            }
            builder.AppendLine();
            builder.AppendLine("Wollen Sie trotzdem speichern?");
            // The caller gets the user's Yes or No and decides itself whether to continue.
            return MessageBox.Show(builder.ToString(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        protected override void Dispose(bool disposing)
        {
            // Setting the context to null makes a later Close skip change detection.
            if (disposing && _con != null)
            {
                _con.Dispose();
                _con = null;
            }
            base.Dispose(disposing);
        }
    }
}
