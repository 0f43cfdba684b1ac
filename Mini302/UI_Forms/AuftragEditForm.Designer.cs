namespace Pin.Mini302.UI_Forms
{
    partial class AuftragEditForm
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
            this.bsKunde = new System.Windows.Forms.BindingSource(this.components);
            this.bsAdresse = new System.Windows.Forms.BindingSource(this.components);
            this.bsKopf = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dfExtKopfNo = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.gcKunde = new DevExpress.XtraEditors.GroupControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gcPos = new DevExpress.XtraGrid.GridControl();
            this.bsPos = new System.Windows.Forms.BindingSource(this.components);
            this.gvPos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMenge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEinzelPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGesamtPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMwstProzent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtKopfNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKunde)).BeginInit();
            this.gcKunde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPos)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.groupControl2);
            this._panel.Controls.Add(this.gcKunde);
            this._panel.Controls.Add(this.dateEdit1);
            this._panel.Controls.Add(this.dfExtKopfNo);
            this._panel.Controls.Add(this.labelControl2);
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(638, 557);
            this._panel.TabIndex = 1;
            // 
            // bsKunde
            // 
            this.bsKunde.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // bsAdresse
            // 
            this.bsAdresse.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Adresse);
            // 
            // bsKopf
            // 
            this.bsKopf.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Auftrag Nr.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(100, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Datum";
            // 
            // dfExtKopfNo
            // 
            this.dfExtKopfNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "ExtKopfNo", true));
            this.dfExtKopfNo.Location = new System.Drawing.Point(6, 25);
            this.dfExtKopfNo.Name = "dfExtKopfNo";
            this.dfExtKopfNo.Size = new System.Drawing.Size(81, 20);
            this.dfExtKopfNo.TabIndex = 1;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Datum", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(100, 25);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 2;
            // 
            // gcKunde
            // 
            this.gcKunde.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcKunde.Controls.Add(this.textEdit11);
            this.gcKunde.Controls.Add(this.labelControl16);
            this.gcKunde.Controls.Add(this.textEdit8);
            this.gcKunde.Controls.Add(this.textEdit7);
            this.gcKunde.Controls.Add(this.textEdit6);
            this.gcKunde.Controls.Add(this.labelControl12);
            this.gcKunde.Controls.Add(this.labelControl11);
            this.gcKunde.Controls.Add(this.labelControl10);
            this.gcKunde.Controls.Add(this.textEdit5);
            this.gcKunde.Controls.Add(this.textEdit4);
            this.gcKunde.Controls.Add(this.labelControl9);
            this.gcKunde.Controls.Add(this.labelControl8);
            this.gcKunde.Location = new System.Drawing.Point(220, 6);
            this.gcKunde.Name = "gcKunde";
            this.gcKunde.Size = new System.Drawing.Size(411, 167);
            this.gcKunde.TabIndex = 3;
            this.gcKunde.Text = "Kunde";
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Land", true));
            this.textEdit11.Location = new System.Drawing.Point(5, 134);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Size = new System.Drawing.Size(33, 20);
            this.textEdit11.TabIndex = 20;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(5, 115);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(23, 13);
            this.labelControl16.TabIndex = 21;
            this.labelControl16.Text = "Land";
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Ort", true));
            this.textEdit8.Location = new System.Drawing.Point(89, 134);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Size = new System.Drawing.Size(136, 20);
            this.textEdit8.TabIndex = 16;
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Plz", true));
            this.textEdit7.Location = new System.Drawing.Point(44, 134);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Size = new System.Drawing.Size(39, 20);
            this.textEdit7.TabIndex = 15;
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Strasse", true));
            this.textEdit6.Location = new System.Drawing.Point(4, 89);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Size = new System.Drawing.Size(159, 20);
            this.textEdit6.TabIndex = 14;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(89, 115);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(16, 13);
            this.labelControl12.TabIndex = 17;
            this.labelControl12.Text = "Ort";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(44, 115);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(13, 13);
            this.labelControl11.TabIndex = 18;
            this.labelControl11.Text = "Plz";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 70);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 13);
            this.labelControl10.TabIndex = 19;
            this.labelControl10.Text = "Strasse";
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "Vorname", true));
            this.textEdit5.Location = new System.Drawing.Point(140, 44);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.MaxLength = 30;
            this.textEdit5.Size = new System.Drawing.Size(129, 20);
            this.textEdit5.TabIndex = 12;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKunde, "Nachname", true));
            this.textEdit4.Location = new System.Drawing.Point(5, 44);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.MaxLength = 47;
            this.textEdit4.Size = new System.Drawing.Size(129, 20);
            this.textEdit4.TabIndex = 10;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(140, 24);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(42, 13);
            this.labelControl9.TabIndex = 13;
            this.labelControl9.Text = "Vorname";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 24);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 13);
            this.labelControl8.TabIndex = 11;
            this.labelControl8.Text = "Nachname";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.gcPos);
            this.groupControl2.Location = new System.Drawing.Point(6, 179);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(627, 373);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Positionen";
            // 
            // gcPos
            // 
            this.gcPos.DataSource = this.bsPos;
            this.gcPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPos.Location = new System.Drawing.Point(2, 21);
            this.gcPos.MainView = this.gvPos;
            this.gcPos.Name = "gcPos";
            this.gcPos.Size = new System.Drawing.Size(623, 350);
            this.gcPos.TabIndex = 0;
            this.gcPos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPos});
            // 
            // bsPos
            // 
            this.bsPos.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Position);
            // 
            // gvPos
            // 
            this.gvPos.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvPos.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gvPos.ColumnPanelRowHeight = 40;
            this.gvPos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colMenge,
            this.colEinzelPreisBrutto,
            this.colGesamtPreisBrutto,
            this.colMwstProzent,
            this.colText,
            this.colMarkDeleted});
            this.gvPos.GridControl = this.gcPos;
            this.gvPos.Name = "gvPos";
            this.gvPos.OptionsCustomization.AllowGroup = false;
            this.gvPos.OptionsView.ShowFooter = true;
            this.gvPos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Artikel";
            this.gridColumn1.FieldName = "Artikeldaten.Bezeichnung";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 167;
            // 
            // colMenge
            // 
            this.colMenge.FieldName = "Menge";
            this.colMenge.Name = "colMenge";
            this.colMenge.Visible = true;
            this.colMenge.VisibleIndex = 1;
            this.colMenge.Width = 45;
            // 
            // colEinzelPreisBrutto
            // 
            this.colEinzelPreisBrutto.FieldName = "EinzelPreisBrutto";
            this.colEinzelPreisBrutto.Name = "colEinzelPreisBrutto";
            this.colEinzelPreisBrutto.Visible = true;
            this.colEinzelPreisBrutto.VisibleIndex = 2;
            this.colEinzelPreisBrutto.Width = 44;
            // 
            // colGesamtPreisBrutto
            // 
            this.colGesamtPreisBrutto.FieldName = "GesamtPreisBrutto";
            this.colGesamtPreisBrutto.Name = "colGesamtPreisBrutto";
            this.colGesamtPreisBrutto.OptionsColumn.AllowEdit = false;
            this.colGesamtPreisBrutto.OptionsColumn.ReadOnly = true;
            this.colGesamtPreisBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colGesamtPreisBrutto.Visible = true;
            this.colGesamtPreisBrutto.VisibleIndex = 3;
            this.colGesamtPreisBrutto.Width = 72;
            // 
            // colMwstProzent
            // 
            this.colMwstProzent.Caption = "Mwst %";
            this.colMwstProzent.FieldName = "MwstProzent";
            this.colMwstProzent.Name = "colMwstProzent";
            this.colMwstProzent.Visible = true;
            this.colMwstProzent.VisibleIndex = 4;
            this.colMwstProzent.Width = 38;
            // 
            // colText
            // 
            this.colText.Caption = "Zusatztext";
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.Visible = true;
            this.colText.VisibleIndex = 5;
            this.colText.Width = 167;
            // 
            // colMarkDeleted
            // 
            this.colMarkDeleted.Caption = "Löschen?";
            this.colMarkDeleted.FieldName = "MarkDeleted";
            this.colMarkDeleted.Name = "colMarkDeleted";
            this.colMarkDeleted.Visible = true;
            this.colMarkDeleted.VisibleIndex = 6;
            this.colMarkDeleted.Width = 47;
            // 
            // AuftragEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.CreateStandardButtons = false;
            this.Name = "AuftragEditForm";
            this.Size = new System.Drawing.Size(638, 557);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfExtKopfNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKunde)).EndInit();
            this.gcKunde.ResumeLayout(false);
            this.gcKunde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsKunde;
        private System.Windows.Forms.BindingSource bsAdresse;
        private System.Windows.Forms.BindingSource bsKopf;
        private DevExpress.XtraEditors.GroupControl gcKunde;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TextEdit dfExtKopfNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gcPos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPos;
        private System.Windows.Forms.BindingSource bsPos;
        private DevExpress.XtraGrid.Columns.GridColumn colMenge;
        private DevExpress.XtraGrid.Columns.GridColumn colEinzelPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colMwstProzent;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkDeleted;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
