/*
 * Lists customers (Person rows) in a DevExpress grid for selection and opens the chosen one in an
 * edit window. Pop builds a fresh untracked context, filters persons by deletion mark, the
 * Automatisch flag and optionally the current Mandant, and binds the result to bsKunde, which
 * feeds gcKunde and gvKunde. OpenCurrentRecord, GetCurrentId and GetSelectedKunde all read
 * bsKunde.Current, so they act on the row the grid has focused. GetSelectedKunde goes back to the
 * database through the _con that Pop last created.
 */
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;

namespace Pin.Mini302.UI_SelectForms
{
    public class KundeSelectForm : Mini302.UI_SelectForms.BaseSelectForm
    {
        #region Designer erzeugt
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Typed to Person at design time so the columns can bind; Pop replaces it with a
        /// List&lt;Person&gt;.
        /// </summary>
        private System.Windows.Forms.BindingSource bsKunde;
        private DevExpress.XtraGrid.GridControl gcKunde;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPersonNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        /// <summary>
        /// Columns without Visible set, like this one and the Kk and Zuzahlung columns, start
        /// hidden; only the six with a VisibleIndex from 0 to 5 show.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colVorname;
        private DevExpress.XtraGrid.Columns.GridColumn colNachname;
        private DevExpress.XtraGrid.Columns.GridColumn colGeschlecht;
        private DevExpress.XtraGrid.Columns.GridColumn colGeburtsDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colKkMitgliedNr;
        private DevExpress.XtraGrid.Columns.GridColumn colKkStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colIkKasse;
        private DevExpress.XtraGrid.Columns.GridColumn colAblaufKvKarte;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlungsBefreit;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlungsBefreitVon;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlungsBefreitBis;
        private DevExpress.XtraGrid.Columns.GridColumn colZuzahlungsBefreitInfo;
        /// <summary>
        /// gridColumn1 to gridColumn3 read Hausadresse.Strasse, Hausadresse.Plz and Hausadresse.Ort
        /// through nested field paths rather than direct Person properties.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsKunde = new System.Windows.Forms.BindingSource(this.components);
            this.gcKunde = new DevExpress.XtraGrid.GridControl();
            this.gvKunde = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExtPersonNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVorname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNachname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeschlecht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeburtsDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKkMitgliedNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKkStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAblaufKvKarte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuzahlungsBefreit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuzahlungsBefreitVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuzahlungsBefreitBis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuzahlungsBefreitInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKunde)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKunde
            // 
            this.bsKunde.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // gcKunde
            // 
            this.gcKunde.DataSource = this.bsKunde;
            this.gcKunde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKunde.Location = new System.Drawing.Point(0, 0);
            this.gcKunde.MainView = this.gvKunde;
            this.gcKunde.Name = "gcKunde";
            this.gcKunde.Size = new System.Drawing.Size(451, 282);
            this.gcKunde.TabIndex = 0;
            this.gcKunde.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKunde});
            // 
            // gvKunde
            // 
            this.gvKunde.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExtPersonNo,
            this.colBezeichnung,
            this.colVorname,
            this.colNachname,
            this.colGeschlecht,
            this.colGeburtsDatum,
            this.colKkMitgliedNr,
            this.colKkStatus,
            this.colIkKasse,
            this.colAblaufKvKarte,
            this.colZuzahlungsBefreit,
            this.colZuzahlungsBefreitVon,
            this.colZuzahlungsBefreitBis,
            this.colZuzahlungsBefreitInfo,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvKunde.GridControl = this.gcKunde;
            this.gvKunde.Name = "gvKunde";
            // 
            // colExtPersonNo
            // 
            this.colExtPersonNo.Caption = "Kunde Nr";
            this.colExtPersonNo.CustomizationCaption = "Kunde Nr";
            this.colExtPersonNo.FieldName = "ExtPersonNo";
            this.colExtPersonNo.Name = "colExtPersonNo";
            this.colExtPersonNo.Visible = true;
            this.colExtPersonNo.VisibleIndex = 0;
            this.colExtPersonNo.Width = 63;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 162;
            // 
            // colVorname
            // 
            this.colVorname.FieldName = "Vorname";
            this.colVorname.Name = "colVorname";
            // 
            // colNachname
            // 
            this.colNachname.FieldName = "Nachname";
            this.colNachname.Name = "colNachname";
            // 
            // colGeschlecht
            // 
            this.colGeschlecht.FieldName = "Geschlecht";
            this.colGeschlecht.Name = "colGeschlecht";
            // 
            // colGeburtsDatum
            // 
            this.colGeburtsDatum.FieldName = "GeburtsDatum";
            this.colGeburtsDatum.Name = "colGeburtsDatum";
            this.colGeburtsDatum.Visible = true;
            this.colGeburtsDatum.VisibleIndex = 2;
            this.colGeburtsDatum.Width = 80;
            // 
            // colKkMitgliedNr
            // 
            this.colKkMitgliedNr.Caption = "Vers. Nr.";
            this.colKkMitgliedNr.CustomizationCaption = "Vers. Nr.";
            this.colKkMitgliedNr.FieldName = "KkMitgliedNr";
            this.colKkMitgliedNr.Name = "colKkMitgliedNr";
            // 
            // colKkStatus
            // 
            this.colKkStatus.Caption = "Status";
            this.colKkStatus.CustomizationCaption = "Status";
            this.colKkStatus.FieldName = "KkStatus";
            this.colKkStatus.Name = "colKkStatus";
            // 
            // colIkKasse
            // 
            this.colIkKasse.FieldName = "IkKasse";
            this.colIkKasse.Name = "colIkKasse";
            // 
            // colAblaufKvKarte
            // 
            this.colAblaufKvKarte.FieldName = "AblaufKvKarte";
            this.colAblaufKvKarte.Name = "colAblaufKvKarte";
            // 
            // colZuzahlungsBefreit
            // 
            this.colZuzahlungsBefreit.FieldName = "ZuzahlungsBefreit";
            this.colZuzahlungsBefreit.Name = "colZuzahlungsBefreit";
            // 
            // colZuzahlungsBefreitVon
            // 
            this.colZuzahlungsBefreitVon.FieldName = "ZuzahlungsBefreitVon";
            this.colZuzahlungsBefreitVon.Name = "colZuzahlungsBefreitVon";
            // 
            // colZuzahlungsBefreitBis
            // 
            this.colZuzahlungsBefreitBis.FieldName = "ZuzahlungsBefreitBis";
            this.colZuzahlungsBefreitBis.Name = "colZuzahlungsBefreitBis";
            // 
            // colZuzahlungsBefreitInfo
            // 
            this.colZuzahlungsBefreitInfo.FieldName = "ZuzahlungsBefreitInfo";
            this.colZuzahlungsBefreitInfo.Name = "colZuzahlungsBefreitInfo";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Strasse";
            this.gridColumn1.CustomizationCaption = "Strasse";
            this.gridColumn1.FieldName = "Hausadresse.Strasse";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 165;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Plz";
            this.gridColumn2.CustomizationCaption = "Plz";
            this.gridColumn2.FieldName = "Hausadresse.Plz";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            this.gridColumn2.Width = 52;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Ort";
            this.gridColumn3.CustomizationCaption = "Ort";
            this.gridColumn3.FieldName = "Hausadresse.Ort";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 284;
            // 
            // KundeSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcKunde);
            this.Name = "KundeSelectForm";
            this.Size = new System.Drawing.Size(451, 282);
            ((System.ComponentModel.ISupportInitialize)(this.bsKunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKunde)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public KundeSelectForm()
            : base()
        {
            InitializeComponent();

            // Makes customer number the first sort column.
            gvKunde.Columns["ExtPersonNo"].SortIndex = 0;

            // Keeps the grid from adding automatic detail levels for Person's collection
            // properties such as Adressen.
            gcKunde.ShowOnlyPredefinedDetails = true;
        }

        public override void Pop()
        {
            var topRowIndex = gvKunde.TopRowIndex;

            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;

            // A row marked deleted (DlDat set) passes only when TabelleShowDeletedData is on; rows
            // with Automatisch true never pass.
            var myList = _con.Personen.AsNoTracking().Where(p => (p.DlDat == null || GespeicherteEinstellungen.TabelleShowDeletedData) && p.Automatisch == false);

            if (GespeicherteEinstellungen.KundenMandantAbhaengig)
            {
                myList = myList.Where(p => p.MandantId == GlobaleEinstellungen.CurrentMandantId);
            }

            this.bsKunde.DataSource = myList.ToList();


            // TopRowIndex was captured before rebinding and is restored only if still valid: after
            // a reload that shrinks the list from 50 to 10 rows, a saved top of 30 is dropped.
            if (gvKunde.IsValidRowHandle(topRowIndex))
            {
                gvKunde.TopRowIndex = topRowIndex;
            }
        }

        public override GridView GetGridView()
        {
            return gvKunde;
        }

        protected override void OpenCurrentRecord()
        {
            var cur = bsKunde.Current as Person;
            if (cur != null)
            {
                WindowCreator.CreateWindow((int)M302Menue.Kunde_Edit, cur.PersonId, this);

                // Reloads after the edit window is created so the list reflects any changes.
                if (GlobaleEinstellungen.DialogModus)
                {
                    Pop();
                }
            }
        }

        public Person GetSelectedKunde()
        {
            var kunde = bsKunde.Current as Person;
            if (kunde != null)
            {
                // Rereads the person untracked with Adressen and Kontakte loaded; Single throws if
                // the row has left the database since Pop.
                return _con.Personen.AsNoTracking().Where(k => k.PersonId == kunde.PersonId).Include(k => k.Adressen).AsNoTracking().Include(k => k.Kontakte).AsNoTracking().Single();
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when no row is current, for example on an empty list.
        /// </summary>
        public override int GetCurrentId()
        {
            var cur = bsKunde.Current as Person;
            if (cur != null)
            {
                return cur.PersonId;
            }

            return 0;
        }
    }
}
