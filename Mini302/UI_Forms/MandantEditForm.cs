/*
 * Provides the edit screen for one Mandant record on top of the BaseMaske hooks. For a new record,
 * RecordInitialize adds the preset _mandant to _con.Mandanten; for an existing one, RecordLoad
 * swaps in the stored entity. MaskeLoaded then binds whichever instance _mandant holds to
 * bsMandant, which every editor binds to. Before saving, validator errors block the save, while
 * warnings let the user choose whether to continue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Resources;

namespace Pin.Mini302.UI_Forms {
    public class MandantEditForm : BaseMaske
    {
        private IContainer components = null;
        private BindingSource bsMandant;
        /// <summary>
        /// Created up front so RecordInitialize has an entity to add; RecordLoad replaces it, which
        /// is why binding waits until MaskeLoaded.
        /// </summary>
        private Mandant _mandant = new Mandant();
        private TextEdit textEdit1;
        private UI_SelectFields.TarifBereichDropDown tarifBereichDropDown1;
        private LabelControl labelControl13;
        private LabelControl labelControl12;
        private LabelControl labelControl8;
        private LabelControl labelControl11;
        private UI_SelectFields.AbrechnungsCodeDropDown abrechnungsCodeDropDown1;
        private UI_SelectFields.BundeslandDropDown bundeslandDropDown1;
        private MemoEdit dfAnschrift;
        private TextEdit dfOrt;
        private TextEdit dfPlz;
        private TextEdit dfUstId;
        private TextEdit dfStrasse;
        private TextEdit dfName;
        private TextEdit dfIk;
        private LabelControl labelControl9;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl10;
        private LabelControl labelControl1;

        public MandantEditForm(Int32 recordId, Int32 menueId)
            : base(recordId, menueId)
        {            
            InitializeComponent();
            this.MaskeTitel = "Mandant bearbeiten";
            this.MaskeIcon = Icons.layout;
            dfName.Validated += DfNameValidated;
        }

        protected override void RecordInitialize() {
            _con.Mandanten.Add(_mandant);
        }

        protected override void RecordLoad(int id) {
            // Find yields null for an id with no record, and MaskeLoaded would then bind that
            // null.
            _mandant = _con.Mandanten.Find(id);
        }

        protected override void MaskeLoaded() {
            // Replaces the type-only DataSource set in InitializeComponent, so the editors show
            // this instance's values.
            bsMandant.DataSource = _mandant;
            base.MaskeLoaded();
        }

        protected override bool MaskeBeforeSave() {
            // Errors stop the save at once; warnings are only checked once no errors remain.
            var errorResult = MandantValidator.Validate(_con, _mandant);
            if (!errorResult.IsValid) {
                ShowErrors(new List<DbEntityValidationResult> { errorResult });
                return false;
            }
            var warningResult = MandantValidator.Warnings(_con, _mandant);
            if (!warningResult.IsValid) {
                // Only an answer of No cancels; any other result goes on to the base class check.
                if (ShowWarnings(warningResult, "Der Mandant kann zwar gespeichert, aber aus folgenden Gründen nicht zur Abrechnung verwendet werden:",
                        "Sie können den Mandanten jetzt speichern, müssen ihn aber vor der Abrechnung nochmal bearbeiten.") == DialogResult.No) {
                    return false;
                }
            }
            return base.MaskeBeforeSave();
        }

        protected override RecordAudit GetAuditObject() {
            return _mandant;
        }

        private void DfNameValidated(object sender, EventArgs eventArgs) {
            // Copies the name only into a blank address, so a typed address is kept; for example,
            // name "A" with a blank Anschrift gives Anschrift "A".
            if (string.IsNullOrWhiteSpace(dfAnschrift.Text)) {
                dfAnschrift.Text = dfName.Text;
            }
        }

        #region VS Kram
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three drop-downs write back to the source on each property change, while the text
        /// editors use the default binding update.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bsMandant = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tarifBereichDropDown1 = new Pin.Mini302.UI_SelectFields.TarifBereichDropDown();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.abrechnungsCodeDropDown1 = new Pin.Mini302.UI_SelectFields.AbrechnungsCodeDropDown();
            this.bundeslandDropDown1 = new Pin.Mini302.UI_SelectFields.BundeslandDropDown();
            this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfUstId = new DevExpress.XtraEditors.TextEdit();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.dfName = new DevExpress.XtraEditors.TextEdit();
            this.dfIk = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.textEdit1);
            this._panel.Controls.Add(this.tarifBereichDropDown1);
            this._panel.Controls.Add(this.labelControl13);
            this._panel.Controls.Add(this.labelControl12);
            this._panel.Controls.Add(this.labelControl8);
            this._panel.Controls.Add(this.labelControl11);
            this._panel.Controls.Add(this.abrechnungsCodeDropDown1);
            this._panel.Controls.Add(this.bundeslandDropDown1);
            this._panel.Controls.Add(this.dfAnschrift);
            this._panel.Controls.Add(this.dfOrt);
            this._panel.Controls.Add(this.dfPlz);
            this._panel.Controls.Add(this.dfUstId);
            this._panel.Controls.Add(this.dfStrasse);
            this._panel.Controls.Add(this.dfName);
            this._panel.Controls.Add(this.dfIk);
            this._panel.Controls.Add(this.labelControl9);
            this._panel.Controls.Add(this.labelControl6);
            this._panel.Controls.Add(this.labelControl5);
            this._panel.Controls.Add(this.labelControl4);
            this._panel.Controls.Add(this.labelControl3);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Controls.Add(this.labelControl10);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(586, 483);
            this._panel.TabIndex = 1;
            // 
            // bsMandant
            // 
            this.bsMandant.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Mandant);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "SonderTarif", true));
            this.textEdit1.Location = new System.Drawing.Point(114, 376);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.MaxLength = 3;
            this.textEdit1.Size = new System.Drawing.Size(55, 20);
            this.textEdit1.TabIndex = 49;
            // 
            // tarifBereichDropDown1
            // 
            this.tarifBereichDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "TarifBereich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tarifBereichDropDown1.KennzeichenKuerzelInt = 0;
            this.tarifBereichDropDown1.KennzeichenKuerzelString = "";
            this.tarifBereichDropDown1.Location = new System.Drawing.Point(114, 350);
            this.tarifBereichDropDown1.Name = "tarifBereichDropDown1";
            this.tarifBereichDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tarifBereichDropDown1.Properties.Items.AddRange(new object[] {
            "00 - Bundeseinheitlicher Tarif",
            "01 - Schleswig-Holstein",
            "02 - Hamburg",
            "03 - Niedersachsen",
            "04 - Bremen",
            "05 - Nordrhein-Westfalen",
            "06 - Hessen",
            "07 - Rheinland-Pfalz",
            "08 - Baden-Württemberg",
            "09 - Bayern",
            "10 - Saarland",
            "11 - Berlin",
            "12 - Brandenburg",
            "13 - Mecklenburg-Vorpommern",
            "14 - Sachsen",
            "15 - Sachsen-Anhalt",
            "16 - Thüringen",
            "17 - Stuttgart und Karlsruhe",
            "18 - Freiburg und Tübingen",
            "19 - Berlin West",
            "20 - Nordrhein",
            "21 - Westfalen-Lippe",
            "22 - Lippe",
            "23 - Berlin (gesamt)",
            "24 - Bundeseinheitlicher Tarif (West)",
            "25 - Bundeseinheitlicher Tarif (Ost)",
            "90 - sonstiger länderübergreifender Tarif",
            "98 - Vertrag auf Kassenebene",
            "99 - Vertrag auf Kassenebene"});
            this.tarifBereichDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tarifBereichDropDown1.ShowNoKeys = false;
            this.tarifBereichDropDown1.Size = new System.Drawing.Size(217, 20);
            this.tarifBereichDropDown1.TabIndex = 48;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(337, 353);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(75, 13);
            this.labelControl13.TabIndex = 46;
            this.labelControl13.Text = "(Vorgabe: \"00\")";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(175, 379);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(81, 13);
            this.labelControl12.TabIndex = 45;
            this.labelControl12.Text = "(Vorgabe: \"000\")";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(26, 379);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(55, 13);
            this.labelControl8.TabIndex = 44;
            this.labelControl8.Text = "Sondertarif";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(24, 353);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(57, 13);
            this.labelControl11.TabIndex = 47;
            this.labelControl11.Text = "Tarifbereich";
            // 
            // abrechnungsCodeDropDown1
            // 
            this.abrechnungsCodeDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "AbrechnungsCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.abrechnungsCodeDropDown1.KennzeichenKuerzelInt = 0;
            this.abrechnungsCodeDropDown1.KennzeichenKuerzelString = "";
            this.abrechnungsCodeDropDown1.Location = new System.Drawing.Point(114, 324);
            this.abrechnungsCodeDropDown1.Name = "abrechnungsCodeDropDown1";
            this.abrechnungsCodeDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.abrechnungsCodeDropDown1.Properties.Items.AddRange(new object[] {
            "12 - Augenoptiker",
            "13 - Augenarzt",
            "14 - Hörgeräteakustiker",
            "15 - Orthopädiemechaniker/Bandagist/Sanitätshaus",
            "16 - Orthopädieschuhmacher",
            "17 - Orthopäde",
            "19 - sonstiger Hilfsmittellieferant"});
            this.abrechnungsCodeDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.abrechnungsCodeDropDown1.ShowNoKeys = false;
            this.abrechnungsCodeDropDown1.Size = new System.Drawing.Size(217, 20);
            this.abrechnungsCodeDropDown1.TabIndex = 35;
            // 
            // bundeslandDropDown1
            // 
            this.bundeslandDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelInt", this.bsMandant, "BundesLand", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.bundeslandDropDown1.KennzeichenKuerzelInt = 0;
            this.bundeslandDropDown1.KennzeichenKuerzelString = "";
            this.bundeslandDropDown1.Location = new System.Drawing.Point(114, 286);
            this.bundeslandDropDown1.Name = "bundeslandDropDown1";
            this.bundeslandDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bundeslandDropDown1.Properties.Items.AddRange(new object[] {
            "01 - Schleswig-Holstein",
            "02 - Hamburg",
            "03 - Niedersachsen",
            "04 - Bremen",
            "05 - Nordrhein-Westfalen",
            "06 - Hessen",
            "07 - Rheinland-Pfalz",
            "08 - Baden-Württemberg",
            "09 - Bayern",
            "10 - Saarland",
            "11 - Berlin",
            "12 - Brandenburg",
            "13 - Mecklenburg-Vorpommern",
            "14 - Sachsen",
            "15 - Sachsen-Anhalt",
            "16 - Thüringen",
            "99 - Alle Bundesländer"});
            this.bundeslandDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bundeslandDropDown1.ShowNoKeys = false;
            this.bundeslandDropDown1.Size = new System.Drawing.Size(217, 20);
            this.bundeslandDropDown1.TabIndex = 34;
            // 
            // dfAnschrift
            // 
            this.dfAnschrift.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Anschrift", true));
            this.dfAnschrift.Location = new System.Drawing.Point(114, 129);
            this.dfAnschrift.Name = "dfAnschrift";
            this.dfAnschrift.Size = new System.Drawing.Size(297, 46);
            this.dfAnschrift.TabIndex = 29;
            this.dfAnschrift.UseOptimizedRendering = true;
            // 
            // dfOrt
            // 
            this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Ort", true));
            this.dfOrt.Location = new System.Drawing.Point(175, 207);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(236, 20);
            this.dfOrt.TabIndex = 32;
            // 
            // dfPlz
            // 
            this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Plz", true));
            this.dfPlz.Location = new System.Drawing.Point(114, 207);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(55, 20);
            this.dfPlz.TabIndex = 31;
            // 
            // dfUstId
            // 
            this.dfUstId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "UstId", true));
            this.dfUstId.Location = new System.Drawing.Point(114, 248);
            this.dfUstId.Name = "dfUstId";
            this.dfUstId.Size = new System.Drawing.Size(297, 20);
            this.dfUstId.TabIndex = 33;
            // 
            // dfStrasse
            // 
            this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Strasse", true));
            this.dfStrasse.Location = new System.Drawing.Point(114, 181);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(297, 20);
            this.dfStrasse.TabIndex = 30;
            // 
            // dfName
            // 
            this.dfName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Name", true));
            this.dfName.Location = new System.Drawing.Point(114, 102);
            this.dfName.Name = "dfName";
            this.dfName.Size = new System.Drawing.Size(297, 20);
            this.dfName.TabIndex = 28;
            // 
            // dfIk
            // 
            this.dfIk.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "EigeneIk", true));
            this.dfIk.Location = new System.Drawing.Point(114, 69);
            this.dfIk.Name = "dfIk";
            this.dfIk.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dfIk.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dfIk.Properties.MaxLength = 10;
            this.dfIk.Size = new System.Drawing.Size(100, 20);
            this.dfIk.TabIndex = 27;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(24, 289);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(55, 13);
            this.labelControl9.TabIndex = 41;
            this.labelControl9.Text = "Bundesland";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(24, 327);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(86, 13);
            this.labelControl6.TabIndex = 40;
            this.labelControl6.Text = "Abrechnungscode";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(24, 251);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(32, 13);
            this.labelControl5.TabIndex = 39;
            this.labelControl5.Text = "USt.ID";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(24, 210);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 13);
            this.labelControl4.TabIndex = 38;
            this.labelControl4.Text = "Plz | Ort";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(24, 184);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 13);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "Strasse";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(24, 132);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 13);
            this.labelControl2.TabIndex = 36;
            this.labelControl2.Text = "Anschrift";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(24, 72);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 13);
            this.labelControl10.TabIndex = 42;
            this.labelControl10.Text = "IK Nummer";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 105);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 13);
            this.labelControl1.TabIndex = 43;
            this.labelControl1.Text = "Name";
            // 
            // MandantEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "MandantEditForm";
            this.Size = new System.Drawing.Size(586, 483);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
