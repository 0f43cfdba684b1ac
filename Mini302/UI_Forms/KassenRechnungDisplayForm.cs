/*
 * Kassenrechnung displays one invoice record (Kopf) with its prescription positions, cost bearer,
 * latest transmission file and invoice and accompanying-slip addresses, and adds toolbar actions
 * that send, resend or rebuild its electronic billing. The base mask drives the lifecycle through
 * the RecordLoad or RecordInitialize, MaskeLoaded, RecordSave and RecordDelete overrides, which
 * all share the invoice in _rechnung and the context _con. MaskeLoaded binds the invoice, builds
 * toolbar buttons depending on whether the newest transmission file has a send date, and fills the
 * cost bearer and transmission fields. Each send action first passes UebertragungsBereit, calls
 * PelnelixWorker and then refreshes the transmission display through LoadVersand.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Connect.Licensing;

namespace Pin.Mini302.UI_Forms
{
    public class KassenRechnungDisplayForm : BaseMaske
    {
        /// <summary>
        /// Starts as an empty Kopf so RecordInitialize can fill it for a new record; RecordLoad
        /// replaces it with the stored invoice.
        /// </summary>
        private Kopf _rechnung = new Kopf();
        /// <summary>
        /// Newest transmission file, set by LoadVersand; when it is null the "Daten zeigen" button
        /// does nothing.
        /// </summary>
        private PelnelixDateiReferenz _versand;
        /// <summary>
        /// Created and wired in ChangeToolButtons; it prints the current _rechnung.
        /// </summary>
        private PrintButton _printButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsRechnung;
        private Pin.Mini302.UI_Elements.KassenRechPosGrid kassenRechPosGrid1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit dfKostentraeger;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit dfVersdatei;
        private DevExpress.XtraEditors.TextEdit dfVersDat;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton pbDatenZeigen;
        private DevExpress.XtraEditors.GroupControl gcAbrech;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPos;
        private DevExpress.XtraTab.XtraTabPage tabAdr;
        private DevExpress.XtraEditors.CheckEdit cbScheinAdrManuell;
        private DevExpress.XtraEditors.CheckEdit cbRechAdrManuell;
        private DevExpress.XtraEditors.MemoEdit dfScheinAdr;
        private DevExpress.XtraEditors.MemoEdit dfRechAdr;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;

        public KassenRechnungDisplayForm(int recordId, int menueId):base(recordId,menueId)
        {
            InitializeComponent();
            MaskeTitel = "Kassenrechnung";
            MaskeIcon = Icons.money_euro;

            pbDatenZeigen.Click += pbDatenZeigen_Click;
            // Double-clicking a position can switch this form to another invoice, see
            // KassenRechPosGrid1OnDoubleClick.
            kassenRechPosGrid1.gcPos.DoubleClick += KassenRechPosGrid1OnDoubleClick;
        }

        /// <summary>
        /// Opens the prescription behind the selected position and, if that prescription belongs to
        /// a different invoice, reloads this form with that invoice.
        /// </summary>
        private void KassenRechPosGrid1OnDoubleClick(object sender, EventArgs eventArgs)
        {
            var currentPosition = kassenRechPosGrid1.bsPositionen.Current as Position;
            if (currentPosition == null)
            {
                return;            
            }

            // A result of zero or less means no prescription was found, and the double-click does
            // nothing.
            var rezeptId = KopfWorker.GetRezeptIdFromRechPosId(currentPosition.PositionId);
            if (rezeptId > 0)
            {
                WindowCreator.CreateWindow((int)M302Menue.Rezept_Edit, rezeptId, this); // Rezept-Maske öffnen.

                var rechnungsId = KopfWorker.GetRechnungIdFromRezeptId(rezeptId);
                // Comparing against the current KopfId avoids reloading the invoice already shown.
                if (rechnungsId > 0 && rechnungsId != _rechnung.KopfId)
                {
                    // RecordLoad only replaces _rechnung, so MaskeLoaded must follow to rebind the
                    // controls to the new record.
                    RecordLoad(rechnungsId);
                    MaskeLoaded();
                }
            }
        }

        private void pbDatenZeigen_Click(object sender, EventArgs e)
        {
            if (_versand != null)
            {
                // The using block disposes the dialog once its modal loop ends.
                using (var letzterVersandForm = new VersandDatenDisplayDlg(_versand))
                {
                    letzterVersandForm.ShowDialog();
                }
            }
        }

        protected override void RecordLoad(int id)
        {
            // Loads through the shared context, so the later SaveChanges in RecordSave writes
            // edits made to this entity.
            _rechnung = _con.Koepfe.Find(id);
        }
        /// <summary>
        /// Runs for a new record: it initializes the invoice only if it is not yet initialized,
        /// then adds it to the context so SaveChanges inserts it.
        /// </summary>
        protected override void RecordInitialize()
        {
            if (!_rechnung.Initialized)
            {
                KopfWorker.InitializeKassenRechnung(_rechnung);
            }
            _con.Koepfe.Add(_rechnung);
        }
        protected override void MaskeLoaded()
        {
            base.MaskeLoaded();

            bsRechnung.DataSource = _rechnung;
            // The grid lists only the invoice's AktiveRezeptPositionen, not every position.
            kassenRechPosGrid1.bsPositionen.DataSource = _rechnung.AktiveRezeptPositionen;

            // The toolbar buttons depend on whether the invoice has been sent, so they are built
            // after _rechnung is final.
            ChangeToolButtons();

            LoadKt();
            LoadVersand();

            Helper.UiFormatter.SanitizeDateFieldsForSql(Controls);


            // A null sender refreshes both address memos at once.
            LockUnlockAdressFelder(null); // Sperren entsprechend der Adress-Einstellungen setzen.
            cbRechAdrManuell.CheckedChanged += (s, e) => LockUnlockAdressFelder(s);
            cbScheinAdrManuell.CheckedChanged += (s, e) => LockUnlockAdressFelder(s);

            if (GespeicherteEinstellungen.AbrechnungsVersandziel == (int)VersandZiel.AsBremenMail) // Dakota-MailServer
            {
                cbScheinAdrManuell.Visible = false; // Laut fachlicher Anforderung bei Dakota nicht sinnvoll
                dfScheinAdr.Visible = false;
            }
        }

        /// <summary>
        /// The sender selects which memo to refresh; null refreshes both. Each memo is editable
        /// only while its manual flag on _rechnung is set, and its text is reloaded from the
        /// invoice's address property, which can replace what was typed.
        /// </summary>
        private void LockUnlockAdressFelder(object sender)
        {
            if (sender==null || sender==cbRechAdrManuell)
            {
                dfRechAdr.ReadOnly = ! _rechnung.UseManuelleRechnungsAdresse;
                dfRechAdr.Text = _rechnung.AdrPostAnschrift;
            }

            if (sender == null || sender == cbScheinAdrManuell)
            {
                dfScheinAdr.ReadOnly = ! _rechnung.UseManuelleBegleitscheinAdresse;
                dfScheinAdr.Text = _rechnung.BegleitscheinAnschrift; 
            }
        }

        /// <summary>
        /// The worker prepares the invoice for deletion before the base mask removes the record.
        /// </summary>
        protected override void RecordDelete()
        {
            KopfWorker.PrepareForDelete(_con, _rechnung);
            base.RecordDelete();
        }
        /// <summary>
        /// Typed addresses are copied into the entity first so that SaveChanges persists them.
        /// </summary>
        protected override void RecordSave()
        {
            SaveRechnungsadresse();
            _con.SaveChanges();
        }

        /// <summary>
        /// Copies a memo back only while its manual flag is set; the text is trimmed, and otherwise
        /// the stored manual address is left unchanged.
        /// </summary>
        private void SaveRechnungsadresse()
        {
            if (_rechnung.UseManuelleBegleitscheinAdresse)
            {
                _rechnung.BegleitscheinAdresseManuell = dfScheinAdr.Text.Trim();
            }
            if (_rechnung.UseManuelleRechnungsAdresse)
            {
                _rechnung.RechnungsAdresseManuell = dfRechAdr.Text.Trim();
            }
        }
        /// <summary>
        /// Uses its own short-lived context and takes the first cost bearer whose IkNummer equals
        /// the invoice's IkEmpfaenger; with no match the field keeps its previous text.
        /// </summary>
        private void LoadKt()
        {
            using (var con = new Mini302Context(false))
            {
                var kt = con.Kostentraeger.FirstOrDefault(k => k.IkNummer == _rechnung.IkEmpfaenger);
                if (kt != null)
                {
                    dfKostentraeger.Text = kt.ToString();
                }
            }
        }

        /// <summary>
        /// Shows send date and file name of the newest transmission file; a file without
        /// DatumVersand shows "(noch nicht verschickt)". With no file, _versand becomes null and
        /// both fields keep their previous text.
        /// </summary>
        private void LoadVersand()
        {
            _versand = _rechnung.GetNeusteVersandDatei(_con);
            if (_versand != null)
            {
                if (_versand.DatumVersand.HasValue)
                {
                    dfVersDat.Text = _versand.DatumVersand.Value.ToShortDateString();
                }
                else
                {
                    dfVersDat.Text = @"(noch nicht verschickt)";
                }
                dfVersdatei.Text = _versand.DateiNameUebertragung;
            }
        }

        /// <summary>
        /// Send buttons appear only when ProductOptions.Dakota is set, or when the send target
        /// setting is 3 and the mail server test succeeded. The item names SENDREPEAT, SENDNEW and
        /// SENDFIRST are what PanelToolStripClicked dispatches on. The print button is added in
        /// every case.
        /// </summary>
        private void ChangeToolButtons()
        {
            if (ProductOptions.Dakota || (GespeicherteEinstellungen.AbrechnungsVersandziel == 3 && GespeicherteEinstellungen.MailServerTestSuccess))
            {
                PanelToolStrip.Items.Add(new ToolStripSeparator());

                // A sent invoice gets "repeat" and "rebuild" actions; an unsent one gets only the
                // first transmission.
                if (RechnungWurdeSchonGesendet())
                {
                    PanelToolStrip.Items.Add(new ToolStripButton("Übertragung wiederholen", Icons.table_refresh, null, "SENDREPEAT"));
                    PanelToolStrip.Items.Add(new ToolStripButton("Neu übertragen", Icons.table_go, null, "SENDNEW"));
                    PanelToolStrip.Items["SENDREPEAT"].ToolTipText = @"Elektronische Abrechnung unverändert nochmal übertragen.";
                    PanelToolStrip.Items["SENDNEW"].ToolTipText = @"Elektronische Abrechnung aus Rezeptdaten neu aufbauen und mit neuer Übertragungsnummer versenden.";
                }
                else
                {
                    PanelToolStrip.Items.Add(new ToolStripButton("Übertragen", Icons.table_go, null, "SENDFIRST"));
                    PanelToolStrip.Items["SENDFIRST"].ToolTipText = @"Elektronische Abrechnung zum Abrechnungszentrum übertragen.";
                }
            }

            PanelToolStrip.Items.Add(new ToolStripSeparator());
            _printButton = new PrintButton();
            _printButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PanelToolStrip.Items.Add(_printButton);
            _printButton.SetPrintFunctions(PrintWorker.DruckVorgang.Kassenrechnung);
            _printButton.PrintClick += OnPrintClick;
        }

        /// <summary>
        /// Takes over typed addresses into the entity before printing so the printout shows them,
        /// without saving to the database.
        /// </summary>
        private void OnPrintClick(object sender, PrintButtonEventArgs e)
        {
            // Manuell eingegebene Adressen vor dem Druck übernehmen
            SaveRechnungsadresse();
            PrintWorker.PrintOrShowVorgang(_con, _rechnung, e.Formular);
        }

        /// <summary>
        /// Dispatches by item Name; any other item goes to the base mask.
        /// </summary>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "SENDREPEAT")
            {
                UebertragungWiederholen();
                return;
            }
            if (e.ClickedItem.Name == "SENDNEW")
            {
                NeuUebertragen();
                return;
            }
            if (e.ClickedItem.Name == "SENDFIRST")
            {
                ErstmalsUebertragen();
                return;
            }

            base.PanelToolStripClicked(e);
        }

        
        /// <summary>
        /// Creates the billing data only when no transmission file exists yet, then sends it unless
        /// creation failed. Failures are shown and logged, and the transmission display is
        /// refreshed whenever the readiness check passed.
        /// </summary>
        private void ErstmalsUebertragen()
        {
            if (!UebertragungsBereit()) return;
            var worker = new PelnelixWorker();

            var versand = _rechnung.GetNeusteVersandDatei(_con);
            var abbrechen = false;
            // An existing but unsent file skips creation and is sent as it is.
            if (versand == null)
            {
                try
                {
                    worker.CreateAbrechnung(_rechnung.KopfId);
                }
                catch (Pelnelix.Edifact.Utilities.PelnelixGeneralException ex)
                {
                    Worker.ErrorWorker.ShowAndLogError("Die Abrechnung konnte nicht erstellt werden", ex.Message,
                        "Aktualisieren Sie die Kostenträger.", "", ex);
                    abbrechen = true;
                }
            }

            if (!abbrechen)
            {
                // Versand erfolgt elektronisch über ekaworker
                try
                {
                    worker.SendAbrechnung(_rechnung.KopfId);
                }
                catch (Pelnelix.Edifact.Utilities.PelnelixGeneralException ex)
                {
                    Worker.ErrorWorker.ShowAndLogError(@"Die Rechnung konnte nicht versendet werden. Fehlerdetails:",
                        ex.Message, @"Prüfen Sie Ihre dakota-Installation oder Ihre Mail-Einstellungen.", "", ex);
                }
            }

            // Versandanzeige aktualisieren
            LoadVersand();
        }

        /// <summary>
        /// After confirmation, rebuilds the invoice under a new id, creates and sends the billing
        /// for that id, and switches the form to the new invoice. If the rebuild returns an id but
        /// creation or sending then throws, the id is already above zero, so the form still shows
        /// the new invoice. Only PelnelixGeneralException is caught here.
        /// </summary>
        private void NeuUebertragen()
        {
            if (!UebertragungsBereit()) return;
            var fragetext = "Die Abrechnungsdaten werden neu erstellt und die Rechnung wird mit einer neuen Übertragungsnummer an die Abrechnungsstelle geschickt. " +
                "\nDiese Funktion sollten Sie aufrufen, wenn Sie Änderungen an den Rechnungs- oder Rezeptdaten gemacht haben." +
                "\n\nWollen Sie die Daten jetzt neu übertragen?";

            // Only an explicit No cancels; Yes proceeds.
            if (DialogResult.No == MessageBox.Show(fragetext, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            var worker = new PelnelixWorker();

            int neueRechungsId = 0;
            try
            {
                neueRechungsId = AbrechnungsWorker.RecreateKassenRechnung(_rechnung.KopfId);
                worker.CreateAbrechnung(neueRechungsId);
                worker.SendAbrechnung(neueRechungsId);
            }
            catch (Pelnelix.Edifact.Utilities.PelnelixGeneralException ex)
            {
                Worker.ErrorWorker.ShowAndLogError("Die Abrechnung konnte nicht erstellt werden", ex.Message,
                    "Aktualisieren Sie die Kostenträger.", "", ex);
            }

            // Neue Abrechnung anzeigen
            if (neueRechungsId > 0)
            {
                RecordLoad(neueRechungsId);
                MaskeLoaded();
            }
            LoadVersand();
        }

        /// <summary>
        /// Sends the existing billing for the current KopfId again, without rebuilding or creating
        /// anything.
        /// </summary>
        private void UebertragungWiederholen()
        {
            if (!UebertragungsBereit()) return;
            var fragetext = "Die Abrechnungsdaten werden unverändert erneut an die Abrechnungsstelle geschickt. " +
                "\nDiese Funktion sollten Sie aufrufen, wenn der Mailversand der letzten Abrechnung nicht geklappt hat." +
                "\n\nWollen Sie die Daten jetzt neu übertragen?";

            if (DialogResult.No == MessageBox.Show(fragetext, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            var worker = new PelnelixWorker();

            try
            {
                worker.SendAbrechnung(_rechnung.KopfId);
            }
            catch (Pelnelix.Edifact.Utilities.PelnelixGeneralException ex)
            {
                Worker.ErrorWorker.ShowAndLogError("Die Abrechnung konnte nicht erstellt werden", ex.Message,
                    "Aktualisieren Sie die Kostenträger.", "", ex);
            }

            LoadVersand();
        }

        /// <summary>
        /// Returns true at once unless the send target is KeinVersand. In that case the user may
        /// open the Abrechnungsversand settings window, and the method calls itself again to
        /// re-check the setting. It asks again each time the setting is still KeinVersand, until
        /// the user answers No, which returns false.
        /// </summary>
        private bool UebertragungsBereit()
        {
            if (GespeicherteEinstellungen.AbrechnungsVersandziel == (int)VersandZiel.KeinVersand)  // Keinen Versand angegeben
            {
                if (MessageBox.Show("Der Abrechnungsversand steht aktuell auf \"Kein Versand\".\nWollen Sie diese Einstellung jetzt ändern?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }

                WindowCreator.CreateWindow((int)M302Menue.Abrechnungsversand, 0, null, null, this, true);
                return UebertragungsBereit();
            }
            return true;
        }

        /// <summary>
        /// The Any query gives a quick false when no transmission file refers to this invoice.
        /// Otherwise the invoice counts as sent only if its newest file has a DatumVersand.
        /// </summary>
        private bool RechnungWurdeSchonGesendet()
        {
            if (!_con.PelnelixDateiReferenzen.Any(e => e.KopfId == _rechnung.KopfId)) return false;
            var file = _rechnung.GetNeusteVersandDatei(_con);

            if (file == null) return false;
            return file.DatumVersand.HasValue;
        }

        protected override RecordAudit GetAuditObject()
        {
            return _rechnung;
        }
        /// <summary>
        /// Builds the record caption from the number and send state, for example "4711 (versendet)"
        /// or "4711 (noch nicht versendet)".
        /// </summary>
        protected override string RecordText()
        {
            var state = "";
            if (RechnungWurdeSchonGesendet())
            {
                state = @"versendet";
            }
            else
            {
                state = @"noch nicht versendet";
            }
            return $"{_rechnung.ExtKopfNo} ({state})";
        }

        protected override string MaskeDeleteText() => $"Soll die Rechnung {_rechnung.ExtKopfNo} gelöscht werden?";

        /// <summary>
        /// Disposes the designer container before the base mask releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The date, skonto and invoice number editors are read-only bindings to
        /// bsRechnung, and both checkboxes write their flags on property change. The address memos,
        /// the cost bearer field and the transmission fields are not bound; they are filled in
        /// code, and the memos are read back by SaveRechnungsadresse.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsRechnung = new System.Windows.Forms.BindingSource(this.components);
            this.kassenRechPosGrid1 = new Pin.Mini302.UI_Elements.KassenRechPosGrid();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.dfKostentraeger = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.dfVersDat = new DevExpress.XtraEditors.TextEdit();
            this.dfVersdatei = new DevExpress.XtraEditors.TextEdit();
            this.pbDatenZeigen = new DevExpress.XtraEditors.SimpleButton();
            this.gcAbrech = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPos = new DevExpress.XtraTab.XtraTabPage();
            this.tabAdr = new DevExpress.XtraTab.XtraTabPage();
            this.cbScheinAdrManuell = new DevExpress.XtraEditors.CheckEdit();
            this.cbRechAdrManuell = new DevExpress.XtraEditors.CheckEdit();
            this.dfScheinAdr = new DevExpress.XtraEditors.MemoEdit();
            this.dfRechAdr = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsRechnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKostentraeger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersDat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersdatei.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAbrech)).BeginInit();
            this.gcAbrech.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPos.SuspendLayout();
            this.tabAdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheinAdrManuell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRechAdrManuell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfScheinAdr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfRechAdr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.xtraTabControl1);
            this._panel.Controls.Add(this.gcAbrech);
            this._panel.Controls.Add(this.dateEdit1);
            this._panel.Controls.Add(this.textEdit4);
            this._panel.Controls.Add(this.textEdit3);
            this._panel.Controls.Add(this.textEdit2);
            this._panel.Controls.Add(this.dfKostentraeger);
            this._panel.Controls.Add(this.labelControl6);
            this._panel.Controls.Add(this.labelControl5);
            this._panel.Controls.Add(this.labelControl4);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(722, 476);
            this._panel.TabIndex = 1;
            // 
            // bsRechnung
            // 
            this.bsRechnung.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // kassenRechPosGrid1
            // 
            this.kassenRechPosGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kassenRechPosGrid1.Location = new System.Drawing.Point(0, 0);
            this.kassenRechPosGrid1.Name = "kassenRechPosGrid1";
            this.kassenRechPosGrid1.Size = new System.Drawing.Size(706, 262);
            this.kassenRechPosGrid1.TabIndex = 20;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "Datum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(113, 89);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Properties.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(96, 20);
            this.dateEdit1.TabIndex = 17;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "SkontoTage", true));
            this.textEdit4.Location = new System.Drawing.Point(113, 141);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(96, 20);
            this.textEdit4.TabIndex = 19;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "SkontoProzent", true));
            this.textEdit3.Location = new System.Drawing.Point(113, 115);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(96, 20);
            this.textEdit3.TabIndex = 18;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "ExtKopfNo", true));
            this.textEdit2.Location = new System.Drawing.Point(113, 62);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.NullValuePrompt = "(automatisch)";
            this.textEdit2.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(96, 20);
            this.textEdit2.TabIndex = 16;
            // 
            // dfKostentraeger
            // 
            this.dfKostentraeger.Location = new System.Drawing.Point(113, 36);
            this.dfKostentraeger.Name = "dfKostentraeger";
            this.dfKostentraeger.Properties.ReadOnly = true;
            this.dfKostentraeger.Size = new System.Drawing.Size(482, 20);
            this.dfKostentraeger.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 144);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 13);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "Skonto Tage";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(15, 118);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(47, 13);
            this.labelControl5.TabIndex = 12;
            this.labelControl5.Text = "Skonto %";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 92);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(83, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Rechnungsdatum";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Rechnung Nr.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "Rechnung an";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(69, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Versanddatum";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 62);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(63, 13);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "Versanddatei";
            // 
            // dfVersDat
            // 
            this.dfVersDat.Location = new System.Drawing.Point(92, 33);
            this.dfVersDat.Name = "dfVersDat";
            this.dfVersDat.Properties.ReadOnly = true;
            this.dfVersDat.Size = new System.Drawing.Size(100, 20);
            this.dfVersDat.TabIndex = 21;
            // 
            // dfVersdatei
            // 
            this.dfVersdatei.Location = new System.Drawing.Point(92, 59);
            this.dfVersdatei.Name = "dfVersdatei";
            this.dfVersdatei.Properties.ReadOnly = true;
            this.dfVersdatei.Size = new System.Drawing.Size(100, 20);
            this.dfVersdatei.TabIndex = 21;
            // 
            // pbDatenZeigen
            // 
            this.pbDatenZeigen.Location = new System.Drawing.Point(198, 59);
            this.pbDatenZeigen.Name = "pbDatenZeigen";
            this.pbDatenZeigen.Size = new System.Drawing.Size(75, 23);
            this.pbDatenZeigen.TabIndex = 22;
            this.pbDatenZeigen.Text = "Daten zeigen";
            // 
            // gcAbrech
            // 
            this.gcAbrech.Controls.Add(this.pbDatenZeigen);
            this.gcAbrech.Controls.Add(this.dfVersDat);
            this.gcAbrech.Controls.Add(this.dfVersdatei);
            this.gcAbrech.Controls.Add(this.labelControl7);
            this.gcAbrech.Controls.Add(this.labelControl3);
            this.gcAbrech.Location = new System.Drawing.Point(306, 65);
            this.gcAbrech.Name = "gcAbrech";
            this.gcAbrech.Size = new System.Drawing.Size(289, 96);
            this.gcAbrech.TabIndex = 23;
            this.gcAbrech.Text = "Abrechnungs-Informationen";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(7, 180);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPos;
            this.xtraTabControl1.Size = new System.Drawing.Size(712, 290);
            this.xtraTabControl1.TabIndex = 24;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPos,
            this.tabAdr});
            // 
            // tabPos
            // 
            this.tabPos.Controls.Add(this.kassenRechPosGrid1);
            this.tabPos.Name = "tabPos";
            this.tabPos.Size = new System.Drawing.Size(706, 262);
            this.tabPos.Text = "Positionen";
            // 
            // tabAdr
            // 
            this.tabAdr.Controls.Add(this.cbScheinAdrManuell);
            this.tabAdr.Controls.Add(this.cbRechAdrManuell);
            this.tabAdr.Controls.Add(this.dfScheinAdr);
            this.tabAdr.Controls.Add(this.dfRechAdr);
            this.tabAdr.Controls.Add(this.labelControl9);
            this.tabAdr.Controls.Add(this.labelControl8);
            this.tabAdr.Name = "tabAdr";
            this.tabAdr.Size = new System.Drawing.Size(706, 262);
            this.tabAdr.Text = "Rechnungs- und Begleitscheinadresse";
            // 
            // cbScheinAdrManuell
            // 
            this.cbScheinAdrManuell.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "UseManuelleBegleitscheinAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbScheinAdrManuell.Location = new System.Drawing.Point(336, 145);
            this.cbScheinAdrManuell.Name = "cbScheinAdrManuell";
            this.cbScheinAdrManuell.Properties.Caption = "Begleitschein-Adresse selbst eingeben";
            this.cbScheinAdrManuell.Size = new System.Drawing.Size(216, 19);
            this.cbScheinAdrManuell.TabIndex = 2;
            // 
            // cbRechAdrManuell
            // 
            this.cbRechAdrManuell.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRechnung, "UseManuelleRechnungsAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbRechAdrManuell.Location = new System.Drawing.Point(22, 145);
            this.cbRechAdrManuell.Name = "cbRechAdrManuell";
            this.cbRechAdrManuell.Properties.Caption = "Rechnungsadresse selbst eingeben";
            this.cbRechAdrManuell.Size = new System.Drawing.Size(216, 19);
            this.cbRechAdrManuell.TabIndex = 2;
            // 
            // dfScheinAdr
            // 
            this.dfScheinAdr.Location = new System.Drawing.Point(336, 47);
            this.dfScheinAdr.Name = "dfScheinAdr";
            this.dfScheinAdr.Properties.WordWrap = false;
            this.dfScheinAdr.Size = new System.Drawing.Size(251, 77);
            this.dfScheinAdr.TabIndex = 1;
            // 
            // dfRechAdr
            // 
            this.dfRechAdr.Location = new System.Drawing.Point(22, 47);
            this.dfRechAdr.Name = "dfRechAdr";
            this.dfRechAdr.Properties.WordWrap = false;
            this.dfRechAdr.Size = new System.Drawing.Size(251, 77);
            this.dfRechAdr.TabIndex = 1;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(337, 19);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(134, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Begleitschein-Anschrift:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(17, 19);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(115, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Rechnungsanschrift:";
            // 
            // KassenRechnungDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "KassenRechnungDisplayForm";
            this.Size = new System.Drawing.Size(722, 476);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsRechnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKostentraeger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersDat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersdatei.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAbrech)).EndInit();
            this.gcAbrech.ResumeLayout(false);
            this.gcAbrech.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPos.ResumeLayout(false);
            this.tabAdr.ResumeLayout(false);
            this.tabAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheinAdrManuell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRechAdrManuell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfScheinAdr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfRechAdr.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
