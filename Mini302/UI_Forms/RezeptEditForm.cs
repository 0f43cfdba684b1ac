/*
 * Edits one prescription, held as a Kopf with its RezeptDaten, insured Person and positions, by
 * overriding the BaseMaske record hooks: RecordInitialize or RecordLoad, then MaskeLoaded,
 * MaskeBeforeSave and RecordSave, and MaskeBeforeDelete and RecordDelete. The entity graph lives
 * in the shared context _con. The binding sources bsKopf, bsRezept, bsKunde and bsAdresse tie
 * header, prescription, customer and address fields to it, while bsKt feeds the payer lookup. Each
 * position gets its own tab and RezeptPosEdit, followed by tabs for adding a position, documents,
 * the eKV and its messages, and optionally VDEK data. Toolbar buttons and the Ctrl+A and Ctrl+K
 * hotkeys all pass through PanelToolStripClicked. Saving validates, may link or store the customer
 * in the customer master, and for billed prescriptions can recreate and resend the invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Kartenleser;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;
using static Pin.Tools.TordaLia;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Forms
{
    public class RezeptEditForm : BaseMaske
    {
        /// <summary>
        /// Set only by the fourth constructor; when true, MaskeLoaded selects the eKV status tab
        /// after CreateTabs has built it.
        /// </summary>
        private readonly bool _showEkv;
        /// <summary>
        /// KV address row for this prescription. RecordLoad loads it when one exists; otherwise
        /// KvAdresseUeberschreiben creates it on first use and adds it to _con, so it is saved with
        /// the record.
        /// </summary>
        private KvAdresse _kvAdresse;

        /// <summary>
        /// Tag values that identify the fixed tabs. Position tabs instead carry their Int32 index
        /// in Positionen as Tag, which is how tabControl_SelectedPageChanging and InsertArtikel
        /// tell the two kinds apart. TabpageEkv is also the name of the eKV toolbar button.
        /// </summary>
        private const String Tabpageplus = "PLUS";
        private const String Tabpagedok = "DOK";
        private const String TabpageEkv = "EKV";
        private const String TabpageMailEkv = "MAILEKV";
        private const String TabpageVdek = "VDEK";

        /// <summary>
        /// Tab icons. The order in which CreateTabs adds images fixes the ImageIndex values used
        /// elsewhere: 0 for positions with a quantity, 1 for zero-quantity positions, 2 documents,
        /// 3 add, 4 eKV status, 5 eKV messages.
        /// </summary>
        private ImageList _imageList;
        /// <summary>
        /// Prescription being edited. It starts as an empty Kopf and is replaced either by the copy
        /// passed to the third constructor or by the entity found in RecordLoad.
        /// </summary>
        private Kopf _rezept = new Kopf();
        /// <summary>
        /// One editor per position tab, kept so that a change of ZuzahlungsBefreit can reset the
        /// bindings of all of them.
        /// </summary>
        private List<RezeptPosEdit> _rezptPosEdits = new List<RezeptPosEdit>();
        private DokumentGridEdit _dokumentGridEdit;
        /// <summary>
        /// Becomes true after the first payer popup has loaded the complete payer list, so later
        /// popups keep that list instead of querying again.
        /// </summary>
        private bool _ktDataSourceInitialized;
        /// <summary>
        /// Customer for a new record; a value above zero is applied by RecordInitialize through
        /// InsertKunde.
        /// </summary>
        private Int32 _initKundeId;
        private PrintButton _printButton;
        /// <summary>
        /// Captured in MaskeBeforeSave, before the save runs, so that RecordSave can still decide
        /// whether to offer resending the invoice of a billed prescription.
        /// </summary>
        private bool _recordWasChanged;
        /// <summary>
        /// Both eKV pages are always created in CreateTabs, but they are added to the tab control
        /// only when the eKV product option is on.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage _ekvPage;
        private DevExpress.XtraTab.XtraTabPage _ekvMailPage;
        /// <summary>
        /// True once LoadEkvTab has placed the eKV and message editors; EkvEditOnEkvDeleted resets
        /// it so that the next visit rebuilds them.
        /// </summary>
        private bool _ekvControlCreated;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Opens a new or existing prescription by id; the base receives the record id and the menu
        /// id.
        /// </summary>
        public RezeptEditForm(int recordId, Int32 menueId) : base(recordId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Rezept";
            MaskeIcon = Icons.rezept;
            Disposed += OnDisposed;
            
        }

        /// <summary>
        /// Like the first constructor, but also remembers a customer id that RecordInitialize
        /// assigns to the new prescription.
        /// </summary>
        public RezeptEditForm(int recordId, Int32 kundeId, Int32 menueId) : base(recordId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Rezept";
            MaskeIcon = Icons.rezept;
            _initKundeId = kundeId;
            Disposed += OnDisposed;
        }

        /// <summary>
        /// Opens the form on a prepared copy of another prescription. RecordInitialize skips the
        /// default initialization only when rezeptKopie itself has Initialized set.
        /// </summary>
        public RezeptEditForm(int recordId, Kopf rezeptKopie, Int32 menueId) : base(recordId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Rezept";
            MaskeIcon = Icons.rezept;
            Disposed += OnDisposed;
            _rezept.Initialized = true;
            _rezept = rezeptKopie;
        }

        /// <summary>
        /// Variant that can open directly on the eKV status tab; _showEkv is assigned before
        /// InitializeComponent runs.
        /// </summary>
        public RezeptEditForm(int recordId, Int32 menueId, bool showEkv) : base(recordId, menueId)
        {
            _showEkv = showEkv;
            InitializeComponent();
            MaskeTitel = "Rezept";
            MaskeIcon = Icons.rezept;
        }

        /// <summary>
        /// Prepares a new record. The prescription is default-initialized unless it is already
        /// marked initialized, as a prepared copy can be. It is then added to _con so that it is
        /// inserted on save.
        /// </summary>
        protected override void RecordInitialize()
        {
            if (!_rezept.Initialized)
            {
                KopfWorker.InitializeRezept(_rezept, 3, GespeicherteEinstellungen.MwstStandardId);    
            }
            _con.Koepfe.Add(_rezept);
            // Assigns the customer passed to the second constructor. InsertKunde also copies that
            // customer's payer into the prescription.
            if (_initKundeId > 0) InsertKunde(_initKundeId);
        }

        /// <summary>
        /// Loads an existing prescription through _con, so edits are tracked, together with its KV
        /// address if one exists.
        /// </summary>
        protected override void RecordLoad(int id)
        {
            _rezept = _con.Koepfe.Find(id);
            // When no row matches, _kvAdresse stays null and is created on demand by
            // KvAdresseUeberschreiben.
            if (_con.KvAdressen.Any(k => k.RezeptId == _rezept.KopfId))
                _kvAdresse = _con.KvAdressen.First(k => k.RezeptId == _rezept.KopfId);
        }

        /// <summary>
        /// Runs after the record is loaded or initialized. It binds the data, builds toolbar and
        /// tabs, wires the events, applies the locks and then shows eKV, copy and import
        /// information.
        /// </summary>
        protected override void MaskeLoaded()
        {
            base.MaskeLoaded();
            bsKopf.DataSource = _rezept;
            bsRezept.DataSource = _rezept.Rezept;
            bsKunde.DataSource = _rezept.Person;
            bsAdresse.DataSource = _rezept.Person.Hausadresse;
            // Only payers with the prescription's current IK number are loaded here, without
            // tracking. dfSelectKt_QueryPopUp replaces this with the full list when the popup
            // first opens.
            bsKt.DataSource = _con.Kostentraeger.AsNoTracking().Where(k => k.IkNummer == _rezept.Rezept.IkKasse).ToList();
            pbZoom.Image = Icons.magnifier;
            pbZoom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            pbZoom.Text = string.Empty;
            pbZoom.Click += PbZoomOnClick;

            // Tabs must exist before the steps below, because _ekvPage, _ekvMailPage and
            // _dokumentGridEdit are created in CreateTabs and are used afterwards.
            CreateToolButtons();
            CreateTabs();
            dfSelectKt.QueryPopUp += dfSelectKt_QueryPopUp;
            selectIcd10.ButtonClick += SelectIcd10;
            
            // The prescription data and the header both raise PropertyChanged into the same
            // handler, which reacts to IkKasse and ZuzahlungsBefreit.
            _rezept.Rezept.PropertyChanged += Rezept_PropertyChanged;
            _rezept.PropertyChanged += Rezept_PropertyChanged;

            UiFormatter.SanitizeDateFieldsForSql(Controls);

            // The billing lock comes first, then the settings-based locks. When the insurance lock
            // is off, LockKundeArtikelFelder enables the insurance number and status fields.
            LockRechnungsFelderKopf();
            LockKundeArtikelFelder();
            // Reads the first eKV row for this prescription without tracking; the status text and
            // message counts come from it.
            var ekv = _con.Ekvs.AsNoTracking().FirstOrDefault(e => e.RezeptId == _rezept.KopfId);
            if (ekv != null)
            {
                dfEkvStatus.Text = ekv.EgekoStatusText;
                // The button in the message field switches to the messages tab. That switch still
                // passes through the tab changing handler.
                dfEkvMail.ButtonClick += (sender, args) => { tabControl.SelectedTabPage = _ekvMailPage; };
                var countnachrichten = _con.EkvMails.Count(m => m.EgekoNummer == ekv.EgekoNummer);
                var countNeu = _con.EkvMails.Count(m => m.EgekoNummer == ekv.EgekoNummer && m.LeseDatum==null);
                // Shows the total and the unread message count. For example, 5 messages of which 2
                // have no LeseDatum give "5/2 neu".
                dfEkvMail.Text = $"{countnachrichten}/{countNeu} neu";
            }
            else
            {
                // Without an eKV, the status and message labels and fields are hidden entirely.
                lbEkvStatus.Visible = false;
                lbEkvMail.Visible = false;
                dfEkvStatus.Visible = false;
                dfEkvMail.Visible = false;
            }

            // Selecting the eKV page goes through tabControl_SelectedPageChanging, which loads the
            // eKV editors or refuses the switch.
            if (_showEkv) tabControl.SelectedTabPage = _ekvPage;

            // A copied prescription reminds the user to check the data, especially the
            // prescription date.
            if (_rezept.IsCopy)
            {
                MessageBox.Show("Das Rezept wurde als Kopie des Rezepts " + _rezept.CopiedFromExtKopfNo + " erstellt. Bitte prüfen Sie die Daten und vor allem das Rezeptdatum auf Richtigkleit.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Wenn Rezept aus einem Import erstellt wurde, sollen die Importdateien hier als "Dokumente" verfügbar sein
            if (_rezept.GetImportFiles().Count > 0)
            {
                // Each import file becomes an entry in the document grid, with the description the
                // prescription supplies for it.
                foreach (String file in _rezept.GetImportFiles())
                {
                    _dokumentGridEdit.AddDokument(_rezept.GetImportFileDescription(file), file, false);
                }
            }

            // Info über eKV-Import anzeigen
            if (_rezept.IsEkvImport)
            {
                // The heading for unreadable fields is added only when EkvImportMeldungen is not
                // empty; the messages themselves follow in either case.
                MessageBox.Show(
                    "Das Rezept wurde aus dem eKV mit der Nummer " + _rezept.EkvImportEgekoNo + " importiert. Bitte prüfen Sie die Daten auf Richtigkeit.\n\n" + (string.IsNullOrEmpty(_rezept.EkvImportMeldungen) ? "" : "Folgende Daten konnten nicht gelesen werden:\n\n") + _rezept.EkvImportMeldungen,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Handler for the ICD-10 ellipsis button. It takes the chosen code and fills an empty
        /// diagnosis text directly; if the text differs, it asks before overwriting. Cancel or no
        /// selection leaves everything unchanged.
        /// </summary>
        private void SelectIcd10(object sender, ButtonPressedEventArgs e)
        {
            using (Icd10SelectDlg dlg = new Icd10SelectDlg())
            {
                if (dlg.ShowDialog() == DialogResult.Cancel) return;
                if (dlg.Icd10 == null) return;
                _rezept.Icd10 = dlg.Icd10.Icd10;
                if (String.IsNullOrWhiteSpace(_rezept.Diagnose))
                {
                    _rezept.Diagnose = dlg.Icd10.Diagnose;
                }
                else
                {
                    // The comparison ignores case, so a diagnosis that differs only in case does
                    // not trigger the question.
                    if (!_rezept.Diagnose.Equals(dlg.Icd10.Diagnose, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if(MessageBox.Show($"Soll die zum Schlüssel {dlg.Icd10.Icd10} passende Diagnose (\"{dlg.Icd10.Diagnose}\") im Diagnose-Feld eingesetzt werden?",
                            Application.ProductName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _rezept.Diagnose = dlg.Icd10.Diagnose;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a larger editor on the whole prescription; the dialog result is not evaluated.
        /// </summary>
        private void PbZoomOnClick(object sender, EventArgs eventArgs)
        {
            using(KvGrundEditDlg dlg= new KvGrundEditDlg(_rezept))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// On a billed prescription the payer can no longer be changed. The co-payment exemption
        /// stays editable only when the setting that allows changes to billed prescriptions is on.
        /// Unbilled prescriptions are left untouched.
        /// </summary>
        private void LockRechnungsFelderKopf()
        {
            if (!_rezept.Rezept.AbrechnungsDatum.HasValue) return;

            dfSelectKt.Enabled = false; // Rezept muss neu angelegt werden
            cbZZBefreit.Enabled = GespeicherteEinstellungen.AbgerechneteRezepteAendern;
        }

        /// <summary>
        /// Applies the settings-based locks. Controls bound to bsKunde and bsAdresse are locked,
        /// and either the payer is disabled or the insurance number and status fields are enabled.
        /// </summary>
        private void LockKundeArtikelFelder()
        {
            if (GespeicherteEinstellungen.LockRezeptKundeArtikelEingabe)
            {
                ControlLocker.LockControlsByBindingSource(_panel, bsKunde);
                ControlLocker.LockControlsByBindingSource(_panel, bsAdresse);
            }

            if (GespeicherteEinstellungen.LockVersicherungEingabe)
            {
                dfSelectKt.Enabled = false; // Rezept muss neu angelegt werden
            }
            else
            {
                dfVersNummer.Enabled = true;
                dfVersStatus.Enabled = true;
            }
        }

        /// <summary>
        /// A prescription without a database key counts as new; RecordSave, CreateEkv and
        /// RecordText rely on this.
        /// </summary>
        protected override Boolean RecordIsNew()
        {
            return _rezept.KopfId == 0;
        }

        /// <summary>
        /// Guards deletion and returns false to abort it. Unsaved or billed prescriptions are
        /// refused, an eKV in processing can be cancelled first, and automatically created customer
        /// data is removed when this is the customer's only prescription.
        /// </summary>
        protected override Boolean MaskeBeforeDelete()
        {
            if (_rezept.KopfId == 0)
            {
                MessageBox.Show("Das Rezept kann nicht gelöscht werden, weil es noch nicht gespeichert wurde.\r\nUm die Bearbeitung abzubrechen, schließen Sie einfach die Maske.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (_rezept.Rezept.AbrechnungsDatum != null)
            {
                MessageBox.Show("Das Rezept wurde bereits abgerechnet. Es kann erst gelöscht werden, nachdem Sie die Rechnung gelöscht haben.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // A separate context reads and updates the eKV, so its change is saved on its own,
            // apart from the edited record in _con.
            using (var workCon = new Mini302Context(false))
            {
                var ekv = workCon.Ekvs.FirstOrDefault(e => e.RezeptId == _rezept.KopfId && e.DlDat == null);
                if (ekv != null && ekv.BeiEgekoInBearbeitung)
                {
                    var antwort = MessageBox.Show("Für dieses Rezept ist aktuell ein eKV bei egeko in Bearbeitung. Sie sollten diesen stornieren, bevor Sie das Rezept löschen.\n\nWollen Sie den eKV jetzt stornieren?",
                                                     Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (antwort == DialogResult.Cancel) return false;
                    // Answering No skips both the cancellation and the personal-data cleanup
                    // further down.
                    if (antwort == DialogResult.No) return base.MaskeBeforeDelete();

                    // Marks the eKV for cancellation, clears its error flag and saves, all before
                    // dispatch starts, so the pending action is stored when VersandStarten runs.
                    ekv.NaechsteAktion = Pin.EKV.EgekoKvOps.STORNO;
                    ekv.HatFehler = false;
                    workCon.SaveChanges();
                    var result = new EkvWorker().VersandStarten();
                    // When dispatch fails, the user can still go on; only No aborts the delete.
                    if (result != EkvWorkerResult.Success && MessageBox.Show("Der eKV konnte nicht storniert werden.\nWollen Sie das Rezept trotzdem löschen?",
                                                                             Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
                }
            }

            // Versuchen, persönliche Daten zu löschen
            if (_rezept.PersonId.GetValueOrDefault() > 0 && _rezept.Person.Automatisch)
            {
                // Counts all operations for the person and those of type Abrechnung. For example,
                // 3 operations including 2 invoices leave 1, this prescription, so the personal
                // data is removed.
                var anzV = KopfWorker.AnzahlVorgaengeFuerPerson(_rezept.PersonId.GetValueOrDefault());
                var anzA = KopfWorker.AnzahlVorgaengeFuerPerson(_rezept.PersonId.GetValueOrDefault(), KopfTyp.Abrechnung);
                if ((anzV - anzA) <= 1) // Wenn dies das einzige Rezept für die Person ist --> Löschung möglich
                {

                    PersonWorker.RemovePersonalData(_rezept.Person);

                }
            }
            // Every path that has not returned false ends in the base check.
            return base.MaskeBeforeDelete();
        }

        /// <summary>
        /// Documents linked as KOPF with this KopfId are deleted after the base delete.
        /// </summary>
        protected override void RecordDelete()
        {
            base.RecordDelete();
            DokumentWorker.DeleteDoks(_rezept.KopfId, "KOPF");
        }

        /// <summary>
        /// Pre-save checks in this order: confirm changes to a billed prescription, drop empty
        /// positions, block on validation errors, let the user decide on warnings, then handle the
        /// customer master. Returning false cancels the save.
        /// </summary>
        protected override bool MaskeBeforeSave()
        {
            // Taken before the later steps can modify entities, so it reflects the user's own
            // edits; RecordSave reuses it.
            _recordWasChanged = _con.ChangeTracker.Entries().Any(e => e.State == EntityState.Modified);
            if (_rezept.Rezept.AbrechnungsDatum != null &&
                _recordWasChanged &&
                MessageBox.Show("Das Rezept wurde bereits abgerechnet. Wollen Sie die Änderungen wirklich speichern?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;

            // Scheinpositionen löschen, die von der Speicherung ausgenommen werden sollen
            KopfWorker.RemoveEmptyPositions(_rezept);

            // Hard errors block saving without asking.
            var valid = KopfValidator.Validate(_con, _rezept); // Schwere Fehler prüfen
            if (!valid.IsValid)
            {
                ShowErrors(new List<DbEntityValidationResult> {valid});
                return false;
            }

            var warn = KopfValidator.RezeptWarnings(_con, _rezept,
                                 GespeicherteEinstellungen.CheckVersichertenStatus,
                                 ProductOptions.PznEingabe); // Warnungen prüfen
            
            // Warnings block saving only when the user answers No, and they are skipped when the
            // setting hides them.
            if (!warn.IsValid & !GespeicherteEinstellungen.KeineRezeptWarnungZeigen)
            {
                if (ShowWarnings(warn, "Das Rezept kann zwar gespeichert, aber aus folgenden Gründen nicht abgerechnet werden:", 
                    "Sie können das Rezept jetzt speichern, müssen es aber vor der Abrechnung nochmal bearbeiten.") == DialogResult.No) return false;
            }


            if (ProductOptions.KundenStamm)
            {
                // Only prescriptions without an assigned person go through the duplicate check
                // against the customer master.
                if (_rezept.PersonId.GetValueOrDefault() == 0) // Keine Person zugeordnet --> Kundenstamm prüfen
                {
                    StringBuilder message = new StringBuilder();
                    var similarPersons = PersonWorker.GetSimilarPersons(_rezept.Person);
                    if (similarPersons.Any())
                    {
                        message.Clear();
                        message.AppendLine("Folgende Kunden aus dem Kundenstamm sind dem eingegebenen Kunden in Bezug auf Name, Versichertennummer und/oder Geburtsdatum ähnlich:");
                        // One line per similar customer, with customer number and insurance
                        // information.
                        foreach (var p in similarPersons) message.AppendLine($"Kd.Nr. {p.ExtPersonNo}, {p.VersichertenInfo}");
                        message.AppendLine("Wollen Sie den Kunden aus diesem Rezept einem dieser Kunden zuordnen?");
                        if (MessageBox.Show(message.ToString(), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            using (var selectCustomerDlg = new AssignCustomerToRezeptDlg(similarPersons))
                            {
                                selectCustomerDlg.ShowDialog();
                                if (selectCustomerDlg.DialogResult == DialogResult.OK)
                                {
                                    Logger.Info($"Beim Speichern wurde der eingegeben Kunde {_rezept.Person} durch den vorhandenen Kunden mit der ID {selectCustomerDlg.SelectedPersonId} ersetzt.");
                                    // Setting PersonId links the prescription to the chosen
                                    // existing customer instead of the entered one.
                                    _rezept.PersonId = selectCustomerDlg.SelectedPersonId;
                                }
                            }
                        }
                    }

                    // Wenn noch keine Person zugeordnet wurde --> History speichern?
                    if (_rezept.PersonId.GetValueOrDefault() == 0)
                    {
                        // A still unassigned customer is stored in the master either always, per
                        // setting, or after the user confirms.
                        var SaveToKundenstamm = GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern;

                        if (!SaveToKundenstamm)
                        {
                            message.Clear();
                            message.AppendFormat("Soll der Kunde {0} im Kundenstamm gespeichert werden?", _rezept.Person);
                            SaveToKundenstamm = (MessageBox.Show(message.ToString(), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                        }
                        if (SaveToKundenstamm)
                        {
                            // Marking the person as not automatic makes it a regular master
                            // customer; MaskeBeforeDelete only removes personal data of automatic
                            // persons.
                            _rezept.Person.Automatisch = false;
                            // The customer takes over the prescription's payer, which InsertKunde
                            // reads back later when this customer is chosen.
                            _rezept.Person.IkKasse = _rezept.Rezept.IkKasse;
                            PersonWorker.RefreshAnschrift(_rezept.Person.Hausadresse, true);
                            PersonWorker.PrepareForSave(_con, _rezept.Person, GespeicherteEinstellungen.KundenMandantAbhaengig);
                        }

                    }
                }
            }


            return base.MaskeBeforeSave();
        }

        /// <summary>
        /// Saves the record first, then the documents. It then may show the new number and, for a
        /// changed billed prescription, may offer to resend the invoice.
        /// </summary>
        protected override void RecordSave()
        {
            bool isNew = RecordIsNew(); // Flag, weil nachher immer false.

            // KopfWorker prepares the entity before the base save writes _con.
            KopfWorker.PrepareForSave(_con, _rezept);

            base.RecordSave();
            // Documents are saved with KopfId after the base save, since a new record has KopfId 0
            // until it is stored.
            _dokumentGridEdit.SaveDoks("KOPF", _rezept.KopfId);

            // Neuanlage Rezept: Nummer anzeigen, zusätzlich mit Tausendertrennzeichen formatiert.
            if (isNew && !GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen)
            {
                int extNo;
                String extNoShort = "";
                // When the number parses as an integer it is repeated with group separators. For
                // example, "1234567" becomes "1.234.567" under a German culture; otherwise the
                // extra line stays empty.
                if (Int32.TryParse(_rezept.ExtKopfNo, out extNo)) extNoShort = string.Format("{0:N0}", extNo);
                MessageBox.Show("Das Rezept wurde mit der Nummer " + _rezept.ExtKopfNo + " gespeichert.\nSie sollten diese Nummer auf dem Rezept notieren (z.B. am oberen Rand)\n\n" + extNoShort,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Rezept wurde bereits abgerechnet. Wurde es verändert? --> Rechnung neu erstellen/versenden?
            if (_rezept.Rezept.AbrechnungsDatum != null && _recordWasChanged)
            {
                // A missing invoice id or invoice record ends this step without a message.
                int rechId = KopfWorker.GetRechnungIdFromRezeptId(_rezept.KopfId);
                if (rechId > 0)
                {
                    Kopf rech = _con.Koepfe.Find(rechId);
                    if (rech != null)
                    {
                        if (MessageBox.Show(
                            $"Das Rezept wurde bereits abgerechnet. " +
                            $"Wollen Sie die Abrechnungsdaten zur Rechnung {rech.ExtKopfNo} vom {rech.Datum:d} neu erstellen und versenden?\n" +
                            $"Die Rechnung wird dann mit einer neuen Übertragungsnummer an die Kasse verschickt.", Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.ResendRechnung(rechId);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Pending document changes set Dirty before the base close runs, so they are treated like
        /// record changes.
        /// </summary>
        public override Boolean Close()
        {
            Dirty |= _dokumentGridEdit.HasChanges;
            return base.Close();
        }

        /// <summary>
        /// Creates a new invoice from the old one, builds its billing data and sends it. A
        /// PelnelixGeneralException at any of these steps is shown and logged; other exceptions
        /// propagate.
        /// </summary>
        private void ResendRechnung(int rechId)
        {
            var worker = new PelnelixWorker();
            try
            {
                // The following steps work on the new invoice id returned here, not on rechId.
                var newRechId = AbrechnungsWorker.RecreateKassenRechnung(rechId);
                worker.CreateAbrechnung(newRechId);
                worker.SendAbrechnung(newRechId);
            }
            catch (PelnelixGeneralException exc)
            {
                ErrorWorker.ShowAndLogError("Die Abrechnung konnte nicht erstellt werden", exc.Message, "Aktualisieren Sie die Kostenträger.", "", exc);
            }
        }


        /// <summary>
        /// Builds the toolbar. It renames SaveClose, adds buttons for card reading, eKV, article,
        /// customer, text module, KV address and printing according to product options, then forces
        /// image-above-text on the buttons and a 7 point font.
        /// </summary>
        private void CreateToolButtons()
        {
            PanelToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            PanelToolStrip.Items["SaveClose"].Text = "Speichern";

            // Trennlinie
            PanelToolStrip.Items.Add(new ToolStripSeparator());

            // Items.Add returns the index of the new item, which is used to set its tooltip in the
            // same statement.
            PanelToolStrip.Items[
                    PanelToolStrip.Items.Add(new ToolStripButton("Vers.-Karte", Icons.vcard, null, "KVLESEN"))].ToolTipText = "Versichertenkarte einlesen";
            // Card reading is disabled while customer and article input is locked.
            if (GespeicherteEinstellungen.LockRezeptKundeArtikelEingabe) PanelToolStrip.Items["KVLESEN"].Enabled = false;

            if (ProductOptions.Ekv)
            {
                PanelToolStrip.Items.Add(new ToolStripSeparator());
                // The button is named TabpageEkv, which PanelToolStripClicked maps to CreateEkv.
                PanelToolStrip.Items[
                        PanelToolStrip.Items.Add(new ToolStripButton("eKV erst.", Icons.mail__arrow, null, TabpageEkv)
                        )].ToolTipText = "Neuen eKV erstellen";
            }

            if (ProductOptions.ArtikelStamm || ProductOptions.KundenStamm)
            {
                PanelToolStrip.Items.Add(new ToolStripSeparator());
                if (ProductOptions.ArtikelStamm)
                {
                    PanelToolStrip.Items[PanelToolStrip.Items.Add(new ToolStripButton("Artikel", Icons.package_add, null, "ARTIKEL"))].ToolTipText =
                        "Artikel für aktuelle Position aus Artikelstamm auswählen";
                    // The shortcut shown in the tooltip is handled in ProcessCmdKey.
                    PanelToolStrip.AddShortCutTooltip("ARTIKEL", "Strg+A");
                }
                if (ProductOptions.KundenStamm)
                {
                    PanelToolStrip.Items[PanelToolStrip.Items.Add(new ToolStripButton("Kunden", Icons.user_add, null, "KUNDE"))].ToolTipText =
                        "Kunden für dieses Rezept aus Kundenstamm auswählen";
                    PanelToolStrip.AddShortCutTooltip("KUNDE", "Strg+K");
                }
            }

            PanelToolStrip.Items.Add(new ToolStripSeparator());

            // The text module button is created by the base and only relabelled here.
            var textbausteinButton = AddTextBausteinToolbutton();
            textbausteinButton.Text = "Textbaustein";
            textbausteinButton.ToolTipText = "Textbaustein einfügen";


            PanelToolStrip.Items[
                    PanelToolStrip.Items.Add(new ToolStripButton("KV Adr.", Icons.printer_go, null, "KVADR"))
                    ].ToolTipText = "Adresse für Papier-Kostenvoranschlag einstellen.";

            PanelToolStrip.Items.Add(new ToolStripSeparator());

            _printButton = new PrintButton();
            _printButton.TextImageRelation = TextImageRelation.ImageAboveText;
            _printButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            PanelToolStrip.Items.Add(_printButton);
            _printButton.SetPrintFunctions(PrintWorker.DruckVorgang.Rezept);
            // A print request passes the context, the prescription and the form chosen on the
            // button.
            _printButton.PrintClick += (s, e) => PrintWorker.PrintOrShowVorgang(_con, _rezept, e.Formular);


            // Alle Buttons mit Bild über dem Text anzeigen
            foreach (object o in PanelToolStrip.Items)
            {
                // The type check skips separators and any item that is not a ToolStripButton.
                if (o is ToolStripButton)
                {
                    ((ToolStripButton) o).DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    ((ToolStripButton) o).TextImageRelation = TextImageRelation.ImageAboveText;
                }
            }
            // Keeps the font family of the strip and sets its size to 7 points.
            PanelToolStrip.Font = new Font(PanelToolStrip.Font.FontFamily, 7);
        }

        /// <summary>
        /// Maps Ctrl+A and Ctrl+K to the ARTIKEL and KUNDE buttons, but only if those buttons
        /// exist, which depends on product options. The key is passed on to the base afterwards as
        /// well.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            String hotKey = String.Empty;
            switch (keyData)
            {
                case Keys.Control | Keys.A:
                    hotKey = "ARTIKEL";
                    break;
                case Keys.Control | Keys.K:
                    hotKey = "KUNDE";
                    break;
            }

            if (!String.IsNullOrEmpty(hotKey) && PanelToolStrip.Items.ContainsKey(hotKey))
            {
                // ReSharper disable once PossibleNullReferenceException
                // ReSharper disable once AssignNullToNotNullAttribute
                PanelToolStripClicked(new ToolStripItemClickedEventArgs(PanelToolStrip.Items[hotKey])); // Wenn's nicht klappt, werden wir's eben nicht erfahren.
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Validates the focused editor first, so that a pending edit reaches its binding before
        /// the action runs. It then dispatches by item name; unknown names go to the base handler.
        /// </summary>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            var textedit = ActiveControl as DevExpress.XtraEditors.TextEdit;
            if (textedit != null) {
                textedit.DoValidate(); //Soll Änderungsevent auslösen
            } else {
                var usercontrol = ActiveControl as UserControl;
                if (usercontrol != null)
                    usercontrol.Validate(); //Soll Änderungsevent auslösen
            }

            if (e.ClickedItem.Name == "KVLESEN") KvKarteEinlesen();
            else if (e.ClickedItem.Name == TabpageEkv) CreateEkv();     
            else if (e.ClickedItem.Name == "TBINSERT") this.InsertTextbaustein();
            else if (e.ClickedItem.Name == "ARTIKEL") InsertArtikel();
            else if (e.ClickedItem.Name == "KUNDE") InsertKunde(0);
            else if (e.ClickedItem.Name == "KVADR") KvAdresseUeberschreiben();
            else base.PanelToolStripClicked(e);
        }

  

        /// <summary>
        /// Requires a payer. The KV address is created on first use and added to _con, is
        /// initialised from the payer on every call before the dialog opens, and marks the form
        /// dirty only when the dialog is confirmed.
        /// </summary>
        private void KvAdresseUeberschreiben()
        {
            if(_rezept.Rezept.IkKasse == 0)
            {
                MessageBox.Show("Die KV-Adresse kann erst festgelegt werden, wenn eine Krankenkasse für das Rezept angegeben wurde.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (_kvAdresse == null)
            {
                _kvAdresse = new KvAdresse() {Rezept = _rezept};
                _con.KvAdressen.Add(_kvAdresse);
            }
            KostentraegerWorker.InitKvAdresse(_rezept.Rezept.IkKasse, _kvAdresse);
            using (KvAdresseEditDlg dlgAdresse = new KvAdresseEditDlg(_con, _kvAdresse))
            {
                if (dlgAdresse.ShowDialog() == DialogResult.OK) Dirty = true;
            }
        }

        /// <summary>
        /// Assigns a customer by id, or through a selection dialog when personId is 0, and refuses
        /// for billed prescriptions. A cancelled dialog leaves personId at 0, so nothing changes.
        /// </summary>
        private void InsertKunde(Int32 personId)
        {
            if (_rezept.Rezept.AbrechnungsDatum != null)
            {
                MessageBox.Show("Der Versicherte kann nicht mehr geändert werden, weil das Rezept bereits berechnet wurde.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (personId == 0) // Dialog starten
            {
                using (KundeSelectDlg kundeSelect = new KundeSelectDlg())
                {
                    if (kundeSelect.ShowDialog() == DialogResult.OK) personId = kundeSelect.PersonId;
                }
            }
            if (personId > 0)
            {
                _rezept.PersonId = personId;
                // The person is loaded through _con so it is tracked with the prescription, and
                // the customer and address bindings are repointed to it.
                _rezept.Person = _con.Personen.Find(personId);
                bsKunde.DataSource = _rezept.Person;
                bsAdresse.DataSource = _rezept.Person .Hausadresse;
                
                // Wenn Kasse beim Person schon angegeben ist -->übernehmen (und optional mit prüfen)
                if(_rezept.Person.IkKasse > 0)
                {
                    // Loads the full payer list if it is not yet loaded, so the lookup holds the
                    // payer set on the next line.
                    dfSelectKt_QueryPopUp(null, new CancelEventArgs()); // Popup-Initialisierung zurücksetzen
                    _rezept.Rezept.IkKasse = _rezept.Person.IkKasse;
                }

                // The group caption shows the assigned customer in bold.
                gcVersicherter.Text = $"Versicherter ({_rezept.Person})";
                gcVersicherter.AppearanceCaption.Font = new Font(gcVersicherter.AppearanceCaption.Font, FontStyle.Bold);

            }
        }

        /// <summary>
        /// Applies a selected article to the position of the current tab. This works only on
        /// position tabs, whose Tag is the Int32 index, and only before billing.
        /// </summary>
        private void InsertArtikel()
        {
            if (_rezept.Rezept.AbrechnungsDatum != null)
            {
                MessageBox.Show("Dem Rezept können keine Artikel mehr hinzugefügt werden, weil es bereits berechnet wurde.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (tabControl.SelectedTabPage.Tag is Int32)
            {
                // Dialog für Artikelauswahl zeigen
                List<Int32> ids = new List<Int32>();
                using (ArtikelSelectDlg dlg = new ArtikelSelectDlg(false))
                {
                    if (dlg.ShowDialog() == DialogResult.OK) ids = dlg.ArtikelIds;
                }
                if (ids.Count > 0)
                {
                    // Only the first selected id is used, even when several articles were chosen.
                    KopfWorker.SetArtikelToRezeptPos(_rezept, _con.Artikel.Find(ids[0]), (int) tabControl.SelectedTabPage.Tag);
                }
            }


        }

        /// <summary>
        /// Creates an eKV after these checks: the record must be saved, no undeleted eKV may exist,
        /// the demo is limited to five eKVs, and errors, prescription warnings and eKV warnings
        /// must all be clear.
        /// </summary>
        private void CreateEkv()
        {
            if (RecordIsNew())
            {
                MessageBox.Show("Der eKV kann erst erstellt werden, wenn das Rezept bereits gespeichert wurde.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Kann für dieses Rezept überhaupt ein eKV erstellt werden?
            if (_con.Ekvs.Any(e => e.RezeptId == _rezept.KopfId && e.DlDat == null))
            {
                MessageBox.Show("Für dieses Rezept existiert bereits ein eKV. Es kann kein weiterer eKV erstellt werden.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Demo-Version: Nur 5 eKVs erlauben
            if (ProductOptions.ProductType == ProductType.Demo && _con.Ekvs.Count() >= 5)
            {
                MessageBox.Show("Die Demo-Version kann insgesamt maximal fünf elektronische KVs erstellen.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Positionen mit 0-Stück aussortieren
            _rezept.Positionen.Where(p => p.Menge <= 0).ToList().ForEach(p => p.MarkDeleted = true);



            // Unlike saving, warnings block eKV creation here; all three results are shown
            // together. The eKV check also receives the current document list.
            DbEntityValidationResult result = KopfValidator.Validate(_con, _rezept);
            DbEntityValidationResult warn = KopfValidator.RezeptWarnings(_con, _rezept, GespeicherteEinstellungen.CheckVersichertenStatus, ProductOptions.PznEingabe);
            DbEntityValidationResult ekvWarn = KopfValidator.EkvWarnings(_con, _rezept, GespeicherteEinstellungen.EkvAnhaengePruefen, _dokumentGridEdit.GetDokumentListe());
            if (!result.IsValid || !warn.IsValid || !ekvWarn.IsValid)
            {
                MessageBox.Show("Der eKV kann erst erstellt werden, wenn die erforderlichen Daten im Rezept eingegeben wurden.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ShowErrors(new List<DbEntityValidationResult> { result, warn, ekvWarn });
                return;
            }
            KopfWorker.CreateEkvForRezept(_rezept);
            MessageBox.Show("Der eKV wurde erstellt und ist nun bereit zum Versand.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
        }

        /// <summary>
        /// Reads the insurance card. On success, the payer list is narrowed to the card's IK number
        /// before the card data is mapped into the prescription; a null result leaves everything
        /// unchanged.
        /// </summary>
        private void KvKarteEinlesen()
        {
            KartenLeserAssistent k = new KartenLeserAssistent();
            Versicherter kvkDaten = k.KarteLesen();
            if (kvkDaten != null)
            {
                bsKt.DataSource = _con.Kostentraeger.AsNoTracking().Where(k1 => k1.IkNummer == kvkDaten.IkNummerKarte).ToList();
                KopfWorker.MapVersicherterToRezept(_rezept, kvkDaten);
            }
        }

        
        /// <summary>
        /// Builds the tab row in order: one tab per position, the (neu) tab, documents, the eKV
        /// status and message tabs when enabled, and VDEK data when enabled.
        /// </summary>
        private void CreateTabs()
        {
            _imageList = new ImageList();
            _imageList.Images.Add(PinStandardIcons.disk);
            _imageList.Images.Add(PinStandardIcons.cross);
            _imageList.Images.Add(PinStandardIcons.page_white_stack);
            _imageList.Images.Add(Icons.add);
            _imageList.Images.Add(Icons.mail__arrow);
            _imageList.Images.Add(Icons.mail);
            tabControl.Images = _imageList;

            // AddPosTab inserts each tab at its position index, so position tabs always come
            // first.
            foreach (var pos in _rezept.Positionen)
            {
                AddPosTab(pos);
            }

            // Posliste
            var tabpage = new DevExpress.XtraTab.XtraTabPage
            {
                Text = "(neu)",
                Tag = Tabpageplus,
                ImageIndex = 3,
                Tooltip = "neue Rezeptposition hinzufügen",
                Enabled = !_rezept.Rezept.AbrechnungsDatum.HasValue
            };
            // The (neu) tab is disabled for billed prescriptions. It is never shown as selected,
            // because the changing handler adds a position and cancels the switch.
            tabControl.TabPages.Add(tabpage);
            // Subscribed only after the initial tabs are in place.
            tabControl.SelectedPageChanging += tabControl_SelectedPageChanging;


            // Dokumente
            var tabDoks = new DevExpress.XtraTab.XtraTabPage
            {
                Text = "Dokumente",
                Tag = Tabpagedok,
                Tooltip = "Dokumente, Dateien und Scans zu diesem Rezept",
                ImageIndex = 2
            };
            _dokumentGridEdit = new DokumentGridEdit();
            _dokumentGridEdit.Parent = tabDoks;
            _dokumentGridEdit.Dock = DockStyle.Fill;
            // Existing documents are loaded only for saved records; new ones are stored by
            // RecordSave once the key exists.
            if (_rezept.KopfId > 0) _dokumentGridEdit.LoadDoks("KOPF", _rezept.KopfId);
            // A null PersonId compares as not greater than 0, so the serial letter button appears
            // only when a person is assigned.
            if (_rezept.PersonId > 0) _dokumentGridEdit.AddSerienbriefButton(_rezept.Person); // Seriendruck-Button
            tabControl.TabPages.Add(tabDoks);

            // eKV-Status/Meldungen
            _ekvPage = new DevExpress.XtraTab.XtraTabPage();
            // Both eKV pages exist even without the eKV option, so later comparisons and
            // LoadEkvTab need no null check on them.
            _ekvMailPage = new DevExpress.XtraTab.XtraTabPage();
            if (ProductOptions.Ekv)
            {
                _ekvPage.Text = "eKV-Status";
                _ekvPage.Tag = TabpageEkv;
                _ekvPage.Tooltip = "Informationen zum elektronischen Kostenvoranschlag";
                _ekvPage.ImageIndex = 4;
                tabControl.TabPages.Add(_ekvPage);

                _ekvMailPage.Text = "eKV-Nachrichten";
                _ekvMailPage.Tag = TabpageMailEkv;
                _ekvMailPage.Tooltip = "Nachrichten zum elektronischen Kostenvoranschlag";
                _ekvMailPage.ImageIndex = 5;
                tabControl.TabPages.Add(_ekvMailPage);
            }

            // VDEK-Tab (ggf.)
            if(GespeicherteEinstellungen.VdekZweithaarVerwenden)
            {
                var tabvdek = new DevExpress.XtraTab.XtraTabPage
                {
                    Text = "VDEK-Zusatzinfo Zweithaar",
                    Tag = TabpageVdek,
                    Tooltip = "Daten zur VDEK-Zweithaar-Beratungsanzeige ",
                };
                // The VDEK editor receives the prescription instance directly.
                Control vdekDaten = new VdekDatenEdit(_rezept);
                vdekDaten.Parent = tabvdek;
                vdekDaten.Dock = DockStyle.Fill;
                tabControl.TabPages.Add(tabvdek);
            }
        }

        /// <summary>
        /// Creates the tab and editor for one position, tags the tab with the position index and
        /// inserts it at that index, ahead of the fixed tabs.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage AddPosTab(Position pos)
        {
            var tabpage = new DevExpress.XtraTab.XtraTabPage();
            // Tag holds the index in Positionen; handlers recognise position tabs by their Int32
            // Tag.
            tabpage.Tag = pos.Kopf.Positionen.IndexOf(pos);

            // Positionen mit Menge > 0 sollen bei Anzeige wieder aktiv sein.
            if (pos.Menge > 0 && pos.DlDat != null)
            {
                pos.DlDat = null;
                pos.DlUser = null;
            }

            SetImageAndTextForPosTab(tabpage, pos);

            // Later quantity changes update this tab through pos_PropertyChanged.
            pos.PropertyChanged += pos_PropertyChanged;

            // Formular für Position anzeigen
            RezeptPosEdit rezeptPosEdit = new RezeptPosEdit(pos);
            rezeptPosEdit.Parent = tabpage;
            rezeptPosEdit.Dock = DockStyle.Fill;
            _rezptPosEdits.Add(rezeptPosEdit);
            
            // For example, a third position has index 2 and is inserted before the (neu) tab that
            // followed the first two.
            tabControl.TabPages.Insert(_rezept.Positionen.IndexOf(pos), tabpage);
            return tabpage;
        }


        /// <summary>
        /// Keeps a position's deletion state and its tab in step with its quantity. A quantity of 0
        /// marks it deleted; any other value clears DlUser and DlDat.
        /// </summary>
        private void pos_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Wenn sich die MENGE in einer Rezeptposition ändert: ggf. als geändert markieren oder 
            // Tab aktualisieren
            if (e.PropertyName == "Menge")
            {
                Position p = sender as Position;
                if (p != null)
                {
                    p.MarkDeleted = (p.Menge == 0);
                    if (p.Menge != 0) // Wenn Menge ungleich 0 ist, soll Rezeptposition
                    {
                        // wieder aktiv sein.
                        p.DlUser = null;
                        p.DlDat = null;
                    }

                    int posIndex = p.Kopf.Positionen.IndexOf(p);
                    // The tab is found by comparing its Int32 Tag with the position's current
                    // index.
                    DevExpress.XtraTab.XtraTabPage page = tabControl.TabPages.FirstOrDefault(t => t.Tag is Int32 && ((Int32) t.Tag == posIndex));
                    if (page != null) SetImageAndTextForPosTab(page, p);
                }

            }
        }

        /// <summary>
        /// The tab text is the 1-based position number; for example, index 0 gives "Pos. 1". The
        /// icon switches to the cross image when the quantity is 0.
        /// </summary>
        private void SetImageAndTextForPosTab(DevExpress.XtraTab.XtraTabPage page, Position pos)
        {
            int posIndex = pos.Kopf.Positionen.IndexOf(pos);
            page.Text = "Pos. " + (posIndex + 1);
            page.ImageIndex = (pos.Menge == 0 ? 1 : 0);
        }


        /// <summary>
        /// Intercepts tab switches. Clicking (neu) appends a position and selects its new tab, and
        /// the switch to (neu) itself is always cancelled. The eKV tabs are refused when no
        /// undeleted eKV exists and are otherwise filled on demand.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Wenn Tab (neu) angeklickt wird: neue Datenposition anlegen
            if (e.Page.Tag is String && (String) e.Page.Tag == Tabpageplus)
            {
                
                if (_rezept.Rezept.AbrechnungsDatum == null)
                {
                    var newPos = KopfWorker.AddRezeptPos(_rezept, GespeicherteEinstellungen.MwstStandardId);
                    tabControl.SelectedTabPage= AddPosTab(newPos);
                }
                else MessageBox.Show("Dem Rezept können keine Positionen mehr hinzugefügt werden, weil es bereits berechnet wurde.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                e.Cancel = true;
            }
            if (e.Page == _ekvPage | e.Page == _ekvMailPage)
            {
                // LoadEkvTab runs even after the switch is cancelled, but returns at once when no
                // undeleted eKV exists.
                if (!_con.Ekvs.Any(ekv => ekv.RezeptId == _rezept.KopfId && ekv.DlDat == null))
                {
                    MessageBox.Show("Für dieses Rezept existiert kein eKV.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }

                // eKV-Daten laden
                LoadEkvTab();
            }
        }

        /// <summary>
        /// Attaches the eKV and message editors for the newest undeleted eKV, once per form. More
        /// than one such eKV is logged as an error, and the newest by AnDat is used.
        /// </summary>
        private void LoadEkvTab()
        {
            var ekvList = _con.Ekvs.Where(e => e.DlDat == null && e.RezeptId == _rezept.KopfId).OrderByDescending(e=>e.AnDat).ToList();
            if(ekvList.Count > 1) Logger.Error($"Für das Rezept mir der ID {_rezept.KopfId}, ExtNo {_rezept.ExtKopfNo}, existieren {ekvList.Count} eKVs. Es sollte aber nur ein eKV vorhanden sein.");
            if (ekvList.Count == 0) return;
            // The flag prevents duplicate controls on repeated visits to the eKV tabs.
            if (_ekvPage != null && _ekvControlCreated==false)
            {
                var ekvUC = new RezeptEkvEdit(ekvList[0].EkvId);
                _ekvPage.Controls.Add(ekvUC);
                ekvUC.Dock = DockStyle.Fill;

                var ekvmailUC = new RezeptEkvMailEdit(ekvList[0].EgekoNummer);
                _ekvMailPage.Controls.Add(ekvmailUC);
                ekvmailUC.Dock = DockStyle.Fill;
                // The status editor can switch to the messages tab, and its deletion event removes
                // both editors.
                ekvUC.ShowMail += (sender, args) => { tabControl.SelectedTabPage = _ekvMailPage; };
                ekvUC.EkvDeleted += EkvEditOnEkvDeleted;
                _ekvControlCreated = true;
            }
        }
        /// <summary>
        /// Returns to the first tab and clears both eKV pages, resetting the flag so that a later
        /// visit rebuilds them.
        /// </summary>
        private void EkvEditOnEkvDeleted(object sender, EventArgs eventArgs)
        {
            tabControl.SelectedTabPageIndex = 0;
            _ekvPage.Controls.Clear();
            _ekvMailPage.Controls.Clear();
            _ekvControlCreated = false;
        }

        /// <summary>
        /// On the first popup, replaces the narrowed payer list with all payers, read without
        /// tracking. The popup is always allowed.
        /// </summary>
        private void dfSelectKt_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Beim Click auf den Selectbutton wird die Datasource für die relevanten Kostenträger gesetzt
            if(!_ktDataSourceInitialized)
            {
                bsKt.DataSource = _con.Kostentraeger.AsNoTracking().ToList();
            }
            _ktDataSourceInitialized = true;
            e.Cancel = false;
        }

        /// <summary>
        /// An IkKasse change rechecks article prices for the new payer. A ZuzahlungsBefreit change
        /// recalculates each position's co-payment and resets every position editor so it shows the
        /// recalculated values.
        /// </summary>
        private void Rezept_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "IkKasse")
            {
                KopfWorker.RezeptCheckArtikelPreis(_rezept);
            }

            if (e.PropertyName == "ZuzahlungsBefreit")
            {
                // Zuzahlung bei Positionen neu berechnen
                _rezept.Positionen.ToList().ForEach(p=>p.ZuzahlungBerechnen());
                // Bindings auf Positionen zurücksetzen
                _rezptPosEdits.ForEach(r=>r.ResetBinding());
            }

        }

        /// <summary>
        /// The prescription itself is the audit object.
        /// </summary>
        protected override RecordAudit GetAuditObject()
        {
            return _rezept;
        }

        /// <summary>
        /// Caption text: "(Neuanlage)" for a new record, the number alone for an unbilled one, or
        /// the number plus the invoice number for a billed one.
        /// </summary>
        protected override String RecordText()
        {
            if (RecordIsNew()) return "(Neuanlage)";
            if (_rezept.Rezept.AbrechnungsDatum.HasValue) 
                return $"{_rezept.ExtKopfNo} (bereits abgerechnet, Rechnung {GetRechnungsNummer()})";
            return $"{_rezept.ExtKopfNo}";
        }

        /// <summary>
        /// Looks up the invoice number in a short-lived separate context. Returns an empty string
        /// when no invoice id is found, and null when the id matches no row.
        /// </summary>
        private string GetRechnungsNummer()
        {
            int rechnungId = KopfWorker.GetRechnungIdFromRezeptId(_rezept.KopfId);
            if (rechnungId > 0)
            {
                using (var con = new Mini302Context(false))
                {
                    return con.Koepfe.Where(k => k.KopfId == rechnungId).Select(k => k.ExtKopfNo).FirstOrDefault();
                }
            }
            return string.Empty;
        }

        protected override String MaskeDeleteText()
        {
            return $"Soll das Rezept {_rezept.ExtKopfNo} gelöscht werden?";
        }

        /// <summary>
        /// Support details: the ids and the counts of all positions and of active positions; a
        /// missing person shows as 0.
        /// </summary>
        protected override String GetSupportInfo()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine($"Rezept-ID: {_rezept.KopfId}");
            s.AppendLine($"Person-ID: {_rezept.PersonId.GetValueOrDefault()}");
            s.AppendLine($"Anzahl Positionen gesamt: {_rezept.Positionen.Count}");
            s.AppendLine($"Anzahl Positionen aktiv: {_rezept.AktiveRezeptPositionen.Count}");
            return s.ToString();
        }

        /// <summary>
        /// Disposes the document grid, which CreateTabs creates outside the designer container.
        /// </summary>
        void OnDisposed(object sender, EventArgs eventArgs)
        {
            if(_dokumentGridEdit!=null) _dokumentGridEdit.Dispose(); 
        }

        /// <summary>
        /// Disposes the designer components, then the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It creates the controls, binds them to the binding sources by property
        /// name and places them in _panel. The binding sources are only typed here; MaskeLoaded and
        /// InsertKunde assign the actual objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.bsKopf = new System.Windows.Forms.BindingSource(this.components);
            this.dfSelectKt = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsRezept = new System.Windows.Forms.BindingSource(this.components);
            this.bsKt = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dfVertragsarztNr = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.gcVersicherter = new DevExpress.XtraEditors.GroupControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.bsAdresse = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cbZZBefreit = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.bsKunde = new System.Windows.Forms.BindingSource(this.components);
            this.dfVersStatus = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.dfVersNummer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dfEkvStatus = new DevExpress.XtraEditors.TextEdit();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.lbEkvMail = new DevExpress.XtraEditors.LabelControl();
            this.lbEkvStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.dfEkvMail = new DevExpress.XtraEditors.ButtonEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.dfDiagnoseText = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.pbZoom = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.selectIcd10 = new DevExpress.XtraEditors.ButtonEdit();
            this.icd10ViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVertragsarztNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVersicherter)).BeginInit();
            this.gcVersicherter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZZBefreit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersNummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEkvStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEkvMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfDiagnoseText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectIcd10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icd10ViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.groupControl4);
            this._panel.Controls.Add(this.tabControl);
            this._panel.Controls.Add(this.groupControl2);
            this._panel.Controls.Add(this.gcVersicherter);
            this._panel.Controls.Add(this.textEdit2);
            this._panel.Controls.Add(this.dfVertragsarztNr);
            this._panel.Controls.Add(this.labelControl4);
            this._panel.Controls.Add(this.labelControl3);
            this._panel.Controls.Add(this.dfSelectKt);
            this._panel.Controls.Add(this.dateEdit1);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(582, 754);
            this._panel.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Verordnungsdatum";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(111, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Kasse";
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Datum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(5, 25);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // bsKopf
            // 
            this.bsKopf.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // dfSelectKt
            // 
            this.dfSelectKt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "IkKasse", true));
            this.dfSelectKt.Location = new System.Drawing.Point(111, 25);
            this.dfSelectKt.Name = "dfSelectKt";
            this.dfSelectKt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfSelectKt.Properties.DataSource = this.bsKt;
            this.dfSelectKt.Properties.NullText = "";
            this.dfSelectKt.Properties.NullValuePrompt = "[Keine Kasse ausgewählt]";
            this.dfSelectKt.Properties.NullValuePromptShowForEmptyValue = true;
            this.dfSelectKt.Properties.PopupView = this.searchLookUpEdit1View;
            this.dfSelectKt.Properties.ValueMember = "IkNummer";
            this.dfSelectKt.Size = new System.Drawing.Size(194, 20);
            this.dfSelectKt.TabIndex = 1;
            // 
            // bsRezept
            // 
            this.bsRezept.DataSource = typeof(Pin.Mini302.Datenbank.Daten.RezeptDaten);
            // 
            // bsKt
            // 
            this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colBezeichnung,
            this.colKassenart,
            this.colGueltigAb,
            this.colGueltigBis});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colIkNummer
            // 
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 0;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            // 
            // colKassenart
            // 
            this.colKassenart.FieldName = "Kassenart";
            this.colKassenart.Name = "colKassenart";
            this.colKassenart.Visible = true;
            this.colKassenart.VisibleIndex = 2;
            // 
            // colGueltigAb
            // 
            this.colGueltigAb.FieldName = "GueltigAb";
            this.colGueltigAb.Name = "colGueltigAb";
            this.colGueltigAb.Visible = true;
            this.colGueltigAb.VisibleIndex = 3;
            // 
            // colGueltigBis
            // 
            this.colGueltigBis.FieldName = "GueltigBis";
            this.colGueltigBis.Name = "colGueltigBis";
            this.colGueltigBis.Visible = true;
            this.colGueltigBis.VisibleIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(413, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(87, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Betriebsstätte-Nr.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(328, 5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(79, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Vertragsarzt-Nr.";
            // 
            // dfVertragsarztNr
            // 
            this.dfVertragsarztNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "VertragsArztNummer", true));
            this.dfVertragsarztNr.Location = new System.Drawing.Point(328, 25);
            this.dfVertragsarztNr.Name = "dfVertragsarztNr";
            this.dfVertragsarztNr.Properties.Mask.EditMask = "\\d{0,9}";
            this.dfVertragsarztNr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dfVertragsarztNr.Properties.Mask.ShowPlaceHolders = false;
            this.dfVertragsarztNr.Size = new System.Drawing.Size(79, 20);
            this.dfVertragsarztNr.TabIndex = 2;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "BetriebsStaetteNummer", true));
            this.textEdit2.Location = new System.Drawing.Point(413, 25);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.Mask.EditMask = "\\d{0,9}";
            this.textEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit2.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit2.Size = new System.Drawing.Size(87, 20);
            this.textEdit2.TabIndex = 3;
            // 
            // gcVersicherter
            // 
            this.gcVersicherter.Controls.Add(this.textEdit11);
            this.gcVersicherter.Controls.Add(this.labelControl16);
            this.gcVersicherter.Controls.Add(this.cbZZBefreit);
            this.gcVersicherter.Controls.Add(this.textEdit8);
            this.gcVersicherter.Controls.Add(this.textEdit7);
            this.gcVersicherter.Controls.Add(this.textEdit6);
            this.gcVersicherter.Controls.Add(this.labelControl12);
            this.gcVersicherter.Controls.Add(this.labelControl11);
            this.gcVersicherter.Controls.Add(this.labelControl10);
            this.gcVersicherter.Controls.Add(this.dateEdit2);
            this.gcVersicherter.Controls.Add(this.dfVersStatus);
            this.gcVersicherter.Controls.Add(this.textEdit5);
            this.gcVersicherter.Controls.Add(this.textEdit4);
            this.gcVersicherter.Controls.Add(this.dfVersNummer);
            this.gcVersicherter.Controls.Add(this.labelControl9);
            this.gcVersicherter.Controls.Add(this.labelControl8);
            this.gcVersicherter.Controls.Add(this.labelControl7);
            this.gcVersicherter.Controls.Add(this.labelControl6);
            this.gcVersicherter.Controls.Add(this.labelControl5);
            this.gcVersicherter.Location = new System.Drawing.Point(5, 51);
            this.gcVersicherter.Name = "gcVersicherter";
            this.gcVersicherter.Size = new System.Drawing.Size(570, 119);
            this.gcVersicherter.TabIndex = 5;
            this.gcVersicherter.Text = "Versicherter";
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Land", true));
            this.textEdit11.Location = new System.Drawing.Point(364, 92);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit11.Size = new System.Drawing.Size(33, 20);
            this.textEdit11.TabIndex = 8;
            // 
            // bsAdresse
            // 
            this.bsAdresse.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Adresse);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(364, 73);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(23, 13);
            this.labelControl16.TabIndex = 9;
            this.labelControl16.Text = "Land";
            // 
            // cbZZBefreit
            // 
            this.cbZZBefreit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "ZuzahlungsBefreit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbZZBefreit.Location = new System.Drawing.Point(445, 92);
            this.cbZZBefreit.Name = "cbZZBefreit";
            this.cbZZBefreit.Properties.Caption = "Zuzahlungsbefreit";
            this.cbZZBefreit.Size = new System.Drawing.Size(112, 19);
            this.cbZZBefreit.TabIndex = 9;
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Ort", true));
            this.textEdit8.Location = new System.Drawing.Point(219, 92);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Size = new System.Drawing.Size(136, 20);
            this.textEdit8.TabIndex = 7;
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Plz", true));
            this.textEdit7.Location = new System.Drawing.Point(174, 92);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Size = new System.Drawing.Size(39, 20);
            this.textEdit7.TabIndex = 6;
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Strasse", true));
            this.textEdit6.Location = new System.Drawing.Point(5, 92);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Size = new System.Drawing.Size(159, 20);
            this.textEdit6.TabIndex = 5;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(219, 73);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(16, 13);
            this.labelControl12.TabIndex = 7;
            this.labelControl12.Text = "Ort";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(174, 73);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(13, 13);
            this.labelControl11.TabIndex = 7;
            this.labelControl11.Text = "Plz";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(6, 73);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 13);
            this.labelControl10.TabIndex = 7;
            this.labelControl10.Text = "Strasse";
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "GeburtsDatum", true));
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(174, 44);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit2.Size = new System.Drawing.Size(100, 20);
            this.dateEdit2.TabIndex = 2;
            // 
            // bsKunde
            // 
            this.bsKunde.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // dfVersStatus
            // 
            this.dfVersStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "KkStatus", true));
            this.dfVersStatus.Location = new System.Drawing.Point(106, 44);
            this.dfVersStatus.Name = "dfVersStatus";
            this.dfVersStatus.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfVersStatus.Properties.MaxLength = 5;
            this.dfVersStatus.Size = new System.Drawing.Size(49, 20);
            this.dfVersStatus.TabIndex = 1;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "Vorname", true));
            this.textEdit5.Location = new System.Drawing.Point(428, 44);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.MaxLength = 30;
            this.textEdit5.Size = new System.Drawing.Size(129, 20);
            this.textEdit5.TabIndex = 4;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "Nachname", true));
            this.textEdit4.Location = new System.Drawing.Point(293, 44);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.MaxLength = 47;
            this.textEdit4.Size = new System.Drawing.Size(129, 20);
            this.textEdit4.TabIndex = 3;
            // 
            // dfVersNummer
            // 
            this.dfVersNummer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "KkMitgliedNr", true));
            this.dfVersNummer.Location = new System.Drawing.Point(6, 45);
            this.dfVersNummer.Name = "dfVersNummer";
            this.dfVersNummer.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfVersNummer.Properties.MaxLength = 12;
            this.dfVersNummer.Size = new System.Drawing.Size(94, 20);
            this.dfVersNummer.TabIndex = 0;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(428, 24);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(42, 13);
            this.labelControl9.TabIndex = 4;
            this.labelControl9.Text = "Vorname";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(293, 24);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 13);
            this.labelControl8.TabIndex = 3;
            this.labelControl8.Text = "Nachname";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(174, 25);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(54, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Geb.Datum";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(106, 25);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Status";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 25);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(79, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Versicherten-Nr.";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.dfEkvStatus);
            this.groupControl2.Controls.Add(this.textEdit10);
            this.groupControl2.Controls.Add(this.textEdit9);
            this.groupControl2.Controls.Add(this.dateEdit3);
            this.groupControl2.Controls.Add(this.lbEkvMail);
            this.groupControl2.Controls.Add(this.lbEkvStatus);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.dfEkvMail);
            this.groupControl2.Location = new System.Drawing.Point(5, 176);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(569, 68);
            this.groupControl2.TabIndex = 6;
            this.groupControl2.Text = "Kostenvoranschlag";
            // 
            // dfEkvStatus
            // 
            this.dfEkvStatus.Location = new System.Drawing.Point(349, 43);
            this.dfEkvStatus.Name = "dfEkvStatus";
            this.dfEkvStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dfEkvStatus.Properties.Appearance.Options.UseFont = true;
            this.dfEkvStatus.Properties.ReadOnly = true;
            this.dfEkvStatus.Size = new System.Drawing.Size(94, 20);
            this.dfEkvStatus.TabIndex = 14;
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "KostenZusageArt", true));
            this.textEdit10.Location = new System.Drawing.Point(280, 44);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit10.Properties.MaxLength = 2;
            this.textEdit10.Size = new System.Drawing.Size(25, 20);
            this.textEdit10.TabIndex = 13;
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "KostenZusageKennzeichen", true));
            this.textEdit9.Location = new System.Drawing.Point(112, 44);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit9.Properties.MaxLength = 20;
            this.textEdit9.Size = new System.Drawing.Size(162, 20);
            this.textEdit9.TabIndex = 1;
            // 
            // dateEdit3
            // 
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "KostenZusageDatum", true));
            this.dateEdit3.EditValue = null;
            this.dateEdit3.Location = new System.Drawing.Point(6, 44);
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit3.Size = new System.Drawing.Size(100, 20);
            this.dateEdit3.TabIndex = 0;
            // 
            // lbEkvMail
            // 
            this.lbEkvMail.Location = new System.Drawing.Point(449, 24);
            this.lbEkvMail.Name = "lbEkvMail";
            this.lbEkvMail.Size = new System.Drawing.Size(79, 13);
            this.lbEkvMail.TabIndex = 10;
            this.lbEkvMail.Text = "eKV-Nachrichten";
            // 
            // lbEkvStatus
            // 
            this.lbEkvStatus.Location = new System.Drawing.Point(349, 24);
            this.lbEkvStatus.Name = "lbEkvStatus";
            this.lbEkvStatus.Size = new System.Drawing.Size(53, 13);
            this.lbEkvStatus.TabIndex = 10;
            this.lbEkvStatus.Text = "eKV-Status";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(280, 24);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(15, 13);
            this.labelControl15.TabIndex = 10;
            this.labelControl15.Text = "Art";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(112, 24);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(87, 13);
            this.labelControl14.TabIndex = 9;
            this.labelControl14.Text = "Gen.-Kennzeichen";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(5, 24);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(58, 13);
            this.labelControl13.TabIndex = 8;
            this.labelControl13.Text = "Gen.-Datum";
            // 
            // dfEkvMail
            // 
            this.dfEkvMail.Location = new System.Drawing.Point(449, 43);
            this.dfEkvMail.Name = "dfEkvMail";
            this.dfEkvMail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.dfEkvMail.Properties.ReadOnly = true;
            this.dfEkvMail.Size = new System.Drawing.Size(107, 20);
            this.dfEkvMail.TabIndex = 15;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(5, 326);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(569, 429);
            this.tabControl.TabIndex = 7;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(6, 24);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(60, 13);
            this.labelControl17.TabIndex = 4;
            this.labelControl17.Text = "ICD-10 Schl.";
            // 
            // dfDiagnoseText
            // 
            this.dfDiagnoseText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfDiagnoseText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Diagnose", true));
            this.dfDiagnoseText.Location = new System.Drawing.Point(161, 24);
            this.dfDiagnoseText.Name = "dfDiagnoseText";
            this.dfDiagnoseText.Size = new System.Drawing.Size(403, 40);
            this.dfDiagnoseText.TabIndex = 6;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(133, 24);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(22, 13);
            this.labelControl18.TabIndex = 5;
            this.labelControl18.Text = "Text";
            // 
            // pbZoom
            // 
            this.pbZoom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pbZoom.Location = new System.Drawing.Point(132, 39);
            this.pbZoom.Name = "pbZoom";
            this.pbZoom.Size = new System.Drawing.Size(23, 26);
            this.pbZoom.TabIndex = 8;
            this.pbZoom.Text = "Vergrößern...";
            this.pbZoom.ToolTip = "Größeres Eingabefeld für die Begründung anzeigen";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.pbZoom);
            this.groupControl4.Controls.Add(this.dfDiagnoseText);
            this.groupControl4.Controls.Add(this.labelControl17);
            this.groupControl4.Controls.Add(this.labelControl18);
            this.groupControl4.Controls.Add(this.selectIcd10);
            this.groupControl4.Location = new System.Drawing.Point(5, 250);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(569, 70);
            this.groupControl4.TabIndex = 9;
            this.groupControl4.Text = "Diagnose";
            // 
            // selectIcd10
            // 
            this.selectIcd10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Icd10", true));
            this.selectIcd10.Location = new System.Drawing.Point(6, 43);
            this.selectIcd10.Name = "selectIcd10";
            this.selectIcd10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "ICD-10 Schlüssel und Diagnose auswählen", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.selectIcd10.Size = new System.Drawing.Size(120, 20);
            this.selectIcd10.TabIndex = 10;
            this.icd10ViewBindingSource.DataSource = typeof(Pin.Mini302.Datenbank.Views.Icd10View);
            // 
            // RezeptEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(582, 754);
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "RezeptEditForm";
            this.Size = new System.Drawing.Size(582, 754);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVertragsarztNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVersicherter)).EndInit();
            this.gcVersicherter.ResumeLayout(false);
            this.gcVersicherter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZZBefreit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersNummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEkvStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEkvMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfDiagnoseText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectIcd10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icd10ViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// Designer-created controls and binding sources; their data arrives through the binding
        /// sources at runtime.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsKopf;
        /// <summary>
        /// Binds IkKasse through ValueMember IkNummer to the rows in bsKt, so only payers present
        /// in bsKt can be shown or chosen.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit dfSelectKt;
        private System.Windows.Forms.BindingSource bsKt;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        /// <summary>
        /// The mask allows up to nine digits, the same as for the field beside it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit dfVertragsarztNr;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl gcVersicherter;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        /// <summary>
        /// Up to five upper-case characters; LockKundeArtikelFelder enables it when the insurance
        /// lock is off.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit dfVersStatus;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        /// <summary>
        /// Up to twelve upper-case characters; it is enabled or locked together with the status
        /// field.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit dfVersNummer;
        private System.Windows.Forms.BindingSource bsRezept;
        private System.Windows.Forms.BindingSource bsKunde;
        private System.Windows.Forms.BindingSource bsAdresse;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        /// <summary>
        /// Updates its source on property change, so a ZuzahlungsBefreit change reaches
        /// Rezept_PropertyChanged right away rather than when focus leaves the control.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbZZBefreit;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenart;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit dfEkvStatus;
        private DevExpress.XtraEditors.LabelControl lbEkvStatus;
        /// <summary>
        /// Read-only; when an eKV exists, its button switches to the messages tab.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit dfEkvMail;
        private DevExpress.XtraEditors.LabelControl lbEkvMail;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.MemoEdit dfDiagnoseText;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// MaskeLoaded replaces its text with an image; a click opens the larger editor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton pbZoom;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.BindingSource icd10ViewBindingSource;
        /// <summary>
        /// Bound to Icd10; its ellipsis button opens the ICD-10 selection dialog.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit selectIcd10;
    }
}
