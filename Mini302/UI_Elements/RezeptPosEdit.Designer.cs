namespace Pin.Mini302.UI_Elements
{
    partial class RezeptPosEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RezeptPosEdit));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lbHimiNummer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dfMenge = new DevExpress.XtraEditors.TextEdit();
            this.bsPos = new System.Windows.Forms.BindingSource(this.components);
            this.dfEinzelPreis = new DevExpress.XtraEditors.TextEdit();
            this.dfGesamtPreis = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dfBetragKasse = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dfBetragVersicherter = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.gcZuzahlung = new DevExpress.XtraEditors.GroupControl();
            this.pbDelZeitraum = new DevExpress.XtraEditors.SimpleButton();
            this.cmbZzArt = new Pin.Mini302.UI_SelectFields.ZuzahlungsartDropDown();
            this.cbZzManuell = new DevExpress.XtraEditors.CheckEdit();
            this.dfZzBetrag = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.dfZzBis = new DevExpress.XtraEditors.DateEdit();
            this.dfZzVon = new DevExpress.XtraEditors.DateEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.dfVzMon = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.cmbProdBesonder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bsArtikel = new System.Windows.Forms.BindingSource(this.components);
            this.cmbLegs = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.dfMwst = new DevExpress.XtraEditors.ComboBoxEdit();
            this.himiTypDropDown1 = new Pin.Mini302.UI_SelectFields.HimiTypDropDown();
            this.himiKennzeichenDropDown1 = new Pin.Mini302.UI_SelectFields.HimiKennzeichenDropDown();
            this.himiNummerDropDown1 = new Pin.Mini302.UI_SelectFields.HimiNummerDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.dfMenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEinzelPreis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGesamtPreis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBetragKasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBetragVersicherter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcZuzahlung)).BeginInit();
            this.gcZuzahlung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZzArt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZzManuell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBetrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBis.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzVon.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzVon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVzMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProdBesonder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLegs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMwst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiTypDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiKennzeichenDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiNummerDropDown1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbHimiNummer
            // 
            this.lbHimiNummer.Location = new System.Drawing.Point(3, 6);
            this.lbHimiNummer.Name = "lbHimiNummer";
            this.lbHimiNummer.Size = new System.Drawing.Size(65, 13);
            this.lbHimiNummer.TabIndex = 0;
            this.lbHimiNummer.Text = "Hilfsmittel-Nr.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(153, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Kennzeichen";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(307, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(18, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Typ";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 63);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Menge";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(58, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Stückpreis";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(154, 63);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(100, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Gesamtpreis (brutto)";
            // 
            // dfMenge
            // 
            this.dfMenge.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "Menge", true));
            this.dfMenge.Location = new System.Drawing.Point(3, 83);
            this.dfMenge.Name = "dfMenge";
            this.dfMenge.Properties.Mask.EditMask = "f0";
            this.dfMenge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.dfMenge.Size = new System.Drawing.Size(32, 20);
            this.dfMenge.TabIndex = 4;
            // 
            // bsPos
            // 
            this.bsPos.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Position);
            // 
            // dfEinzelPreis
            // 
            this.dfEinzelPreis.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "EinzelPreisBrutto", true));
            this.dfEinzelPreis.Location = new System.Drawing.Point(53, 83);
            this.dfEinzelPreis.Name = "dfEinzelPreis";
            this.dfEinzelPreis.Size = new System.Drawing.Size(81, 20);
            this.dfEinzelPreis.TabIndex = 5;
            // 
            // dfGesamtPreis
            // 
            this.dfGesamtPreis.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "GesamtPreisBrutto", true));
            this.dfGesamtPreis.Location = new System.Drawing.Point(154, 83);
            this.dfGesamtPreis.Name = "dfGesamtPreis";
            this.dfGesamtPreis.Properties.ReadOnly = true;
            this.dfGesamtPreis.Size = new System.Drawing.Size(98, 20);
            this.dfGesamtPreis.TabIndex = 6;
            this.dfGesamtPreis.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(41, 86);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(6, 13);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "X";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(140, 86);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(8, 13);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "=";
            // 
            // dfBetragKasse
            // 
            this.dfBetragKasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "KassenBetragBrutto", true));
            this.dfBetragKasse.Location = new System.Drawing.Point(267, 83);
            this.dfBetragKasse.Name = "dfBetragKasse";
            this.dfBetragKasse.Size = new System.Drawing.Size(106, 20);
            this.dfBetragKasse.TabIndex = 7;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(267, 63);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(106, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Zahlungsbetrag Kasse";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(379, 63);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(113, 13);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Eigenanteil Versicherter";
            // 
            // dfBetragVersicherter
            // 
            this.dfBetragVersicherter.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "EigenAnteil", true));
            this.dfBetragVersicherter.Location = new System.Drawing.Point(379, 83);
            this.dfBetragVersicherter.Name = "dfBetragVersicherter";
            this.dfBetragVersicherter.Size = new System.Drawing.Size(113, 20);
            this.dfBetragVersicherter.TabIndex = 8;
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "EigenAnteilManuell", true));
            this.checkEdit1.Location = new System.Drawing.Point(191, 109);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Kassenbetrag und Eigenanteil nicht automatisch berechnen";
            this.checkEdit1.Size = new System.Drawing.Size(311, 19);
            this.checkEdit1.TabIndex = 8;
            // 
            // gcZuzahlung
            // 
            this.gcZuzahlung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcZuzahlung.Controls.Add(this.pbDelZeitraum);
            this.gcZuzahlung.Controls.Add(this.cmbZzArt);
            this.gcZuzahlung.Controls.Add(this.cbZzManuell);
            this.gcZuzahlung.Controls.Add(this.dfZzBetrag);
            this.gcZuzahlung.Controls.Add(this.labelControl14);
            this.gcZuzahlung.Controls.Add(this.labelControl13);
            this.gcZuzahlung.Controls.Add(this.dfZzBis);
            this.gcZuzahlung.Controls.Add(this.dfZzVon);
            this.gcZuzahlung.Controls.Add(this.labelControl12);
            this.gcZuzahlung.Controls.Add(this.dfVzMon);
            this.gcZuzahlung.Controls.Add(this.labelControl15);
            this.gcZuzahlung.Controls.Add(this.labelControl11);
            this.gcZuzahlung.Location = new System.Drawing.Point(3, 134);
            this.gcZuzahlung.Name = "gcZuzahlung";
            this.gcZuzahlung.Size = new System.Drawing.Size(506, 87);
            this.gcZuzahlung.TabIndex = 9;
            this.gcZuzahlung.Text = "Zuzahlung";
            // 
            // pbDelZeitraum
            // 
            this.pbDelZeitraum.Location = new System.Drawing.Point(462, 23);
            this.pbDelZeitraum.Name = "pbDelZeitraum";
            this.pbDelZeitraum.Size = new System.Drawing.Size(27, 23);
            this.pbDelZeitraum.TabIndex = 9;
            this.pbDelZeitraum.Text = "Versorgungszeitraum löschen";
            // 
            // cmbZzArt
            // 
            this.cmbZzArt.Location = new System.Drawing.Point(150, 50);
            this.cmbZzArt.Name = "cmbZzArt";
            this.cmbZzArt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbZzArt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbZzArt.Size = new System.Drawing.Size(187, 20);
            this.cmbZzArt.TabIndex = 4;
            // 
            // cbZzManuell
            // 
            this.cbZzManuell.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "ZuzahlungManuell", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbZzManuell.Location = new System.Drawing.Point(343, 50);
            this.cbZzManuell.Name = "cbZzManuell";
            this.cbZzManuell.Properties.Caption = "Zuzahlung manuell eingeben";
            this.cbZzManuell.Size = new System.Drawing.Size(162, 19);
            this.cbZzManuell.TabIndex = 8;
            // 
            // dfZzBetrag
            // 
            this.dfZzBetrag.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "ZuzahlungsBetrag", true));
            this.dfZzBetrag.Location = new System.Drawing.Point(82, 50);
            this.dfZzBetrag.Name = "dfZzBetrag";
            this.dfZzBetrag.Size = new System.Drawing.Size(62, 20);
            this.dfZzBetrag.TabIndex = 3;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(451, 27);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(4, 13);
            this.labelControl14.TabIndex = 5;
            this.labelControl14.Text = ")";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(326, 27);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(13, 13);
            this.labelControl13.TabIndex = 4;
            this.labelControl13.Text = "bis";
            // 
            // dfZzBis
            // 
            this.dfZzBis.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "VersorgungBis", true));
            this.dfZzBis.EditValue = null;
            this.dfZzBis.Location = new System.Drawing.Point(345, 24);
            this.dfZzBis.Name = "dfZzBis";
            this.dfZzBis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfZzBis.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dfZzBis.Size = new System.Drawing.Size(100, 20);
            this.dfZzBis.TabIndex = 2;
            // 
            // dfZzVon
            // 
            this.dfZzVon.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "VersorgungVon", true));
            this.dfZzVon.EditValue = null;
            this.dfZzVon.Location = new System.Drawing.Point(220, 24);
            this.dfZzVon.Name = "dfZzVon";
            this.dfZzVon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfZzVon.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dfZzVon.Size = new System.Drawing.Size(100, 20);
            this.dfZzVon.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(150, 27);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(64, 13);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "Monate  (von";
            // 
            // dfVzMon
            // 
            this.dfVzMon.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "VersorgungMonate", true));
            this.dfVzMon.Location = new System.Drawing.Point(117, 24);
            this.dfVzMon.Name = "dfVzMon";
            this.dfVzMon.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dfVzMon.Size = new System.Drawing.Size(27, 20);
            this.dfVzMon.TabIndex = 0;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(5, 53);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(69, 13);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "ZZ-Betrag/Pos";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 27);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(105, 13);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "Versorgungszeitraum:";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.dateEdit1);
            this.groupControl1.Controls.Add(this.cmbProdBesonder);
            this.groupControl1.Controls.Add(this.cmbLegs);
            this.groupControl1.Controls.Add(this.labelControl20);
            this.groupControl1.Controls.Add(this.labelControl19);
            this.groupControl1.Controls.Add(this.labelControl18);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Location = new System.Drawing.Point(4, 227);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(506, 99);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Zusätzliche Informationen";
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "AbgabeDatum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(375, 74);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 6;
            // 
            // cmbProdBesonder
            // 
            this.cmbProdBesonder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "ProduktBesonderheiten", true));
            this.cmbProdBesonder.Location = new System.Drawing.Point(165, 74);
            this.cmbProdBesonder.Name = "cmbProdBesonder";
            this.cmbProdBesonder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProdBesonder.Size = new System.Drawing.Size(171, 20);
            this.cmbProdBesonder.TabIndex = 5;
            // 
            // bsArtikel
            // 
            this.bsArtikel.DataSource = typeof(Pin.Mini302.Datenbank.Daten.ArtikelDaten);
            // 
            // cmbLegs
            // 
            this.cmbLegs.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "LeSchluessel", true));
            this.cmbLegs.Location = new System.Drawing.Point(5, 74);
            this.cmbLegs.Name = "cmbLegs";
            this.cmbLegs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLegs.Size = new System.Drawing.Size(138, 20);
            this.cmbLegs.TabIndex = 4;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(375, 55);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(67, 13);
            this.labelControl20.TabIndex = 3;
            this.labelControl20.Text = "Abgabedatum";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(165, 55);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(171, 13);
            this.labelControl19.TabIndex = 3;
            this.labelControl19.Text = "Pos.Nr.  für Produktbesonderheiten";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(4, 55);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(24, 13);
            this.labelControl18.TabIndex = 3;
            this.labelControl18.Text = "LEGS";
            this.labelControl18.ToolTip = "Leistungserbringer-Gruppenschlüssel";
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "Bezeichnung", true));
            this.textEdit2.Location = new System.Drawing.Point(109, 25);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(392, 20);
            this.textEdit2.TabIndex = 1;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(5, 28);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(94, 13);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "Artikelbeschreibung";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(435, 6);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(26, 13);
            this.labelControl21.TabIndex = 2;
            this.labelControl21.Text = "MwSt";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(491, 29);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(11, 13);
            this.labelControl30.TabIndex = 11;
            this.labelControl30.Text = "%";
            // 
            // dfMwst
            // 
            this.dfMwst.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPos, "MwstProzent", true));
            this.dfMwst.Location = new System.Drawing.Point(435, 26);
            this.dfMwst.Name = "dfMwst";
            this.dfMwst.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfMwst.Size = new System.Drawing.Size(50, 20);
            this.dfMwst.TabIndex = 3;
            // 
            // himiTypDropDown1
            // 
            this.himiTypDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.bsArtikel, "HilfsmittelTyp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiTypDropDown1.Location = new System.Drawing.Point(307, 26);
            this.himiTypDropDown1.Name = "himiTypDropDown1";
            this.himiTypDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.himiTypDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.himiTypDropDown1.Size = new System.Drawing.Size(116, 20);
            this.himiTypDropDown1.TabIndex = 2;
            // 
            // himiKennzeichenDropDown1
            // 
            this.himiKennzeichenDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzel", this.bsArtikel, "HilfsmittelKennzeichen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiKennzeichenDropDown1.KennzeichenKuerzel = "";
            this.himiKennzeichenDropDown1.Location = new System.Drawing.Point(153, 27);
            this.himiKennzeichenDropDown1.Name = "himiKennzeichenDropDown1";
            this.himiKennzeichenDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.himiKennzeichenDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.himiKennzeichenDropDown1.Size = new System.Drawing.Size(148, 20);
            this.himiKennzeichenDropDown1.TabIndex = 1;
            // 
            // himiNummerDropDown1
            // 
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("HilfsmittelBeschreibung", this.bsArtikel, "Beschreibung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("HilfsmittelBezeichnung", this.bsArtikel, "Bezeichnung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("Hilfsmittelnummer", this.bsArtikel, "HilfsmittelNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "HilfsmittelNummer", true));
            this.himiNummerDropDown1.HilfsmittelBeschreibung = null;
            this.himiNummerDropDown1.HilfsmittelBezeichnung = null;
            this.himiNummerDropDown1.Hilfsmittelnummer = "";
            this.himiNummerDropDown1.Location = new System.Drawing.Point(3, 25);
            this.himiNummerDropDown1.Name = "himiNummerDropDown1";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.himiNummerDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", "Hilfsmittelkatalog", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.himiNummerDropDown1.Size = new System.Drawing.Size(144, 22);
            this.himiNummerDropDown1.TabIndex = 0;
            // 
            // RezeptPosEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl30);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.gcZuzahlung);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.himiTypDropDown1);
            this.Controls.Add(this.dfGesamtPreis);
            this.Controls.Add(this.dfBetragVersicherter);
            this.Controls.Add(this.dfBetragKasse);
            this.Controls.Add(this.dfEinzelPreis);
            this.Controls.Add(this.dfMenge);
            this.Controls.Add(this.himiKennzeichenDropDown1);
            this.Controls.Add(this.himiNummerDropDown1);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lbHimiNummer);
            this.Controls.Add(this.dfMwst);
            this.Name = "RezeptPosEdit";
            this.Size = new System.Drawing.Size(517, 329);
            ((System.ComponentModel.ISupportInitialize)(this.dfMenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEinzelPreis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGesamtPreis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBetragKasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBetragVersicherter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcZuzahlung)).EndInit();
            this.gcZuzahlung.ResumeLayout(false);
            this.gcZuzahlung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZzArt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZzManuell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBetrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBis.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzBis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzVon.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfZzVon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVzMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProdBesonder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLegs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMwst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiTypDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiKennzeichenDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.himiNummerDropDown1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbHimiNummer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Pin.Mini302.UI_SelectFields.HimiNummerDropDown himiNummerDropDown1;
        private Pin.Mini302.UI_SelectFields.HimiKennzeichenDropDown himiKennzeichenDropDown1;
        private System.Windows.Forms.BindingSource bsArtikel;
        private System.Windows.Forms.BindingSource bsPos;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit dfMenge;
        private DevExpress.XtraEditors.TextEdit dfEinzelPreis;
        private DevExpress.XtraEditors.TextEdit dfGesamtPreis;
        private Pin.Mini302.UI_SelectFields.HimiTypDropDown himiTypDropDown1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit dfBetragKasse;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit dfBetragVersicherter;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.GroupControl gcZuzahlung;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit dfZzBis;
        private DevExpress.XtraEditors.DateEdit dfZzVon;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit dfVzMon;
        private DevExpress.XtraEditors.TextEdit dfZzBetrag;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit cbZzManuell;
        private Pin.Mini302.UI_SelectFields.ZuzahlungsartDropDown cmbZzArt;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbProdBesonder;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLegs;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.ComboBoxEdit dfMwst;
        private DevExpress.XtraEditors.SimpleButton pbDelZeitraum;
    }
}
