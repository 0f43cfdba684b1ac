namespace Pin.Mini302.UI_Forms
{
    partial class PrivatRechnungEditForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsKopf = new System.Windows.Forms.BindingSource(this.components);
            this.bsPos = new System.Windows.Forms.BindingSource(this.components);
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.dfExtKopfNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dfLand = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colArtikel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMenge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEinzelPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGesamtPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMwstProzent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dfSelectKunde = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsKunde = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExtPersonNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit3 = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.dfEins = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtKopfNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKunde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEins.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.groupControl1);
            this._panel.Controls.Add(this.dfSelectKunde);
            this._panel.Controls.Add(this.gridControl1);
            this._panel.Controls.Add(this.dfLand);
            this._panel.Controls.Add(this.labelControl3);
            this._panel.Controls.Add(this.dfOrt);
            this._panel.Controls.Add(this.dfPlz);
            this._panel.Controls.Add(this.dfStrasse);
            this._panel.Controls.Add(this.labelControl5);
            this._panel.Controls.Add(this.labelControl6);
            this._panel.Controls.Add(this.dfAnschrift);
            this._panel.Controls.Add(this.dateEdit1);
            this._panel.Controls.Add(this.dfExtKopfNo);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Controls.Add(this.labelControl4);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(564, 611);
            this._panel.TabIndex = 1;
            // 
            // bsKopf
            // 
            this.bsKopf.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // bsPos
            // 
            this.bsPos.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Position);
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Datum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(103, 59);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(96, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // dfExtKopfNo
            // 
            this.dfExtKopfNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "ExtKopfNo", true));
            this.dfExtKopfNo.Location = new System.Drawing.Point(103, 32);
            this.dfExtKopfNo.Name = "dfExtKopfNo";
            this.dfExtKopfNo.Properties.NullValuePrompt = "(automatisch)";
            this.dfExtKopfNo.Properties.NullValuePromptShowForEmptyValue = true;
            this.dfExtKopfNo.Size = new System.Drawing.Size(96, 20);
            this.dfExtKopfNo.TabIndex = 20;
            this.dfExtKopfNo.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 62);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(83, 13);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "Rechnungsdatum";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Rechnung Nr.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(256, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Kunde";
            // 
            // dfLand
            // 
            this.dfLand.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "AdrLand", true));
            this.dfLand.Location = new System.Drawing.Point(319, 136);
            this.dfLand.Name = "dfLand";
            this.dfLand.Size = new System.Drawing.Size(30, 20);
            this.dfLand.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(256, 139);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 13);
            this.labelControl3.TabIndex = 29;
            this.labelControl3.Text = "L | PLZ | Ort";
            // 
            // dfOrt
            // 
            this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "AdrOrt", true));
            this.dfOrt.Location = new System.Drawing.Point(411, 136);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(131, 20);
            this.dfOrt.TabIndex = 6;
            // 
            // dfPlz
            // 
            this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "AdrPlz", true));
            this.dfPlz.Location = new System.Drawing.Point(355, 136);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(50, 20);
            this.dfPlz.TabIndex = 5;
            // 
            // dfStrasse
            // 
            this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "AdrStrasse", true));
            this.dfStrasse.Location = new System.Drawing.Point(319, 110);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(223, 20);
            this.dfStrasse.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(256, 113);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Strasse";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(256, 62);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "Anschrift";
            // 
            // dfAnschrift
            // 
            this.dfAnschrift.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "AdrAnschrift", true));
            this.dfAnschrift.Location = new System.Drawing.Point(319, 59);
            this.dfAnschrift.Name = "dfAnschrift";
            this.dfAnschrift.Properties.Appearance.Options.UseTextOptions = true;
            this.dfAnschrift.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dfAnschrift.Size = new System.Drawing.Size(223, 45);
            this.dfAnschrift.TabIndex = 2;
            this.dfAnschrift.UseOptimizedRendering = true;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsPos;
            this.gridControl1.Location = new System.Drawing.Point(6, 172);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(536, 194);
            this.gridControl1.TabIndex = 7;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colArtikel,
            this.colMenge,
            this.colEinzelPreisBrutto,
            this.colGesamtPreisBrutto,
            this.colMwstProzent,
            this.colText});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colArtikel
            // 
            this.colArtikel.Caption = "Artikel";
            this.colArtikel.FieldName = "Artikeldaten";
            this.colArtikel.Name = "colArtikel";
            this.colArtikel.OptionsColumn.AllowEdit = false;
            this.colArtikel.OptionsColumn.ReadOnly = true;
            this.colArtikel.Visible = true;
            this.colArtikel.VisibleIndex = 0;
            this.colArtikel.Width = 212;
            // 
            // colMenge
            // 
            this.colMenge.FieldName = "Menge";
            this.colMenge.Name = "colMenge";
            this.colMenge.Visible = true;
            this.colMenge.VisibleIndex = 1;
            this.colMenge.Width = 60;
            // 
            // colEinzelPreisBrutto
            // 
            this.colEinzelPreisBrutto.FieldName = "EinzelPreisBrutto";
            this.colEinzelPreisBrutto.Name = "colEinzelPreisBrutto";
            this.colEinzelPreisBrutto.OptionsColumn.AllowEdit = false;
            this.colEinzelPreisBrutto.OptionsColumn.ReadOnly = true;
            this.colEinzelPreisBrutto.Visible = true;
            this.colEinzelPreisBrutto.VisibleIndex = 2;
            this.colEinzelPreisBrutto.Width = 95;
            // 
            // colGesamtPreisBrutto
            // 
            this.colGesamtPreisBrutto.FieldName = "GesamtPreisBrutto";
            this.colGesamtPreisBrutto.Name = "colGesamtPreisBrutto";
            this.colGesamtPreisBrutto.OptionsColumn.AllowEdit = false;
            this.colGesamtPreisBrutto.OptionsColumn.ReadOnly = true;
            this.colGesamtPreisBrutto.Visible = true;
            this.colGesamtPreisBrutto.VisibleIndex = 3;
            this.colGesamtPreisBrutto.Width = 104;
            // 
            // colMwstProzent
            // 
            this.colMwstProzent.FieldName = "MwstProzent";
            this.colMwstProzent.Name = "colMwstProzent";
            this.colMwstProzent.OptionsColumn.AllowEdit = false;
            this.colMwstProzent.OptionsColumn.ReadOnly = true;
            this.colMwstProzent.Visible = true;
            this.colMwstProzent.VisibleIndex = 4;
            this.colMwstProzent.Width = 82;
            // 
            // colText
            // 
            this.colText.Caption = "Zusatztext";
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.Visible = true;
            this.colText.VisibleIndex = 5;
            this.colText.Width = 253;
            // 
            // dfSelectKunde
            // 
            this.dfSelectKunde.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "PersonId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dfSelectKunde.Location = new System.Drawing.Point(319, 32);
            this.dfSelectKunde.Name = "dfSelectKunde";
            this.dfSelectKunde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfSelectKunde.Properties.DataSource = this.bsKunde;
            this.dfSelectKunde.Properties.ValueMember = "PersonId";
            this.dfSelectKunde.Properties.View = this.searchLookUpEdit1View;
            this.dfSelectKunde.Size = new System.Drawing.Size(223, 20);
            this.dfSelectKunde.TabIndex = 1;
            // 
            // bsKunde
            // 
            this.bsKunde.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExtPersonNo,
            this.colBezeichnung});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsBehavior.Editable = false;
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colExtPersonNo
            // 
            this.colExtPersonNo.Caption = "Kunde Nr.";
            this.colExtPersonNo.FieldName = "ExtPersonNo";
            this.colExtPersonNo.Name = "colExtPersonNo";
            this.colExtPersonNo.Visible = true;
            this.colExtPersonNo.VisibleIndex = 0;
            this.colExtPersonNo.Width = 111;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Caption = "Kunde";
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 695;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.memoEdit3);
            this.groupControl1.Controls.Add(this.memoEdit2);
            this.groupControl1.Controls.Add(this.memoEdit1);
            this.groupControl1.Controls.Add(this.dfEins);
            this.groupControl1.Location = new System.Drawing.Point(6, 373);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(536, 176);
            this.groupControl1.TabIndex = 32;
            this.groupControl1.Text = "Textbausteine";
            // 
            // memoEdit3
            // 
            this.memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Textbaustein4", true));
            this.memoEdit3.Location = new System.Drawing.Point(5, 135);
            this.memoEdit3.Name = "memoEdit3";
            this.memoEdit3.Size = new System.Drawing.Size(526, 31);
            this.memoEdit3.TabIndex = 3;
            this.memoEdit3.UseOptimizedRendering = true;
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Textbaustein3", true));
            this.memoEdit2.Location = new System.Drawing.Point(5, 98);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(526, 31);
            this.memoEdit2.TabIndex = 2;
            this.memoEdit2.UseOptimizedRendering = true;
            // 
            // memoEdit1
            // 
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Textbaustein2", true));
            this.memoEdit1.Location = new System.Drawing.Point(5, 61);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(526, 31);
            this.memoEdit1.TabIndex = 1;
            this.memoEdit1.UseOptimizedRendering = true;
            // 
            // dfEins
            // 
            this.dfEins.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Textbaustein1", true));
            this.dfEins.Location = new System.Drawing.Point(5, 24);
            this.dfEins.Name = "dfEins";
            this.dfEins.Size = new System.Drawing.Size(526, 31);
            this.dfEins.TabIndex = 0;
            this.dfEins.UseOptimizedRendering = true;
            // 
            // PrivatRechnungEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "PrivatRechnungEditForm";
            this.Size = new System.Drawing.Size(564, 611);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtKopfNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKunde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEins.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsKopf;
        private System.Windows.Forms.BindingSource bsPos;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TextEdit dfExtKopfNo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit dfLand;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit dfOrt;
        private DevExpress.XtraEditors.TextEdit dfPlz;
        private DevExpress.XtraEditors.TextEdit dfStrasse;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.MemoEdit dfAnschrift;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colArtikel;
        private DevExpress.XtraGrid.Columns.GridColumn colMenge;
        private DevExpress.XtraGrid.Columns.GridColumn colEinzelPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colMwstProzent;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraEditors.SearchLookUpEdit dfSelectKunde;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private System.Windows.Forms.BindingSource bsKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPersonNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit3;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.MemoEdit dfEins;
    }
}
