namespace Pin.Mini302.UI_Forms
{
    partial class ArtikelEditForm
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
            this.bsArtikel = new System.Windows.Forms.BindingSource(this.components);
            this.bsArtikelStamm = new System.Windows.Forms.BindingSource(this.components);
            this.bsMwst = new System.Windows.Forms.BindingSource(this.components);
            this.bsGruppe = new System.Windows.Forms.BindingSource(this.components);
            this.bsKassenPreise = new System.Windows.Forms.BindingSource(this.components);
            this.lbExtArtikelNo = new DevExpress.XtraEditors.LabelControl();
            this.dfExtArtikelNo = new DevExpress.XtraEditors.TextEdit();
            this.lbBezeichnung = new DevExpress.XtraEditors.LabelControl();
            this.dfBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.lbHimiNummer = new DevExpress.XtraEditors.LabelControl();
            this.himiNummerDropDown1 = new Pin.Mini302.UI_SelectFields.HimiNummerDropDown();
            this.lbKennzeichen = new DevExpress.XtraEditors.LabelControl();
            this.himiKennzeichenDropDown1 = new Pin.Mini302.UI_SelectFields.HimiKennzeichenDropDown();
            this.lbHimiTyp = new DevExpress.XtraEditors.LabelControl();
            this.himiTypDropDown1 = new Pin.Mini302.UI_SelectFields.HimiTypDropDown();
            this.lbGruppe = new DevExpress.XtraEditors.LabelControl();
            this.dfGruppe = new DevExpress.XtraEditors.LookUpEdit();
            this.lbPreis = new DevExpress.XtraEditors.LabelControl();
            this.dfPreis = new DevExpress.XtraEditors.CalcEdit();
            this.lbMwst = new DevExpress.XtraEditors.LabelControl();
            this.dfMwst = new DevExpress.XtraEditors.LookUpEdit();
            this.lbBeschreibung = new DevExpress.XtraEditors.LabelControl();
            this.dfBeschreibung = new DevExpress.XtraEditors.MemoEdit();
            this.lbKassenPreise = new DevExpress.XtraEditors.LabelControl();
            this.gcKassenPreise = new DevExpress.XtraGrid.GridControl();
            this.gvKassenPreise = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVerbandName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreisVorgabeBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHimiNummerVorgabe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLegs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbPreisNeu = new DevExpress.XtraEditors.SimpleButton();
            this.pbPreisBearbeiten = new DevExpress.XtraEditors.SimpleButton();
            this.pbPreisLoeschen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikelStamm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMwst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenPreise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtArtikelNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPreis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMwst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBeschreibung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenPreise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenPreise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.pbPreisLoeschen);
            this._panel.Controls.Add(this.pbPreisBearbeiten);
            this._panel.Controls.Add(this.pbPreisNeu);
            this._panel.Controls.Add(this.gcKassenPreise);
            this._panel.Controls.Add(this.lbKassenPreise);
            this._panel.Controls.Add(this.dfBeschreibung);
            this._panel.Controls.Add(this.lbBeschreibung);
            this._panel.Controls.Add(this.dfMwst);
            this._panel.Controls.Add(this.lbMwst);
            this._panel.Controls.Add(this.dfPreis);
            this._panel.Controls.Add(this.lbPreis);
            this._panel.Controls.Add(this.dfGruppe);
            this._panel.Controls.Add(this.lbGruppe);
            this._panel.Controls.Add(this.himiTypDropDown1);
            this._panel.Controls.Add(this.lbHimiTyp);
            this._panel.Controls.Add(this.himiKennzeichenDropDown1);
            this._panel.Controls.Add(this.lbKennzeichen);
            this._panel.Controls.Add(this.himiNummerDropDown1);
            this._panel.Controls.Add(this.lbHimiNummer);
            this._panel.Controls.Add(this.dfBezeichnung);
            this._panel.Controls.Add(this.lbBezeichnung);
            this._panel.Controls.Add(this.dfExtArtikelNo);
            this._panel.Controls.Add(this.lbExtArtikelNo);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(640, 420);
            this._panel.TabIndex = 1;
            // 
            // bsArtikel
            // 
            this.bsArtikel.DataSource = typeof(Pin.Mini302.Datenbank.Daten.ArtikelDaten);
            // 
            // bsArtikelStamm
            // 
            this.bsArtikelStamm.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Artikel);
            // 
            // bsMwst
            // 
            this.bsMwst.DataSource = typeof(Pin.Mini302.Datenbank.Daten.MwstSatz);
            // 
            // bsGruppe
            // 
            this.bsGruppe.DataSource = typeof(Pin.Mini302.Datenbank.Daten.ArtikelGruppe);
            // 
            // bsKassenPreise
            // 
            this.bsKassenPreise.DataSource = typeof(Pin.Mini302.Datenbank.Daten.KassenPreis);
            // 
            // lbExtArtikelNo
            // 
            this.lbExtArtikelNo.Location = new System.Drawing.Point(16, 72);
            this.lbExtArtikelNo.Name = "lbExtArtikelNo";
            this.lbExtArtikelNo.Size = new System.Drawing.Size(100, 13);
            this.lbExtArtikelNo.TabIndex = 0;
            this.lbExtArtikelNo.Text = "Artikel-Nr.";
            // 
            // dfExtArtikelNo
            // 
            this.dfExtArtikelNo.Location = new System.Drawing.Point(120, 69);
            this.dfExtArtikelNo.Name = "dfExtArtikelNo";
            this.dfExtArtikelNo.Size = new System.Drawing.Size(120, 20);
            this.dfExtArtikelNo.TabIndex = 1;
            this.dfExtArtikelNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "ExtArtikelNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbBezeichnung
            // 
            this.lbBezeichnung.Location = new System.Drawing.Point(16, 98);
            this.lbBezeichnung.Name = "lbBezeichnung";
            this.lbBezeichnung.Size = new System.Drawing.Size(100, 13);
            this.lbBezeichnung.TabIndex = 2;
            this.lbBezeichnung.Text = "Bezeichnung";
            // 
            // dfBezeichnung
            // 
            this.dfBezeichnung.Location = new System.Drawing.Point(120, 95);
            this.dfBezeichnung.Name = "dfBezeichnung";
            this.dfBezeichnung.Size = new System.Drawing.Size(400, 20);
            this.dfBezeichnung.TabIndex = 3;
            this.dfBezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "Bezeichnung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbHimiNummer
            // 
            this.lbHimiNummer.Location = new System.Drawing.Point(16, 124);
            this.lbHimiNummer.Name = "lbHimiNummer";
            this.lbHimiNummer.Size = new System.Drawing.Size(100, 13);
            this.lbHimiNummer.TabIndex = 4;
            this.lbHimiNummer.Text = "Hilfsmittel-Nr.";
            // 
            // himiNummerDropDown1
            // 
            this.himiNummerDropDown1.Location = new System.Drawing.Point(120, 121);
            this.himiNummerDropDown1.Name = "himiNummerDropDown1";
            this.himiNummerDropDown1.Size = new System.Drawing.Size(120, 20);
            this.himiNummerDropDown1.TabIndex = 5;
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("HilfsmittelBeschreibung", this.bsArtikel, "Beschreibung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("HilfsmittelBezeichnung", this.bsArtikel, "Bezeichnung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("Hilfsmittelnummer", this.bsArtikel, "HilfsmittelNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.himiNummerDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "HilfsmittelNummer", true));
            // 
            // lbKennzeichen
            // 
            this.lbKennzeichen.Location = new System.Drawing.Point(256, 124);
            this.lbKennzeichen.Name = "lbKennzeichen";
            this.lbKennzeichen.Size = new System.Drawing.Size(70, 13);
            this.lbKennzeichen.TabIndex = 6;
            this.lbKennzeichen.Text = "Kennzeichen";
            // 
            // himiKennzeichenDropDown1
            // 
            this.himiKennzeichenDropDown1.Location = new System.Drawing.Point(330, 121);
            this.himiKennzeichenDropDown1.Name = "himiKennzeichenDropDown1";
            this.himiKennzeichenDropDown1.Size = new System.Drawing.Size(190, 20);
            this.himiKennzeichenDropDown1.TabIndex = 7;
            this.himiKennzeichenDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzel", this.bsArtikel, "HilfsmittelKennzeichen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbHimiTyp
            // 
            this.lbHimiTyp.Location = new System.Drawing.Point(16, 150);
            this.lbHimiTyp.Name = "lbHimiTyp";
            this.lbHimiTyp.Size = new System.Drawing.Size(100, 13);
            this.lbHimiTyp.TabIndex = 8;
            this.lbHimiTyp.Text = "Hilfsmitteltyp";
            // 
            // himiTypDropDown1
            // 
            this.himiTypDropDown1.Location = new System.Drawing.Point(120, 147);
            this.himiTypDropDown1.Name = "himiTypDropDown1";
            this.himiTypDropDown1.Size = new System.Drawing.Size(120, 20);
            this.himiTypDropDown1.TabIndex = 9;
            this.himiTypDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.bsArtikel, "HilfsmittelTyp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbGruppe
            // 
            this.lbGruppe.Location = new System.Drawing.Point(256, 150);
            this.lbGruppe.Name = "lbGruppe";
            this.lbGruppe.Size = new System.Drawing.Size(70, 13);
            this.lbGruppe.TabIndex = 10;
            this.lbGruppe.Text = "Artikelgruppe";
            // 
            // dfGruppe
            // 
            this.dfGruppe.Location = new System.Drawing.Point(330, 147);
            this.dfGruppe.Name = "dfGruppe";
            this.dfGruppe.Size = new System.Drawing.Size(190, 20);
            this.dfGruppe.TabIndex = 11;
            this.dfGruppe.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikelStamm, "ArtikelGruppeId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dfGruppe.Properties.DataSource = this.bsGruppe;
            this.dfGruppe.Properties.DisplayMember = "Name";
            this.dfGruppe.Properties.ValueMember = "ArtikelGruppeId";
            // 
            // lbPreis
            // 
            this.lbPreis.Location = new System.Drawing.Point(16, 176);
            this.lbPreis.Name = "lbPreis";
            this.lbPreis.Size = new System.Drawing.Size(100, 13);
            this.lbPreis.TabIndex = 12;
            this.lbPreis.Text = "Preis brutto (€)";
            // 
            // dfPreis
            // 
            this.dfPreis.Location = new System.Drawing.Point(120, 173);
            this.dfPreis.Name = "dfPreis";
            this.dfPreis.Size = new System.Drawing.Size(120, 20);
            this.dfPreis.TabIndex = 13;
            this.dfPreis.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "StandardPreisBrutto", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbMwst
            // 
            this.lbMwst.Location = new System.Drawing.Point(256, 176);
            this.lbMwst.Name = "lbMwst";
            this.lbMwst.Size = new System.Drawing.Size(70, 13);
            this.lbMwst.TabIndex = 14;
            this.lbMwst.Text = "MwSt.";
            // 
            // dfMwst
            // 
            this.dfMwst.Location = new System.Drawing.Point(330, 173);
            this.dfMwst.Name = "dfMwst";
            this.dfMwst.Size = new System.Drawing.Size(190, 20);
            this.dfMwst.TabIndex = 15;
            this.dfMwst.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikelStamm, "MwstSatzId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dfMwst.Properties.DataSource = this.bsMwst;
            this.dfMwst.Properties.DisplayMember = "DisplayText";
            this.dfMwst.Properties.ValueMember = "MwstSatzId";
            // 
            // lbBeschreibung
            // 
            this.lbBeschreibung.Location = new System.Drawing.Point(16, 202);
            this.lbBeschreibung.Name = "lbBeschreibung";
            this.lbBeschreibung.Size = new System.Drawing.Size(100, 13);
            this.lbBeschreibung.TabIndex = 16;
            this.lbBeschreibung.Text = "Beschreibung";
            // 
            // dfBeschreibung
            // 
            this.dfBeschreibung.Location = new System.Drawing.Point(120, 199);
            this.dfBeschreibung.Name = "dfBeschreibung";
            this.dfBeschreibung.TabIndex = 17;
            this.dfBeschreibung.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsArtikel, "Beschreibung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dfBeschreibung.Size = new System.Drawing.Size(400, 60);
            // 
            // lbKassenPreise
            // 
            this.lbKassenPreise.Location = new System.Drawing.Point(16, 272);
            this.lbKassenPreise.Name = "lbKassenPreise";
            this.lbKassenPreise.Size = new System.Drawing.Size(150, 13);
            this.lbKassenPreise.TabIndex = 18;
            this.lbKassenPreise.Text = "Preisvorgaben der Kassen";
            // 
            // gcKassenPreise
            // 
            this.gcKassenPreise.Location = new System.Drawing.Point(120, 272);
            this.gcKassenPreise.Name = "gcKassenPreise";
            this.gcKassenPreise.Size = new System.Drawing.Size(400, 130);
            this.gcKassenPreise.TabIndex = 19;
            this.gcKassenPreise.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.gcKassenPreise.DataSource = this.bsKassenPreise;
            this.gcKassenPreise.MainView = this.gvKassenPreise;
            this.gcKassenPreise.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKassenPreise});
            // 
            // gvKassenPreise
            // 
            this.gvKassenPreise.Name = "gvKassenPreise";
            this.gvKassenPreise.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVerbandName,
            this.colIkNummer,
            this.colPreisVorgabeBrutto,
            this.colHimiNummerVorgabe,
            this.colLegs});
            this.gvKassenPreise.GridControl = this.gcKassenPreise;
            this.gvKassenPreise.OptionsView.ShowGroupPanel = false;
            this.gvKassenPreise.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvKassenPreise.OptionsBehavior.Editable = false;
            // 
            // colVerbandName
            // 
            this.colVerbandName.Caption = "Kassenverband";
            this.colVerbandName.FieldName = "VerbandName";
            this.colVerbandName.Name = "colVerbandName";
            this.colVerbandName.OptionsColumn.AllowEdit = false;
            this.colVerbandName.Visible = true;
            this.colVerbandName.VisibleIndex = 0;
            this.colVerbandName.Width = 110;
            // 
            // colIkNummer
            // 
            this.colIkNummer.Caption = "IK-Nummer";
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.OptionsColumn.AllowEdit = false;
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 1;
            this.colIkNummer.Width = 80;
            // 
            // colPreisVorgabeBrutto
            // 
            this.colPreisVorgabeBrutto.Caption = "Preis brutto";
            this.colPreisVorgabeBrutto.FieldName = "PreisVorgabeBrutto";
            this.colPreisVorgabeBrutto.Name = "colPreisVorgabeBrutto";
            this.colPreisVorgabeBrutto.OptionsColumn.AllowEdit = false;
            this.colPreisVorgabeBrutto.Visible = true;
            this.colPreisVorgabeBrutto.VisibleIndex = 2;
            this.colPreisVorgabeBrutto.Width = 80;
            // 
            // colHimiNummerVorgabe
            // 
            this.colHimiNummerVorgabe.Caption = "Hilfsmittel-Nr.";
            this.colHimiNummerVorgabe.FieldName = "HimiNummerVorgabe";
            this.colHimiNummerVorgabe.Name = "colHimiNummerVorgabe";
            this.colHimiNummerVorgabe.OptionsColumn.AllowEdit = false;
            this.colHimiNummerVorgabe.Visible = true;
            this.colHimiNummerVorgabe.VisibleIndex = 3;
            this.colHimiNummerVorgabe.Width = 100;
            // 
            // colLegs
            // 
            this.colLegs.Caption = "LEGS";
            this.colLegs.FieldName = "Legs";
            this.colLegs.Name = "colLegs";
            this.colLegs.OptionsColumn.AllowEdit = false;
            this.colLegs.Visible = true;
            this.colLegs.VisibleIndex = 4;
            this.colLegs.Width = 60;
            // 
            // pbPreisNeu
            // 
            this.pbPreisNeu.Location = new System.Drawing.Point(530, 272);
            this.pbPreisNeu.Name = "pbPreisNeu";
            this.pbPreisNeu.Size = new System.Drawing.Size(90, 23);
            this.pbPreisNeu.TabIndex = 20;
            this.pbPreisNeu.Text = "Neu";
            // 
            // pbPreisBearbeiten
            // 
            this.pbPreisBearbeiten.Location = new System.Drawing.Point(530, 301);
            this.pbPreisBearbeiten.Name = "pbPreisBearbeiten";
            this.pbPreisBearbeiten.Size = new System.Drawing.Size(90, 23);
            this.pbPreisBearbeiten.TabIndex = 21;
            this.pbPreisBearbeiten.Text = "Bearbeiten";
            // 
            // pbPreisLoeschen
            // 
            this.pbPreisLoeschen.Location = new System.Drawing.Point(530, 330);
            this.pbPreisLoeschen.Name = "pbPreisLoeschen";
            this.pbPreisLoeschen.Size = new System.Drawing.Size(90, 23);
            this.pbPreisLoeschen.TabIndex = 22;
            this.pbPreisLoeschen.Text = "Löschen";
            // 
            // ArtikelEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "ArtikelEditForm";
            this.Size = new System.Drawing.Size(640, 420);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenPreise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenPreise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBeschreibung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMwst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPreis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtArtikelNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenPreise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMwst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikelStamm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsArtikel;
        private System.Windows.Forms.BindingSource bsArtikelStamm;
        private System.Windows.Forms.BindingSource bsMwst;
        private System.Windows.Forms.BindingSource bsGruppe;
        private System.Windows.Forms.BindingSource bsKassenPreise;
        private DevExpress.XtraEditors.LabelControl lbExtArtikelNo;
        private DevExpress.XtraEditors.TextEdit dfExtArtikelNo;
        private DevExpress.XtraEditors.LabelControl lbBezeichnung;
        private DevExpress.XtraEditors.TextEdit dfBezeichnung;
        private DevExpress.XtraEditors.LabelControl lbHimiNummer;
        private Pin.Mini302.UI_SelectFields.HimiNummerDropDown himiNummerDropDown1;
        private DevExpress.XtraEditors.LabelControl lbKennzeichen;
        private Pin.Mini302.UI_SelectFields.HimiKennzeichenDropDown himiKennzeichenDropDown1;
        private DevExpress.XtraEditors.LabelControl lbHimiTyp;
        private Pin.Mini302.UI_SelectFields.HimiTypDropDown himiTypDropDown1;
        private DevExpress.XtraEditors.LabelControl lbGruppe;
        private DevExpress.XtraEditors.LookUpEdit dfGruppe;
        private DevExpress.XtraEditors.LabelControl lbPreis;
        private DevExpress.XtraEditors.CalcEdit dfPreis;
        private DevExpress.XtraEditors.LabelControl lbMwst;
        private DevExpress.XtraEditors.LookUpEdit dfMwst;
        private DevExpress.XtraEditors.LabelControl lbBeschreibung;
        private DevExpress.XtraEditors.MemoEdit dfBeschreibung;
        private DevExpress.XtraEditors.LabelControl lbKassenPreise;
        private DevExpress.XtraGrid.GridControl gcKassenPreise;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKassenPreise;
        private DevExpress.XtraGrid.Columns.GridColumn colVerbandName;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colPreisVorgabeBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colHimiNummerVorgabe;
        private DevExpress.XtraGrid.Columns.GridColumn colLegs;
        private DevExpress.XtraEditors.SimpleButton pbPreisNeu;
        private DevExpress.XtraEditors.SimpleButton pbPreisBearbeiten;
        private DevExpress.XtraEditors.SimpleButton pbPreisLoeschen;
    }
}
