namespace Pin.Mini302.UI_Dialogs
{
    partial class PrivatRechnungErstellenDlg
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
            this.lbKunde = new DevExpress.XtraEditors.LabelControl();
            this.dfKunde = new DevExpress.XtraEditors.LookUpEdit();
            this.lbVon = new DevExpress.XtraEditors.LabelControl();
            this.dfVon = new DevExpress.XtraEditors.DateEdit();
            this.lbBis = new DevExpress.XtraEditors.LabelControl();
            this.dfBis = new DevExpress.XtraEditors.DateEdit();
            this.cbZuzahlung = new DevExpress.XtraEditors.CheckEdit();
            this.cbZzAlsPosition = new DevExpress.XtraEditors.CheckEdit();
            this.pbSuchen = new DevExpress.XtraEditors.SimpleButton();
            this.bsPositionen = new System.Windows.Forms.BindingSource(this.components);
            this.gcPositionen = new DevExpress.XtraGrid.GridControl();
            this.gvPositionen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJetztAbrechnen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVorgangsText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVorgangNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKunde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArtikel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMenge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGesamtPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuzahlungBetragBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbAlle = new DevExpress.XtraEditors.SimpleButton();
            this.pbKeine = new DevExpress.XtraEditors.SimpleButton();
            this.pbErstellen = new DevExpress.XtraEditors.SimpleButton();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKunde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZuzahlung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZzAlsPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKunde
            // 
            this.bsKunde.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // lbKunde
            // 
            this.lbKunde.Location = new System.Drawing.Point(12, 65);
            this.lbKunde.Name = "lbKunde";
            this.lbKunde.Size = new System.Drawing.Size(40, 13);
            this.lbKunde.TabIndex = 0;
            this.lbKunde.Text = "Kunde";
            // 
            // dfKunde
            // 
            this.dfKunde.Location = new System.Drawing.Point(60, 62);
            this.dfKunde.Name = "dfKunde";
            this.dfKunde.Size = new System.Drawing.Size(250, 20);
            this.dfKunde.TabIndex = 1;
            this.dfKunde.Properties.DataSource = this.bsKunde;
            this.dfKunde.Properties.DisplayMember = "Bezeichnung";
            this.dfKunde.Properties.ValueMember = "PersonId";
            // 
            // lbVon
            // 
            this.lbVon.Location = new System.Drawing.Point(322, 65);
            this.lbVon.Name = "lbVon";
            this.lbVon.Size = new System.Drawing.Size(20, 13);
            this.lbVon.TabIndex = 2;
            this.lbVon.Text = "von";
            // 
            // dfVon
            // 
            this.dfVon.Location = new System.Drawing.Point(346, 62);
            this.dfVon.Name = "dfVon";
            this.dfVon.Size = new System.Drawing.Size(100, 20);
            this.dfVon.TabIndex = 3;
            // 
            // lbBis
            // 
            this.lbBis.Location = new System.Drawing.Point(454, 65);
            this.lbBis.Name = "lbBis";
            this.lbBis.Size = new System.Drawing.Size(20, 13);
            this.lbBis.TabIndex = 4;
            this.lbBis.Text = "bis";
            // 
            // dfBis
            // 
            this.dfBis.Location = new System.Drawing.Point(476, 62);
            this.dfBis.Name = "dfBis";
            this.dfBis.Size = new System.Drawing.Size(100, 20);
            this.dfBis.TabIndex = 5;
            // 
            // cbZuzahlung
            // 
            this.cbZuzahlung.Location = new System.Drawing.Point(58, 88);
            this.cbZuzahlung.Name = "cbZuzahlung";
            this.cbZuzahlung.Size = new System.Drawing.Size(220, 19);
            this.cbZuzahlung.TabIndex = 6;
            this.cbZuzahlung.Properties.Caption = "Zuzahlungen mit abrechnen";
            // 
            // cbZzAlsPosition
            // 
            this.cbZzAlsPosition.Location = new System.Drawing.Point(290, 88);
            this.cbZzAlsPosition.Name = "cbZzAlsPosition";
            this.cbZzAlsPosition.Size = new System.Drawing.Size(260, 19);
            this.cbZzAlsPosition.TabIndex = 7;
            this.cbZzAlsPosition.Properties.Caption = "Zuzahlung als eigene Position";
            // 
            // pbSuchen
            // 
            this.pbSuchen.Location = new System.Drawing.Point(590, 60);
            this.pbSuchen.Name = "pbSuchen";
            this.pbSuchen.Size = new System.Drawing.Size(90, 23);
            this.pbSuchen.TabIndex = 8;
            this.pbSuchen.Text = "Anzeigen";
            // 
            // bsPositionen
            // 
            this.bsPositionen.DataSource = typeof(Pin.Mini302.Datenbank.Views.PrivatPositionView);
            // 
            // gcPositionen
            // 
            this.gcPositionen.Location = new System.Drawing.Point(12, 114);
            this.gcPositionen.Name = "gcPositionen";
            this.gcPositionen.Size = new System.Drawing.Size(860, 350);
            this.gcPositionen.TabIndex = 9;
            this.gcPositionen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gcPositionen.DataSource = this.bsPositionen;
            this.gcPositionen.MainView = this.gvPositionen;
            this.gcPositionen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPositionen});
            // 
            // gvPositionen
            // 
            this.gvPositionen.Name = "gvPositionen";
            this.gvPositionen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJetztAbrechnen,
            this.colVorgangsText,
            this.colVorgangNr,
            this.colDatum,
            this.colKunde,
            this.colArtikel,
            this.colMenge,
            this.colGesamtPreisBrutto,
            this.colZuzahlungBetragBrutto});
            this.gvPositionen.GridControl = this.gcPositionen;
            this.gvPositionen.OptionsView.ShowGroupPanel = false;
            this.gvPositionen.OptionsSelection.EnableAppearanceFocusedCell = false;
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
            // colVorgangsText
            // 
            this.colVorgangsText.Caption = "Vorgang";
            this.colVorgangsText.FieldName = "VorgangsText";
            this.colVorgangsText.Name = "colVorgangsText";
            this.colVorgangsText.OptionsColumn.AllowEdit = false;
            this.colVorgangsText.Visible = true;
            this.colVorgangsText.VisibleIndex = 1;
            this.colVorgangsText.Width = 60;
            // 
            // colVorgangNr
            // 
            this.colVorgangNr.Caption = "Nummer";
            this.colVorgangNr.FieldName = "VorgangNr";
            this.colVorgangNr.Name = "colVorgangNr";
            this.colVorgangNr.OptionsColumn.AllowEdit = false;
            this.colVorgangNr.Visible = true;
            this.colVorgangNr.VisibleIndex = 2;
            this.colVorgangNr.Width = 70;
            // 
            // colDatum
            // 
            this.colDatum.Caption = "Datum";
            this.colDatum.FieldName = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.OptionsColumn.AllowEdit = false;
            this.colDatum.Visible = true;
            this.colDatum.VisibleIndex = 3;
            this.colDatum.Width = 70;
            // 
            // colKunde
            // 
            this.colKunde.Caption = "Kunde";
            this.colKunde.FieldName = "Kunde";
            this.colKunde.Name = "colKunde";
            this.colKunde.OptionsColumn.AllowEdit = false;
            this.colKunde.Visible = true;
            this.colKunde.VisibleIndex = 4;
            this.colKunde.Width = 150;
            // 
            // colArtikel
            // 
            this.colArtikel.Caption = "Artikel";
            this.colArtikel.FieldName = "Artikel";
            this.colArtikel.Name = "colArtikel";
            this.colArtikel.OptionsColumn.AllowEdit = false;
            this.colArtikel.Visible = true;
            this.colArtikel.VisibleIndex = 5;
            this.colArtikel.Width = 170;
            // 
            // colMenge
            // 
            this.colMenge.Caption = "Menge";
            this.colMenge.FieldName = "Menge";
            this.colMenge.Name = "colMenge";
            this.colMenge.OptionsColumn.AllowEdit = false;
            this.colMenge.Visible = true;
            this.colMenge.VisibleIndex = 6;
            this.colMenge.Width = 50;
            // 
            // colGesamtPreisBrutto
            // 
            this.colGesamtPreisBrutto.Caption = "Betrag";
            this.colGesamtPreisBrutto.FieldName = "GesamtPreisBrutto";
            this.colGesamtPreisBrutto.Name = "colGesamtPreisBrutto";
            this.colGesamtPreisBrutto.OptionsColumn.AllowEdit = false;
            this.colGesamtPreisBrutto.Visible = true;
            this.colGesamtPreisBrutto.VisibleIndex = 7;
            this.colGesamtPreisBrutto.Width = 70;
            // 
            // colZuzahlungBetragBrutto
            // 
            this.colZuzahlungBetragBrutto.Caption = "Zuzahlung";
            this.colZuzahlungBetragBrutto.FieldName = "ZuzahlungBetragBrutto";
            this.colZuzahlungBetragBrutto.Name = "colZuzahlungBetragBrutto";
            this.colZuzahlungBetragBrutto.OptionsColumn.AllowEdit = false;
            this.colZuzahlungBetragBrutto.Visible = true;
            this.colZuzahlungBetragBrutto.VisibleIndex = 8;
            this.colZuzahlungBetragBrutto.Width = 70;
            // 
            // pbAlle
            // 
            this.pbAlle.Location = new System.Drawing.Point(12, 472);
            this.pbAlle.Name = "pbAlle";
            this.pbAlle.Size = new System.Drawing.Size(75, 23);
            this.pbAlle.TabIndex = 10;
            this.pbAlle.Text = "Alle";
            this.pbAlle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbKeine
            // 
            this.pbKeine.Location = new System.Drawing.Point(93, 472);
            this.pbKeine.Name = "pbKeine";
            this.pbKeine.Size = new System.Drawing.Size(75, 23);
            this.pbKeine.TabIndex = 11;
            this.pbKeine.Text = "Keine";
            this.pbKeine.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbErstellen
            // 
            this.pbErstellen.Location = new System.Drawing.Point(676, 472);
            this.pbErstellen.Name = "pbErstellen";
            this.pbErstellen.Size = new System.Drawing.Size(115, 23);
            this.pbErstellen.TabIndex = 12;
            this.pbErstellen.Text = "Rechnungen erstellen";
            this.pbErstellen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbClose
            // 
            this.pbClose.Location = new System.Drawing.Point(797, 472);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 13;
            this.pbClose.Text = "Schliessen";
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // PrivatRechnungErstellenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 507);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbErstellen);
            this.Controls.Add(this.pbKeine);
            this.Controls.Add(this.pbAlle);
            this.Controls.Add(this.gcPositionen);
            this.Controls.Add(this.pbSuchen);
            this.Controls.Add(this.cbZzAlsPosition);
            this.Controls.Add(this.cbZuzahlung);
            this.Controls.Add(this.dfBis);
            this.Controls.Add(this.lbBis);
            this.Controls.Add(this.dfVon);
            this.Controls.Add(this.lbVon);
            this.Controls.Add(this.dfKunde);
            this.Controls.Add(this.lbKunde);
            this.Name = "PrivatRechnungErstellenDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Privatrechnungen erstellen";
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZzAlsPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZuzahlung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKunde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsKunde;
        private DevExpress.XtraEditors.LabelControl lbKunde;
        private DevExpress.XtraEditors.LookUpEdit dfKunde;
        private DevExpress.XtraEditors.LabelControl lbVon;
        private DevExpress.XtraEditors.DateEdit dfVon;
        private DevExpress.XtraEditors.LabelControl lbBis;
        private DevExpress.XtraEditors.DateEdit dfBis;
        private DevExpress.XtraEditors.CheckEdit cbZuzahlung;
        private DevExpress.XtraEditors.CheckEdit cbZzAlsPosition;
        private DevExpress.XtraEditors.SimpleButton pbSuchen;
        private System.Windows.Forms.BindingSource bsPositionen;
        private DevExpress.XtraGrid.GridControl gcPositionen;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionen;
        private DevExpress.XtraGrid.Columns.GridColumn colJetztAbrechnen;
        private DevExpress.XtraGrid.Columns.GridColumn colVorgangsText;
        private DevExpress.XtraGrid.Columns.GridColumn colVorgangNr;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colArtikel;
        private DevExpress.XtraGrid.Columns.GridColumn colMenge;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlungBetragBrutto;
        private DevExpress.XtraEditors.SimpleButton pbAlle;
        private DevExpress.XtraEditors.SimpleButton pbKeine;
        private DevExpress.XtraEditors.SimpleButton pbErstellen;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
