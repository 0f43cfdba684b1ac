namespace Pin.Mini302.UI_Elements
{
    partial class KassenRechPosGrid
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
            components = new System.ComponentModel.Container();
            bsPositionen = new System.Windows.Forms.BindingSource(components);
            gcPos = new DevExpress.XtraGrid.GridControl();
            gvPos = new DevExpress.XtraGrid.Views.Grid.GridView();
            colArtikeldaten = new DevExpress.XtraGrid.Columns.GridColumn();
            colMenge = new DevExpress.XtraGrid.Columns.GridColumn();
            colEinzelPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            colGesamtPreisBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            colKassenBetragBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            colEigenAnteil = new DevExpress.XtraGrid.Columns.GridColumn();
            colMwstProzent = new DevExpress.XtraGrid.Columns.GridColumn();
            colText = new DevExpress.XtraGrid.Columns.GridColumn();
            colVersicherter = new DevExpress.XtraGrid.Columns.GridColumn();
            colZuzahlung = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)bsPositionen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcPos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPos).BeginInit();
            base.SuspendLayout();
            // 
            // bsPositionen
            // 
            bsPositionen.DataSource = typeof(Datenbank.Daten.Position);
            // 
            // gcPos
            // 
            gcPos.DataSource = bsPositionen;
            gcPos.Dock = System.Windows.Forms.DockStyle.Fill;
            gcPos.Location = new System.Drawing.Point(0, 0);
            gcPos.MainView = gvPos;
            gcPos.Name = "gcPos";
            gcPos.Size = new System.Drawing.Size(529, 305);
            gcPos.TabIndex = 6;
            gcPos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]{ gvPos });
            // 
            // gvPos
            // 
            gvPos.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gvPos.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gvPos.ColumnPanelRowHeight = 40;
            gvPos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]{ colArtikeldaten, colMenge, colEinzelPreisBrutto, colGesamtPreisBrutto, colKassenBetragBrutto, colEigenAnteil, colMwstProzent, colText, colVersicherter, colZuzahlung });
            gvPos.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            gvPos.GridControl = gcPos;
            gvPos.Name = "gvPos";
            gvPos.OptionsBehavior.Editable = false;
            gvPos.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvPos.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvPos.OptionsView.ShowFooter = true;
            gvPos.OptionsView.ShowGroupPanel = false;
            // 
            // colArtikeldaten
            // 
            colArtikeldaten.FieldName = "Artikeldaten.HilfsmittelNummer";
            colArtikeldaten.Name = "colArtikeldaten";
            colArtikeldaten.Visible = true;
            colArtikeldaten.VisibleIndex = 1;
            colArtikeldaten.Width = 93;
            // 
            // colMenge
            // 
            colMenge.FieldName = "Menge";
            colMenge.Name = "colMenge";
            colMenge.Visible = true;
            colMenge.VisibleIndex = 2;
            colMenge.Width = 45;
            // 
            // colEinzelPreisBrutto
            // 
            colEinzelPreisBrutto.Caption = "Einzelpreis (Brutto €)";
            colEinzelPreisBrutto.FieldName = "EinzelPreisBrutto";
            colEinzelPreisBrutto.Name = "colEinzelPreisBrutto";
            colEinzelPreisBrutto.Visible = true;
            colEinzelPreisBrutto.VisibleIndex = 3;
            colEinzelPreisBrutto.Width = 82;
            // 
            // colGesamtPreisBrutto
            // 
            colGesamtPreisBrutto.Caption = "Gesamtpreis (Brutto €)";
            colGesamtPreisBrutto.FieldName = "GesamtPreisBrutto";
            colGesamtPreisBrutto.Name = "colGesamtPreisBrutto";
            colGesamtPreisBrutto.OptionsColumn.ReadOnly = true;
            colGesamtPreisBrutto.Visible = true;
            colGesamtPreisBrutto.VisibleIndex = 4;
            colGesamtPreisBrutto.Width = 82;
            // 
            // colKassenBetragBrutto
            // 
            colKassenBetragBrutto.Caption = "Kassenbetrag (Brutto €)";
            colKassenBetragBrutto.FieldName = "KassenBetragBrutto";
            colKassenBetragBrutto.Name = "colKassenBetragBrutto";
            colKassenBetragBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]{ new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            colKassenBetragBrutto.Visible = true;
            colKassenBetragBrutto.VisibleIndex = 7;
            colKassenBetragBrutto.Width = 82;
            // 
            // colEigenAnteil
            // 
            colEigenAnteil.Caption = "Eigenanteil Vers .(Brutto €)";
            colEigenAnteil.FieldName = "EigenAnteil";
            colEigenAnteil.Name = "colEigenAnteil";
            colEigenAnteil.Visible = true;
            colEigenAnteil.VisibleIndex = 6;
            colEigenAnteil.Width = 82;
            // 
            // colMwstProzent
            // 
            colMwstProzent.Caption = "MwSt %";
            colMwstProzent.FieldName = "MwstProzent";
            colMwstProzent.Name = "colMwstProzent";
            colMwstProzent.Visible = true;
            colMwstProzent.VisibleIndex = 8;
            colMwstProzent.Width = 48;
            // 
            // colText
            // 
            colText.FieldName = "Text";
            colText.Name = "colText";
            colText.Visible = true;
            colText.VisibleIndex = 9;
            colText.Width = 176;
            // 
            // colVersicherter
            // 
            colVersicherter.Caption = "Versicherter";
            colVersicherter.FieldName = "UnboundVersicherter";
            colVersicherter.Name = "colVersicherter";
            colVersicherter.OptionsColumn.AllowEdit = false;
            colVersicherter.OptionsColumn.ReadOnly = true;
            colVersicherter.UnboundType = DevExpress.Data.UnboundColumnType.String;
            colVersicherter.Visible = true;
            colVersicherter.VisibleIndex = 0;
            colVersicherter.Width = 116;
            // 
            // colZuzahlung
            // 
            colZuzahlung.Caption = "Zuzahlung €";
            colZuzahlung.FieldName = "ZuzahlungsBetrag";
            colZuzahlung.Name = "colZuzahlung";
            colZuzahlung.Visible = true;
            colZuzahlung.VisibleIndex = 5;
            // 
            // KassenRechPosGrid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gcPos);
            Name = "KassenRechPosGrid";
            Size = new System.Drawing.Size(529, 305);
            ((System.ComponentModel.ISupportInitialize)bsPositionen).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcPos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvPos).EndInit();
            base.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gvPos;
        private DevExpress.XtraGrid.Columns.GridColumn colArtikeldaten;
        private DevExpress.XtraGrid.Columns.GridColumn colMenge;
        private DevExpress.XtraGrid.Columns.GridColumn colEinzelPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtPreisBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenBetragBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colEigenAnteil;
        private DevExpress.XtraGrid.Columns.GridColumn colMwstProzent;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraGrid.Columns.GridColumn colVersicherter;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlung;
        internal System.Windows.Forms.BindingSource bsPositionen;
        public DevExpress.XtraGrid.GridControl gcPos;
    }
}
