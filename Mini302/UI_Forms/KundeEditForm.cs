/*
 * Edits one customer record (Person): it loads an existing one by id or creates and adds a new
 * one, binds it to the header fields, and builds tabs for addresses and contacts, past
 * transactions, a free info text and attached documents. The class works through overrides of the
 * base form's hooks. RecordLoad or RecordInitialize fills _person, MaskeLoaded binds it and builds
 * tabs and toolbar, MaskeBeforeSave validates, and RecordSave persists the person and then the
 * document assignments. _person and the context _con are shared by every method. MaskeLoaded must
 * run before Close or RecordSave, because it creates _dokumentGridEdit, which both use.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Kartenleser;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;


namespace Pin.Mini302.UI_Forms
{
    /// <summary>
    /// Customer edit form; all editor fields are bound through bsPerson to the single Person
    /// instance held in _person.
    /// </summary>
    public class KundeEditForm : BaseMaske
    {
        // globale Objekte
        private System.Windows.Forms.ImageList _imageList;


        // Document grid for edit form
        private DokumentGridEdit _dokumentGridEdit;

        // Address panel control
        private AdressTab _adrTabControl;
        /// <summary>
        /// Created in CreateTabs with the same _person instance, so address and contact edits go
        /// into the entity this form saves.
        /// </summary>
        private AdressKontaktEdit _adrKontaktEdit;

        // Controls
        private DevExpress.XtraEditors.MemoEdit _infoTextEdit;

        // Verlauf
        private VorgaengeHistory _vorgHistory;

        // Flag, ob die Datenquelle für DataSource.Kostentraeger initialisiert ist
        private bool _ktDataSourceInitialized = false;

        // Toolbar-Buttons
        private Pin.Mini302.UI_Elements.PrintButton _printButton;

        // Namen der Tabs
        private const string TabPageDok = "DOK";
        private const string TabPageAdr = "ADR";
        private const string TabPageVorgaenge = "VOR";
        private const string TabPageInfo = "INFO";

        // Designer-Elemente
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer sets only the Person type here; MaskeLoaded replaces it with the _person
        /// instance, and every header field binds through it.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPerson;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit dfExtPersonNo;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit dfNachname;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Lookup for the insurer; its value is IkNummer from bsKt and it writes to Person.IkKasse
        /// as soon as the selection changes (OnPropertyChanged binding).
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit dfSelectKt;
        /// <summary>
        /// Starts with only the insurer matching the person's IkKasse; dfSelectKt_QueryPopUp swaps
        /// in the full list once.
        /// </summary>
        private System.Windows.Forms.BindingSource bsKt;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenart;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// Empty after InitializeComponent; CreateTabs adds the four pages at runtime.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControl;

        // aktueller Kundendatensatz
        private Person _person = new Person();

        // Felder, die durch bestimmte Kundendaten vorausgefüllt werden
        readonly string[] _watchedFields = { "Vorname", "Nachname", "Geschlecht" };


        public KundeEditForm(int recordId, int menueId)
            : base(recordId, menueId)
        {
            InitializeComponent();

            MaskeTitel = "Kunde";
            MaskeIcon = Icons.user;

            // Formats the customer number editor for a missing number, and TabStop false makes
            // keyboard focus skip it.
            UiFormatter.SetAutoForNullExtNo(dfExtPersonNo.Properties);
            dfExtPersonNo.TabStop = false;

            // The stored setting LockKundenStamm decides whether customer records open read-only.
            RecordIsReadOnly = GespeicherteEinstellungen.LockKundenStamm;

        }



        /// <summary>
        /// Kundendaten aus DB lesen
        /// </summary>
        /// <param name="id"></param>
        protected override void RecordLoad(Int32 id)
        {
            // Find returns the entity tracked by _con, so changes made in the form are saved
            // through that context.
            _person = _con.Personen.Find(id);

            // Existing customers keep their number; for new records the field stays editable.
            dfExtPersonNo.Properties.ReadOnly = true;
        }


        /// <summary>
        /// Initialisierung eines neuen Kundendatensatzes
        /// </summary>
        protected override void RecordInitialize()
        {
            // neuen Kundendatensatz erstellen
            PersonWorker.InitializeKunde(_person);
            // Adding the prepared Person to the context makes the later save insert it; _person is
            // the instance created by the field initializer.
            _con.Personen.Add(_person);
        }

        /// <summary>
        /// Nach dem Öffnen der Maske
        /// </summary>
        protected override void MaskeLoaded()
        {
            base.MaskeLoaded();

            // Maske an Datenquelle binden
            this.bsPerson.DataSource = _person;

            // die Datenquelle für die Kostentraeger auf die aktuell vorhandenen Kostentraeger einstellen 
            // Dazu muss auch eine Event-Methode geändert werden, die die Datenquelle nachlädt
            this.bsKt.DataSource = (from k in _con.Kostentraeger.AsNoTracking() where k.IkNummer == _person.IkKasse select k).ToList();
            // bsKt holds just the current insurer so the lookup can show the bound value without
            // loading every insurer; the handler widens the list when the popup is first opened.
            this.dfSelectKt.QueryPopUp += dfSelectKt_QueryPopUp;

            // Must follow the binding, since the tab controls take _person and its PersonId.
            CreateTabs();
            dfNachname.Focus();

            // Subscribed only now, so values set while loading or initializing never trigger the
            // Anschrift and BriefAnrede autofill.
            _person.PropertyChanged += PersonPropertyChanged;

            CreateToolButtons();
            UiFormatter.SanitizeDateFieldsForSql(this.Controls);
        }


        /// <summary>
        /// Validierung und Speicherung
        /// </summary>
        /// <returns></returns>
        protected override bool MaskeBeforeSave()
        {
            // Validierung
            DbEntityValidationResult result = PersonValidator.Validate(_con, _person);
            // Validation errors always block the save and are shown to the user.
            if (!result.IsValid)
            {
                ShowErrors(new List<DbEntityValidationResult> { result });
                return false;
            }

            // Warnungen
            DbEntityValidationResult warnings = PersonValidator.Warnings(_con, _person);
            // Warnings only ask: answering No cancels the save, any other answer continues to the
            // base check.
            if (!warnings.IsValid)
            {
                DialogResult dialogResult = ShowWarnings(warnings, "Die Kundendaten sind unvollständig.", "");
                if (dialogResult == DialogResult.No)
                    return false;
            }

            return base.MaskeBeforeSave();
        }

        /// <summary>
        /// Vor dem Löschen eine Warnung anzeigen
        /// </summary>
        /// <returns></returns>
        protected override bool MaskeBeforeDelete()
        {
            // Counts open transactions of four kinds; e.g. 2 delivery notes + 1 order + 0 offers +
            // 3 prescriptions gives x = 6, which the warning text reports.
            int x = KopfWorker.AnzahlVorgaengeFuerPerson(_person.PersonId, KopfTyp.LIEFERSCHEIN) +
                    KopfWorker.AnzahlVorgaengeFuerPerson(_person.PersonId, KopfTyp.AUFTRAG) +
                    KopfWorker.AnzahlVorgaengeFuerPerson(_person.PersonId, KopfTyp.ANGEBOT) +
                    KopfWorker.AnzahlVorgaengeFuerPerson(_person.PersonId, KopfTyp.REZEPT);

            // With no open transactions the delete goes ahead without asking.
            if (x > 0)
            {
                string warnung = $"Der Kunde wird noch in {x} Vorgängen verwendet, die nicht gelöscht sind.\r\nDie Kundendaten werden durch den Text \"(gelöscht)\" ersetzt. Wenn Sie einen solchen Vorgang später nochmal bearbeiten oder drucken, sind die Kundendaten dort nicht mehr sichtbar und können auch nicht wiederhergestellt werden. \r\n\r\nWollen Sie den Datensatz wirklich löschen?";
                DialogResult result = MessageBox.Show(warnung, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (DialogResult.No == result)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Speichern des Datensatzes
        /// </summary>
        protected override void RecordSave()
        {
            // Prepares the entity (using the client-dependency setting) before the base save
            // writes it.
            PersonWorker.PrepareForSave(_con, _person, GespeicherteEinstellungen.KundenMandantAbhaengig);

            // im Basis-Speichervorgang alles speichern
            base.RecordSave();

            // Dok-Zuordnungen speichern
            _dokumentGridEdit.SaveDoks("PERSON", _person.PersonId);
        }

        /// <summary>
        /// Schließen
        /// </summary>
        /// <returns></returns>
        public override bool Close()
        {
            // Document grid changes are not part of the Person entity, so they are turned into
            // Dirty here so the base close logic sees unsaved changes.
            if (_dokumentGridEdit.HasChanges)
                Dirty = true;

            return base.Close();
        }


        /// <summary>
        /// Toolbar-Buttons erstellen
        /// </summary>
        private void CreateToolButtons()
        {
            AddTextBausteinToolbutton();

            // The item name "KVLESEN" is what PanelToolStripClicked matches on.
            PanelToolStrip.Items.Add(new ToolStripButton("KV-Karte lesen", Icons.vcard, null, "KVLESEN"));

            // Trennung
            PanelToolStrip.Items.Add(new ToolStripSeparator());

            // Leistungser.-Adr.
            PanelToolStrip.Items.Add(new ToolStripButton("LE-Adresse als Hausadr.", Icons.building_add, null, "LEEINSETZEN"));

            // Trennung
            PanelToolStrip.Items.Add(new ToolStripSeparator());

            _printButton = new PrintButton();
            _printButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PanelToolStrip.Items.Add(_printButton);
            // Links the consultation form print job to DruckeBeratungsbogen.
            _printButton.SetPrintFunctions(PrintWorker.DruckVorgang.BeratungsBogen, DruckeBeratungsbogen);
        }

        /// <summary>
        /// Drucken eines Beratungsbogens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DruckeBeratungsbogen(object sender, EventArgs e)
        {
            // PersonId 0 means the customer has not been saved yet, so there is nothing to print.
            if (_person.PersonId == 0)
            {
                MessageBox.Show("Der Kunde muss zuerst gespeichert werden, bevor das Formular gedruckt werden kann.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The clicked menu item's Tag must hold a bool telling whether to open the designer;
            // any other sender or Tag makes the casts throw.
            bool designModus = (bool)((ToolStripMenuItem)sender).Tag;
            PrintWorker.PrintOrShowBeratungsBogen(_person.PersonId, designModus);
        }

        /// <summary>
        /// Klick auf die Toolbar-Buttons und dann Routing in die spezielleren Unterprogramme
        /// </summary>
        /// <param name="e"></param>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            // After reading the card there is no return, so the click still reaches the base
            // handler; the LE branch below returns and does not.
            if (e.ClickedItem.Name == "KVLESEN")
            {
                KvKarteEinlesen();
            }
            if (e.ClickedItem.Name == "LEEINSETZEN")
            {
                LeAdresseEinsetzen();
                return;
            }

            base.PanelToolStripClicked(e);
        }

        /// <summary>
        /// Die Leistungserbringer-Adresse in das aktuelle Adressfeld einsetzen
        /// </summary>
        private void LeAdresseEinsetzen()
        {
            // Copies the current client's street, postcode, town and address block into the home
            // address; Land is cleared, not copied.
            Mandant mandant = MandantWorker.GetCurrentMandant();
            _person.Hausadresse.Strasse = mandant.Strasse;
            _person.Hausadresse.Plz = mandant.Plz;
            _person.Hausadresse.Ort = mandant.Ort;
            _person.Hausadresse.Land = string.Empty;
            _person.Hausadresse.Anschrift = mandant.Anschrift;
        }


        private void KvKarteEinlesen()
        {
            var assistent = new KartenLeserAssistent();
            // A null result means no card data was read, and the record stays unchanged.
            Versicherter kvkarte = assistent.KarteLesen();

            if (kvkarte != null)
            {
                // Loads the full insurer list first so the IkKasse taken from the card can be
                // shown by the lookup.
                dfSelectKt_QueryPopUp(null, new CancelEventArgs());
                _person.Nachname = kvkarte.Nachname;
                _person.Vorname = kvkarte.Vorname;
                _person.Hausadresse.Strasse = kvkarte.Strasse;
                _person.Hausadresse.Plz = kvkarte.Plz;
                _person.Hausadresse.Ort = kvkarte.Ort;
                _person.Hausadresse.Land = kvkarte.Land;
                _person.GeburtsDatum = kvkarte.GeburtsDatum;
                _person.KkMitgliedNr = kvkarte.Nummer;
                _person.KkStatus = kvkarte.Status;
                _person.IkKasse = kvkarte.IkNummerKarte;
                // Built last, after names and address are set, because GetAnschrift reads them
                // from _person.
                _person.Hausadresse.Anschrift = PersonWorker.GetAnschrift(_person);
            }
        }


        // ---------------- TABS -----------------------------------------

        /// <summary>
        /// Erstellt die Tabpages für die Tabcontrol
        /// </summary>
        private void CreateTabs()
        {
            // The order of the images sets the ImageIndex values 0 to 3 used by the tab pages
            // below.
            _imageList = new ImageList();
            _imageList.Images.Add(Resources.Icons.user_home);
            _imageList.Images.Add(Resources.Icons.cog);
            _imageList.Images.Add(Resources.Icons.information);
            _imageList.Images.Add(Resources.Icons.table_multiple);
            tabControl.Images = _imageList;

            //
            // Adressen/Kontakte
            //
            XtraTabPage tabAddrContact = new XtraTabPage();
            tabAddrContact.Text = @"Adressen + Kontakte";
            tabAddrContact.Tag = TabPageAdr;
            tabAddrContact.Tooltip = @"Adressen und Kontakte";
            tabAddrContact.ImageIndex = 0;


            _adrKontaktEdit = new AdressKontaktEdit(_person);
            _adrKontaktEdit.Parent = tabAddrContact;
            _adrKontaktEdit.Dock = DockStyle.Fill;

            tabControl.TabPages.Add(tabAddrContact);

            //
            // Vorgänge
            //
            XtraTabPage tabVorgaenge = new XtraTabPage();
            tabVorgaenge.Text = @"Vorgänge";
            tabVorgaenge.Tag = TabPageVorgaenge;
            tabVorgaenge.Tooltip = @"Rezepte, Aufträge, Lieferscheine, Rechnungen";
            tabVorgaenge.ImageIndex = 1;
            tabControl.TabPages.Add(tabVorgaenge);

            _vorgHistory = new VorgaengeHistory();
            _vorgHistory.Dock = DockStyle.Fill;
            _vorgHistory.Parent = tabVorgaenge;
            // For a new customer PersonId is still 0 when the history loads.
            _vorgHistory.LoadData(_person.PersonId);

            //
            // Infotext
            //
            XtraTabPage tabInfotext = new XtraTabPage();
            tabInfotext.Text = @"Informationstext";
            tabInfotext.Tag = TabPageInfo;
            tabInfotext.Tooltip = @"Freie Texteingabe";
            tabInfotext.ImageIndex = 2;
            tabControl.TabPages.Add(tabInfotext);


            _infoTextEdit = new DevExpress.XtraEditors.MemoEdit();
            // für den Infotext gibt es ein spezielles Binding, um die Zeilenenden zu konvertieren
            _infoTextEdit.DataBindings.Add(new Binding("Text", bsPerson, "MemoText"));

            _infoTextEdit.Dock = DockStyle.Fill;
            _infoTextEdit.Parent = tabInfotext;
            //
            // Dokumente
            //
            XtraTabPage tabDok = new XtraTabPage();
            tabDok.Text = @"Dokumente";
            tabDok.Tag = TabPageDok;
            tabDok.Tooltip = @"Dokumente und Dateien zu diesem Kunden";
            tabDok.ImageIndex = 3;

            _dokumentGridEdit = new DokumentGridEdit();
            _dokumentGridEdit.Parent = tabDok;
            _dokumentGridEdit.Dock = DockStyle.Fill;

            // Only saved customers (PersonId > 0) get the form-letter button and their stored
            // documents; a new customer starts with an empty grid.
            if (_person.PersonId > 0)
            {
                _dokumentGridEdit.AddSerienbriefButton(_person);
                _dokumentGridEdit.LoadDoks("PERSON", _person.PersonId);
            }

            _dokumentGridEdit.HideEkvColumn();

            // Added last, so Dokumente is the fourth tab.
            tabControl.TabPages.Add(tabDok);
        }
        /// <summary>
        /// Die Methode wird bei einer Änderung im Datensatz _person aufgerufen
        /// Wenn sich eins der überwachten Felder ändert und alle überwachten Felder gefüllt sind, werden Anschrift und Briefanrede eingesetzt, sofern diese noch leer sind
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Vorname, Nachname or Geschlecht start the autofill check.
            if (_watchedFields.Contains(e.PropertyName))
            {
                bool valuesFilled = true;
                // wir prüfen, ob wir einen Wert in alle Feldern haben, wenn nicht dann können wir auch nichts wirklich einsetzen
                for (int i = 0; i < _watchedFields.Length; i++)
                {
                    // Reads the values through the context entry by property name, so the names in
                    // _watchedFields must match mapped Person properties; e.g. setting Nachname
                    // while Vorname is empty leaves valuesFilled false and nothing is filled.
                    if (_con.Entry(_person).Property(_watchedFields[i]).CurrentValue == null ||
                        String.IsNullOrWhiteSpace(_con.Entry(_person).Property(_watchedFields[i]).CurrentValue.ToString()))
                    {
                        valuesFilled = false;
                    }
                }

                // Fills the address block only while it is blank, so text the user typed is never
                // overwritten.
                if (valuesFilled && string.IsNullOrWhiteSpace(_person.Hausadresse.Anschrift))
                {
                    _person.Hausadresse.Anschrift = PersonWorker.GetAnschrift(_person);
                }

                // Uses the first contact, so Kontakte needs at least one entry here.
                if (valuesFilled && string.IsNullOrWhiteSpace(_person.Kontakte[0].BriefAnrede))
                {
                    _person.Kontakte[0].BriefAnrede = PersonWorker.GetBriefAnrede(_person);
                }
            }
        }



        /// <summary>
        /// Ermittelt den Text des aktuellen Datensatzes
        /// </summary>
        /// <returns></returns>
        protected override string RecordText()
        {
            // New records have no stored text yet, so a fixed placeholder is shown.
            if (RecordIsNew())
                return "(Neuanlage)";

            return _person.ToString();
        }

        // gibt das entsprechende Auditobject zurück
        protected override RecordAudit GetAuditObject()
        {
            return _person;
        }

        /// <summary>
        /// Das Popup wird geöffnet. Beim ersten Öffnen die Datenquelle mit allen Kostenträgern befüllen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dfSelectKt_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The first call replaces the single-insurer list with all insurers and later calls
            // keep it; KvKarteEinlesen also calls this directly with a null sender.
            if (_ktDataSourceInitialized == false)
                this.bsKt.DataSource = (from k in _con.Kostentraeger.AsNoTracking() select k).ToList();

            _ktDataSourceInitialized = true;
            // Lets the popup open.
            e.Cancel = false;
        }

        protected override string MaskeDeleteText()
        {
            return $"Soll der Kunde \"{_person.ToString()}\" gelöscht werden?";
        }

        // erstellt die Text für die Support-Info und gibt diese zurück
        protected override string GetSupportInfo()
        {
            // Reports total and active counts for addresses and contacts, so the two can be
            // compared.
            StringBuilder st = new StringBuilder();

            st.AppendLine($"Person-ID: {_person.PersonId}");
            st.AppendLine($"Anzahl Adressen gesamt: {_person.Adressen.Count}");
            st.AppendLine($"Anzahl Adressen aktiv: {_person.AktiveAdressen.Count}");
            st.AppendLine($"Anzahl Kontakte gesamt: {_person.Kontakte.Count}");
            st.AppendLine($"Anzahl Kontakte aktiv: {_person.AktiveKontakte.Count}");

            return st.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Geschlecht combo only offers "", "M" and "W" with typing disabled,
        /// and the member and status number fields force upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dfExtPersonNo = new DevExpress.XtraEditors.TextEdit();
            this.dfNachname = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.bsKt = new System.Windows.Forms.BindingSource(this.components);
            this.dfSelectKt = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtPersonNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfNachname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.tabControl);
            this._panel.Controls.Add(this.checkEdit1);
            this._panel.Controls.Add(this.dfSelectKt);
            this._panel.Controls.Add(this.comboBoxEdit1);
            this._panel.Controls.Add(this.dateEdit1);
            this._panel.Controls.Add(this.textEdit3);
            this._panel.Controls.Add(this.textEdit5);
            this._panel.Controls.Add(this.textEdit4);
            this._panel.Controls.Add(this.dfNachname);
            this._panel.Controls.Add(this.dfExtPersonNo);
            this._panel.Controls.Add(this.labelControl5);
            this._panel.Controls.Add(this.labelControl3);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Controls.Add(this.labelControl4);
            this._panel.Controls.Add(this.labelControl8);
            this._panel.Controls.Add(this.labelControl7);
            this._panel.Controls.Add(this.labelControl6);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(828, 519);
            this._panel.TabIndex = 1;
            // 
            // bsPerson
            // 
            this.bsPerson.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Kunden-Nr.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(101, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Nachname";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(228, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Vorname";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(383, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(68, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Geburtsdatum";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(507, 8);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Geschlecht";
            // 
            // dfExtPersonNo
            // 
            this.dfExtPersonNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "ExtPersonNo", true));
            this.dfExtPersonNo.Location = new System.Drawing.Point(5, 28);
            this.dfExtPersonNo.Name = "dfExtPersonNo";
            this.dfExtPersonNo.Size = new System.Drawing.Size(68, 20);
            this.dfExtPersonNo.TabIndex = 0;
            // 
            // dfNachname
            // 
            this.dfNachname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "Nachname", true));
            this.dfNachname.Location = new System.Drawing.Point(101, 27);
            this.dfNachname.Name = "dfNachname";
            this.dfNachname.Size = new System.Drawing.Size(121, 20);
            this.dfNachname.TabIndex = 1;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "Vorname", true));
            this.textEdit3.Location = new System.Drawing.Point(228, 27);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(121, 20);
            this.textEdit3.TabIndex = 2;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "GeburtsDatum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(383, 27);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 3;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "Geschlecht", true));
            this.comboBoxEdit1.Location = new System.Drawing.Point(507, 27);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "",
            "M",
            "W"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(52, 20);
            this.comboBoxEdit1.TabIndex = 4;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 66);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Kasse";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(228, 66);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(103, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Versicherten-Nummer";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(355, 66);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(31, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Status";
            // 
            // bsKt
            // 
            this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // dfSelectKt
            // 
            this.dfSelectKt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "IkKasse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dfSelectKt.Location = new System.Drawing.Point(5, 85);
            this.dfSelectKt.Name = "dfSelectKt";
            this.dfSelectKt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfSelectKt.Properties.DataSource = this.bsKt;
            this.dfSelectKt.Properties.ValueMember = "IkNummer";
            this.dfSelectKt.Properties.View = this.searchLookUpEdit1View;
            this.dfSelectKt.Size = new System.Drawing.Size(217, 20);
            this.dfSelectKt.TabIndex = 5;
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
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "KkMitgliedNr", true));
            this.textEdit4.Location = new System.Drawing.Point(228, 85);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit4.Size = new System.Drawing.Size(121, 20);
            this.textEdit4.TabIndex = 6;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "KkStatus", true));
            this.textEdit5.Location = new System.Drawing.Point(355, 85);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit5.Size = new System.Drawing.Size(53, 20);
            this.textEdit5.TabIndex = 7;
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "ZuzahlungsBefreit", true));
            this.checkEdit1.Location = new System.Drawing.Point(435, 85);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Zuzahlungsbefreit";
            this.checkEdit1.Size = new System.Drawing.Size(124, 19);
            this.checkEdit1.TabIndex = 8;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(6, 125);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(817, 389);
            this.tabControl.TabIndex = 9;
            // 
            // KundeEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "KundeEditForm";
            this.Size = new System.Drawing.Size(828, 519);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtPersonNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfNachname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
