/*
 * Shows the Ekv records of the current Mandant in a grid, newest first, and opens the selected one
 * in its edit window. Pop queries a fresh Mini302Context and binds the result list to bsEkv, which
 * feeds gcEkv and gvEkv. GetCurrentId and OpenCurrentRecord both read the current row from bsEkv.
 * After an edit in dialog mode, Pop runs again to refresh the list.
 */
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Linq;
using System.Data.Entity;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;

namespace Pin.Mini302.UI_SelectForms
{
    public class EkvSelectForm : BaseSelectForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EkvSelectForm()
        {
            InitializeComponent();
            // Sorts by creation date, with the DatumErstellung column looked up by its field name;
            // the next line makes it descending so the latest Ekv is on top.
            gvEkv.Columns["DatumErstellung"].SortIndex = 0;
            gvEkv.Columns["DatumErstellung"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            // Turns off master-detail expansion, so rows cannot be opened into detail views of
            // their related data.
            gvEkv.OptionsDetail.EnableMasterViewMode = false;

            SetGridFormatting();
        }

        private void SetGridFormatting()
        {
        }

        /// <summary>
        /// Stellt die Daten in das Raster dar.
        /// </summary>
        public override void Pop()
        {
            // Kept so the scroll position survives the reload below.
            int vonZeile = gvEkv.TopRowIndex;

            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;

            // An Ekv is listed only if its Rezept belongs to the current Mandant and that Rezept
            // is not deleted. A deleted Ekv appears only when TabelleShowDeletedData is on, but
            // the setting never lets Ekvs of deleted Rezepte through.
            var tmp = _con.Ekvs.Where(e => (e.DlDat == null | GespeicherteEinstellungen.TabelleShowDeletedData) & e.Rezept.MandantId == GlobaleEinstellungen.CurrentMandantId & e.Rezept.DlDat == null);

            bsEkv.DataSource = tmp.ToList();

            // Restore the old top row only if that row still exists in the new list.
            if (gvEkv.IsValidRowHandle(vonZeile))
            {
                gvEkv.TopRowIndex = vonZeile;
            }

        }

        public override GridView GetGridView()
        {
            return gvEkv;
        }

        public override int GetCurrentId()
        {
            // 0 means there is no current Ekv, for example when the list is empty.
            if (bsEkv.Current is Ekv ekv) return ekv.EkvId;
            return 0;
        }

        protected override void OpenCurrentRecord()
        {
            if (bsEkv.Current is Ekv ekv)
            {
                WindowCreator.CreateWindow((int) Menue.M302Menue.Ekv_Edit, ekv.EkvId, this);
                // Reload so that changes made in the edit window appear in the grid.
                if (GlobaleEinstellungen.DialogModus) Pop();
            }
        }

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
            this.gcEkv = new DevExpress.XtraGrid.GridControl();
            this.bsEkv = new System.Windows.Forms.BindingSource(this.components);
            this.gvEkv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVersicherter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRezeptNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRezeptAbrech = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatumErstellung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEgekoNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBemerkungEntscheidung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsWertBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsWertNetto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsWertMwstBetrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsWertGesamt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKtAnteilZzWert = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKtAnteilEigenanteilWert = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKtSplitProzent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLetzteAktion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatumLetzteAktion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNaechsteAktion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFehlerStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFehlerText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHatFehler = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenehmigungsSchreibenVorhanden = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcEkv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEkv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEkv)).BeginInit();
            this.SuspendLayout();
            // 
            // gcEkv
            // 
            this.gcEkv.DataSource = this.bsEkv;
            this.gcEkv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEkv.Location = new System.Drawing.Point(0, 0);
            this.gcEkv.MainView = this.gvEkv;
            this.gcEkv.Name = "gcEkv";
            this.gcEkv.Size = new System.Drawing.Size(461, 272);
            this.gcEkv.TabIndex = 0;
            this.gcEkv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEkv});
            // 
            // bsEkv
            // 
            this.bsEkv.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Ekv);
            // 
            // gvEkv
            // 
            this.gvEkv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvEkv.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gvEkv.ColumnPanelRowHeight = 40;
            this.gvEkv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVersicherter,
            this.colRezeptNummer,
            this.colRezeptAbrech,
            this.colDatumErstellung,
            this.colEgekoNummer,
            this.colBemerkungEntscheidung,
            this.colGenehmigungsWertBrutto,
            this.colGenehmigungsWertNetto,
            this.colGenehmigungsWertMwstBetrag,
            this.colGenehmigungsWertGesamt,
            this.colKtAnteilZzWert,
            this.colKtAnteilEigenanteilWert,
            this.colKtSplitProzent,
            this.colLetzteAktion,
            this.colDatumLetzteAktion,
            this.colNaechsteAktion,
            this.colFehlerStatus,
            this.colFehlerText,
            this.colHatFehler,
            this.colStatus,
            this.colGenehmigungsSchreibenVorhanden});
            this.gvEkv.GridControl = this.gcEkv;
            this.gvEkv.Name = "gvEkv";
            // 
            // colVersicherter
            // 
            this.colVersicherter.Caption = "Versicherter";
            this.colVersicherter.FieldName = "Rezept.Person.Bezeichnung";
            this.colVersicherter.Name = "colVersicherter";
            this.colVersicherter.Visible = true;
            this.colVersicherter.VisibleIndex = 3;
            this.colVersicherter.Width = 44;
            // 
            // colRezeptNummer
            // 
            this.colRezeptNummer.Caption = "Rezept Nr.";
            this.colRezeptNummer.FieldName = "Rezept.ExtKopfNo";
            this.colRezeptNummer.Name = "colRezeptNummer";
            this.colRezeptNummer.Visible = true;
            this.colRezeptNummer.VisibleIndex = 1;
            this.colRezeptNummer.Width = 44;
            // 
            // colRezeptAbrech
            // 
            this.colRezeptAbrech.Caption = "Abrech. Dat";
            this.colRezeptAbrech.FieldName = "Rezept.Rezept.AbrechnungsDatum";
            this.colRezeptAbrech.Name = "colRezeptAbrech";
            this.colRezeptAbrech.Visible = true;
            this.colRezeptAbrech.VisibleIndex = 2;
            this.colRezeptAbrech.Width = 44;
            // 
            // colDatumErstellung
            // 
            this.colDatumErstellung.FieldName = "DatumErstellung";
            this.colDatumErstellung.Name = "colDatumErstellung";
            this.colDatumErstellung.Visible = true;
            this.colDatumErstellung.VisibleIndex = 0;
            this.colDatumErstellung.Width = 44;
            // 
            // colEgekoNummer
            // 
            this.colEgekoNummer.FieldName = "EgekoNummer";
            this.colEgekoNummer.Name = "colEgekoNummer";
            this.colEgekoNummer.Visible = true;
            this.colEgekoNummer.VisibleIndex = 4;
            this.colEgekoNummer.Width = 44;
            // 
            // colBemerkungEntscheidung
            // 
            this.colBemerkungEntscheidung.FieldName = "BemerkungEntscheidung";
            this.colBemerkungEntscheidung.Name = "colBemerkungEntscheidung";
            // 
            // colGenehmigungsWertBrutto
            // 
            this.colGenehmigungsWertBrutto.FieldName = "GenehmigungsWertBrutto";
            this.colGenehmigungsWertBrutto.Name = "colGenehmigungsWertBrutto";
            // 
            // colGenehmigungsWertNetto
            // 
            this.colGenehmigungsWertNetto.FieldName = "GenehmigungsWertNetto";
            this.colGenehmigungsWertNetto.Name = "colGenehmigungsWertNetto";
            // 
            // colGenehmigungsWertMwstBetrag
            // 
            this.colGenehmigungsWertMwstBetrag.FieldName = "GenehmigungsWertMwstBetrag";
            this.colGenehmigungsWertMwstBetrag.Name = "colGenehmigungsWertMwstBetrag";
            // 
            // colGenehmigungsWertGesamt
            // 
            this.colGenehmigungsWertGesamt.FieldName = "GenehmigungsWertGesamt";
            this.colGenehmigungsWertGesamt.Name = "colGenehmigungsWertGesamt";
            // 
            // colKtAnteilZzWert
            // 
            this.colKtAnteilZzWert.FieldName = "KtAnteilZzWert";
            this.colKtAnteilZzWert.Name = "colKtAnteilZzWert";
            // 
            // colKtAnteilEigenanteilWert
            // 
            this.colKtAnteilEigenanteilWert.FieldName = "KtAnteilEigenanteilWert";
            this.colKtAnteilEigenanteilWert.Name = "colKtAnteilEigenanteilWert";
            // 
            // colKtSplitProzent
            // 
            this.colKtSplitProzent.FieldName = "KtSplitProzent";
            this.colKtSplitProzent.Name = "colKtSplitProzent";
            // 
            // colLetzteAktion
            // 
            this.colLetzteAktion.Caption = "Letzte Aktion";
            this.colLetzteAktion.FieldName = "LetzteAktionText";
            this.colLetzteAktion.Name = "colLetzteAktion";
            this.colLetzteAktion.Visible = true;
            this.colLetzteAktion.VisibleIndex = 5;
            this.colLetzteAktion.Width = 44;
            // 
            // colDatumLetzteAktion
            // 
            this.colDatumLetzteAktion.FieldName = "DatumLetzteAktion";
            this.colDatumLetzteAktion.Name = "colDatumLetzteAktion";
            this.colDatumLetzteAktion.Visible = true;
            this.colDatumLetzteAktion.VisibleIndex = 6;
            this.colDatumLetzteAktion.Width = 44;
            // 
            // colNaechsteAktion
            // 
            this.colNaechsteAktion.Caption = "Nächste Aktion";
            this.colNaechsteAktion.FieldName = "NaechsteAktionAktionText";
            this.colNaechsteAktion.Name = "colNaechsteAktion";
            this.colNaechsteAktion.Visible = true;
            this.colNaechsteAktion.VisibleIndex = 7;
            this.colNaechsteAktion.Width = 44;
            // 
            // colFehlerStatus
            // 
            this.colFehlerStatus.FieldName = "FehlerStatus";
            this.colFehlerStatus.Name = "colFehlerStatus";
            // 
            // colFehlerText
            // 
            this.colFehlerText.FieldName = "FehlerText";
            this.colFehlerText.Name = "colFehlerText";
            // 
            // colHatFehler
            // 
            this.colHatFehler.Caption = "Fehler?";
            this.colHatFehler.FieldName = "HatFehler";
            this.colHatFehler.Name = "colHatFehler";
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "EgekoStatusText";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 8;
            this.colStatus.Width = 49;
            // 
            // colGenehmigungsSchreibenVorhanden
            // 
            this.colGenehmigungsSchreibenVorhanden.Caption = "Gen.Schr.";
            this.colGenehmigungsSchreibenVorhanden.FieldName = "GenehmigungsSchreibenVorhanden";
            this.colGenehmigungsSchreibenVorhanden.Name = "colGenehmigungsSchreibenVorhanden";
            this.colGenehmigungsSchreibenVorhanden.Visible = true;
            this.colGenehmigungsSchreibenVorhanden.VisibleIndex = 9;
            this.colGenehmigungsSchreibenVorhanden.Width = 42;
            // 
            // EkvSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcEkv);
            this.Name = "EkvSelectForm";
            this.Size = new System.Drawing.Size(461, 272);
            ((System.ComponentModel.ISupportInitialize)(this.gcEkv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEkv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEkv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Columns that InitializeComponent does not mark Visible are created hidden. Ten columns
        /// are shown, with DatumErstellung at VisibleIndex 0 and the Gen.Schr. column last at 9.
        /// </summary>
        private GridControl gcEkv;
        private GridView gvEkv;
        private BindingSource bsEkv;
        private GridColumn colRezeptNummer;
        private GridColumn colDatumErstellung;

        private GridColumn colEgekoNummer;
        private GridColumn colBemerkungEntscheidung;

        private GridColumn colGenehmigungsWertBrutto;
        private GridColumn colGenehmigungsWertNetto;
        private GridColumn colGenehmigungsWertMwstBetrag;
        private GridColumn colGenehmigungsWertGesamt;
        private GridColumn colKtAnteilZzWert;
        private GridColumn colKtAnteilEigenanteilWert;
        private GridColumn colKtSplitProzent;
        private GridColumn colLetzteAktion;
        private GridColumn colDatumLetzteAktion;
        private GridColumn colNaechsteAktion;
        private GridColumn colFehlerStatus;
        private GridColumn colFehlerText;
        private GridColumn colVersicherter;
        private GridColumn colHatFehler;
        private GridColumn colStatus;
        private GridColumn colRezeptAbrech;
        private GridColumn colGenehmigungsSchreibenVorhanden;
    }
}
