namespace Pin.Mini302.UI_Dialogs
{
    partial class ArtikelSelectDlg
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
            this.bsAuswahl = new System.Windows.Forms.BindingSource(this.components);
            this.gcArtikel = new DevExpress.XtraGrid.GridControl();
            this.gvArtikel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExtArtikelNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHilfsmittelNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStandardPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAuswahl = new DevExpress.XtraGrid.GridControl();
            this.gvAuswahl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuswahlExtArtikelNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuswahlBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.pbRemove = new DevExpress.XtraEditors.SimpleButton();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAuswahl)).BeginInit();
            this.SuspendLayout();
            // 
            // bsArtikel
            // 
            this.bsArtikel.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Artikel);
            // 
            // bsAuswahl
            // 
            this.bsAuswahl.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Artikel);
            // 
            // gcArtikel
            // 
            this.gcArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcArtikel.DataSource = this.bsArtikel;
            this.gcArtikel.Location = new System.Drawing.Point(2, 60);
            this.gcArtikel.MainView = this.gvArtikel;
            this.gcArtikel.Name = "gcArtikel";
            this.gcArtikel.Size = new System.Drawing.Size(440, 300);
            this.gcArtikel.TabIndex = 0;
            this.gcArtikel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArtikel});
            // 
            // gvArtikel
            // 
            this.gvArtikel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExtArtikelNo,
            this.colHilfsmittelNummer,
            this.colBezeichnung,
            this.colStandardPreisBrutto});
            this.gvArtikel.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvArtikel.GridControl = this.gcArtikel;
            this.gvArtikel.Name = "gvArtikel";
            this.gvArtikel.OptionsBehavior.Editable = false;
            this.gvArtikel.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvArtikel.OptionsView.ShowGroupPanel = false;
            // 
            // colExtArtikelNo
            // 
            this.colExtArtikelNo.Caption = "Artikel Nr";
            this.colExtArtikelNo.FieldName = "Artikeldaten.ExtArtikelNo";
            this.colExtArtikelNo.Name = "colExtArtikelNo";
            this.colExtArtikelNo.Visible = true;
            this.colExtArtikelNo.VisibleIndex = 0;
            this.colExtArtikelNo.Width = 60;
            // 
            // colHilfsmittelNummer
            // 
            this.colHilfsmittelNummer.Caption = "Hilfsmittel Nr";
            this.colHilfsmittelNummer.FieldName = "Artikeldaten.HilfsmittelNummer";
            this.colHilfsmittelNummer.Name = "colHilfsmittelNummer";
            this.colHilfsmittelNummer.Visible = true;
            this.colHilfsmittelNummer.VisibleIndex = 1;
            this.colHilfsmittelNummer.Width = 80;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Caption = "Bezeichnung";
            this.colBezeichnung.FieldName = "Artikeldaten.Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 2;
            this.colBezeichnung.Width = 180;
            // 
            // colStandardPreisBrutto
            // 
            this.colStandardPreisBrutto.Caption = "Brutto";
            this.colStandardPreisBrutto.DisplayFormat.FormatString = "c2";
            this.colStandardPreisBrutto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStandardPreisBrutto.FieldName = "Artikeldaten.StandardPreisBrutto";
            this.colStandardPreisBrutto.Name = "colStandardPreisBrutto";
            this.colStandardPreisBrutto.Visible = true;
            this.colStandardPreisBrutto.VisibleIndex = 3;
            this.colStandardPreisBrutto.Width = 60;
            // 
            // gcAuswahl
            // 
            this.gcAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAuswahl.DataSource = this.bsAuswahl;
            this.gcAuswahl.Location = new System.Drawing.Point(536, 60);
            this.gcAuswahl.MainView = this.gvAuswahl;
            this.gcAuswahl.Name = "gcAuswahl";
            this.gcAuswahl.Size = new System.Drawing.Size(240, 300);
            this.gcAuswahl.TabIndex = 3;
            this.gcAuswahl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAuswahl});
            // 
            // gvAuswahl
            // 
            this.gvAuswahl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuswahlExtArtikelNo,
            this.colAuswahlBezeichnung});
            this.gvAuswahl.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvAuswahl.GridControl = this.gcAuswahl;
            this.gvAuswahl.Name = "gvAuswahl";
            this.gvAuswahl.OptionsBehavior.Editable = false;
            this.gvAuswahl.OptionsCustomization.AllowSort = false;
            this.gvAuswahl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAuswahl.OptionsView.ShowGroupPanel = false;
            // 
            // colAuswahlExtArtikelNo
            // 
            this.colAuswahlExtArtikelNo.Caption = "Artikel Nr";
            this.colAuswahlExtArtikelNo.FieldName = "Artikeldaten.ExtArtikelNo";
            this.colAuswahlExtArtikelNo.Name = "colAuswahlExtArtikelNo";
            this.colAuswahlExtArtikelNo.Visible = true;
            this.colAuswahlExtArtikelNo.VisibleIndex = 0;
            this.colAuswahlExtArtikelNo.Width = 60;
            // 
            // colAuswahlBezeichnung
            // 
            this.colAuswahlBezeichnung.Caption = "Ausgewählt";
            this.colAuswahlBezeichnung.FieldName = "Artikeldaten.Bezeichnung";
            this.colAuswahlBezeichnung.Name = "colAuswahlBezeichnung";
            this.colAuswahlBezeichnung.Visible = true;
            this.colAuswahlBezeichnung.VisibleIndex = 1;
            this.colAuswahlBezeichnung.Width = 160;
            // 
            // pbAdd
            // 
            this.pbAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAdd.Location = new System.Drawing.Point(448, 160);
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.Size = new System.Drawing.Size(82, 23);
            this.pbAdd.TabIndex = 1;
            this.pbAdd.Text = "Hinzufügen >";
            // 
            // pbRemove
            // 
            this.pbRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRemove.Location = new System.Drawing.Point(448, 189);
            this.pbRemove.Name = "pbRemove";
            this.pbRemove.Size = new System.Drawing.Size(82, 23);
            this.pbRemove.TabIndex = 2;
            this.pbRemove.Text = "< Entfernen";
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.Location = new System.Drawing.Point(620, 368);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 4;
            this.pbOk.Text = "Ok";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbCancel.Location = new System.Drawing.Point(701, 368);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 5;
            this.pbCancel.Text = "Abbrechen";
            // 
            // ArtikelSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 403);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.pbRemove);
            this.Controls.Add(this.pbAdd);
            this.Controls.Add(this.gcAuswahl);
            this.Controls.Add(this.gcArtikel);
            this.Name = "ArtikelSelectDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ArtikelSelectDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAuswahl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bsArtikel;
        private System.Windows.Forms.BindingSource bsAuswahl;
        private DevExpress.XtraGrid.GridControl gcArtikel;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArtikel;
        private DevExpress.XtraGrid.Columns.GridColumn colExtArtikelNo;
        private DevExpress.XtraGrid.Columns.GridColumn colHilfsmittelNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colStandardPreisBrutto;
        private DevExpress.XtraGrid.GridControl gcAuswahl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAuswahl;
        private DevExpress.XtraGrid.Columns.GridColumn colAuswahlExtArtikelNo;
        private DevExpress.XtraGrid.Columns.GridColumn colAuswahlBezeichnung;
        private DevExpress.XtraEditors.SimpleButton pbAdd;
        private DevExpress.XtraEditors.SimpleButton pbRemove;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
