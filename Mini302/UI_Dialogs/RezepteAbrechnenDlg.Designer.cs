namespace Pin.Mini302.UI_Dialogs
{
    partial class RezepteAbrechnenDlg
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
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            this.bsRezepte = new System.Windows.Forms.BindingSource(this.components);
            this.gcRezepte = new DevExpress.XtraGrid.GridControl();
            this.gvRezepte = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJetztAbrechnen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRezeptNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersicherter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsKennz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFehler = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbAlle = new DevExpress.XtraEditors.SimpleButton();
            this.pbKeine = new DevExpress.XtraEditors.SimpleButton();
            this.pbPruefen = new DevExpress.XtraEditors.SimpleButton();
            this.pbAbrechnen = new DevExpress.XtraEditors.SimpleButton();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezepte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRezepte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRezepte)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 62);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(700, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Markieren Sie die Rezepte, die jetzt abgerechnet werden sollen. Für jede Kasse wird eine Rechnung erstellt.";
            // 
            // bsRezepte
            // 
            this.bsRezepte.DataSource = typeof(Pin.Mini302.Datenbank.Views.RezeptView);
            // 
            // gcRezepte
            // 
            this.gcRezepte.Location = new System.Drawing.Point(12, 82);
            this.gcRezepte.Name = "gcRezepte";
            this.gcRezepte.Size = new System.Drawing.Size(860, 380);
            this.gcRezepte.TabIndex = 1;
            this.gcRezepte.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gcRezepte.DataSource = this.bsRezepte;
            this.gcRezepte.MainView = this.gvRezepte;
            this.gcRezepte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRezepte});
            // 
            // gvRezepte
            // 
            this.gvRezepte.Name = "gvRezepte";
            this.gvRezepte.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJetztAbrechnen,
            this.colRezeptNr,
            this.colDatum,
            this.colIkKasse,
            this.colKasse,
            this.colVersicherter,
            this.colGenehmigungsKennz,
            this.colFehler});
            this.gvRezepte.GridControl = this.gcRezepte;
            this.gvRezepte.OptionsView.ShowGroupPanel = false;
            this.gvRezepte.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // colJetztAbrechnen
            // 
            this.colJetztAbrechnen.Caption = "Abrechnen";
            this.colJetztAbrechnen.FieldName = "JetztAbrechnen";
            this.colJetztAbrechnen.Name = "colJetztAbrechnen";
            this.colJetztAbrechnen.Visible = true;
            this.colJetztAbrechnen.VisibleIndex = 0;
            this.colJetztAbrechnen.Width = 60;
            // 
            // colRezeptNr
            // 
            this.colRezeptNr.Caption = "Rezept-Nr.";
            this.colRezeptNr.FieldName = "RezeptNr";
            this.colRezeptNr.Name = "colRezeptNr";
            this.colRezeptNr.OptionsColumn.AllowEdit = false;
            this.colRezeptNr.Visible = true;
            this.colRezeptNr.VisibleIndex = 1;
            this.colRezeptNr.Width = 80;
            // 
            // colDatum
            // 
            this.colDatum.Caption = "Datum";
            this.colDatum.FieldName = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.OptionsColumn.AllowEdit = false;
            this.colDatum.Visible = true;
            this.colDatum.VisibleIndex = 2;
            this.colDatum.Width = 70;
            // 
            // colIkKasse
            // 
            this.colIkKasse.Caption = "IK";
            this.colIkKasse.FieldName = "IkKasse";
            this.colIkKasse.Name = "colIkKasse";
            this.colIkKasse.OptionsColumn.AllowEdit = false;
            this.colIkKasse.Visible = true;
            this.colIkKasse.VisibleIndex = 3;
            this.colIkKasse.Width = 70;
            // 
            // colKasse
            // 
            this.colKasse.Caption = "Kasse";
            this.colKasse.FieldName = "Kasse";
            this.colKasse.Name = "colKasse";
            this.colKasse.OptionsColumn.AllowEdit = false;
            this.colKasse.Visible = true;
            this.colKasse.VisibleIndex = 4;
            this.colKasse.Width = 150;
            // 
            // colVersicherter
            // 
            this.colVersicherter.Caption = "Versicherter";
            this.colVersicherter.FieldName = "Versicherter";
            this.colVersicherter.Name = "colVersicherter";
            this.colVersicherter.OptionsColumn.AllowEdit = false;
            this.colVersicherter.Visible = true;
            this.colVersicherter.VisibleIndex = 5;
            this.colVersicherter.Width = 140;
            // 
            // colGenehmigungsKennz
            // 
            this.colGenehmigungsKennz.Caption = "Genehmigung";
            this.colGenehmigungsKennz.FieldName = "GenehmigungsKennz";
            this.colGenehmigungsKennz.Name = "colGenehmigungsKennz";
            this.colGenehmigungsKennz.OptionsColumn.AllowEdit = false;
            this.colGenehmigungsKennz.Visible = true;
            this.colGenehmigungsKennz.VisibleIndex = 6;
            this.colGenehmigungsKennz.Width = 80;
            // 
            // colFehler
            // 
            this.colFehler.Caption = "Prüfergebnis";
            this.colFehler.FieldName = "Fehler";
            this.colFehler.Name = "colFehler";
            this.colFehler.OptionsColumn.AllowEdit = false;
            this.colFehler.Visible = true;
            this.colFehler.VisibleIndex = 7;
            this.colFehler.Width = 220;
            // 
            // pbAlle
            // 
            this.pbAlle.Location = new System.Drawing.Point(12, 472);
            this.pbAlle.Name = "pbAlle";
            this.pbAlle.Size = new System.Drawing.Size(120, 23);
            this.pbAlle.TabIndex = 2;
            this.pbAlle.Text = "Alle abrechenbaren";
            this.pbAlle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbKeine
            // 
            this.pbKeine.Location = new System.Drawing.Point(138, 472);
            this.pbKeine.Name = "pbKeine";
            this.pbKeine.Size = new System.Drawing.Size(75, 23);
            this.pbKeine.TabIndex = 3;
            this.pbKeine.Text = "Keine";
            this.pbKeine.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbPruefen
            // 
            this.pbPruefen.Location = new System.Drawing.Point(219, 472);
            this.pbPruefen.Name = "pbPruefen";
            this.pbPruefen.Size = new System.Drawing.Size(90, 23);
            this.pbPruefen.TabIndex = 4;
            this.pbPruefen.Text = "Neu prüfen";
            this.pbPruefen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbAbrechnen
            // 
            this.pbAbrechnen.Location = new System.Drawing.Point(716, 472);
            this.pbAbrechnen.Name = "pbAbrechnen";
            this.pbAbrechnen.Size = new System.Drawing.Size(75, 23);
            this.pbAbrechnen.TabIndex = 5;
            this.pbAbrechnen.Text = "Abrechnen";
            this.pbAbrechnen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbClose
            // 
            this.pbClose.Location = new System.Drawing.Point(797, 472);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 6;
            this.pbClose.Text = "Schliessen";
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // RezepteAbrechnenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 507);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbAbrechnen);
            this.Controls.Add(this.pbPruefen);
            this.Controls.Add(this.pbKeine);
            this.Controls.Add(this.pbAlle);
            this.Controls.Add(this.gcRezepte);
            this.Controls.Add(this.lbInfo);
            this.Name = "RezepteAbrechnenDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezepte abrechnen";
            ((System.ComponentModel.ISupportInitialize)(this.gvRezepte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRezepte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezepte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbInfo;
        private System.Windows.Forms.BindingSource bsRezepte;
        private DevExpress.XtraGrid.GridControl gcRezepte;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRezepte;
        private DevExpress.XtraGrid.Columns.GridColumn colJetztAbrechnen;
        private DevExpress.XtraGrid.Columns.GridColumn colRezeptNr;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colIkKasse;
        private DevExpress.XtraGrid.Columns.GridColumn colKasse;
        private DevExpress.XtraGrid.Columns.GridColumn colVersicherter;
        private DevExpress.XtraGrid.Columns.GridColumn colGenehmigungsKennz;
        private DevExpress.XtraGrid.Columns.GridColumn colFehler;
        private DevExpress.XtraEditors.SimpleButton pbAlle;
        private DevExpress.XtraEditors.SimpleButton pbKeine;
        private DevExpress.XtraEditors.SimpleButton pbPruefen;
        private DevExpress.XtraEditors.SimpleButton pbAbrechnen;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
