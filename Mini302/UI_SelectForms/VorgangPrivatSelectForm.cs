/*
 * Lists PrivatVorgangView rows of one KopfTyp, newest first, and opens the focused one in the
 * matching edit window. The type given to the constructor is kept in _vorgangsTyp and drives the
 * number column caption, the GetView call in Pop and the choice of edit menu entry in
 * OpenCurrentRecord. Selection state lives in bsPrivat, which both OpenCurrentRecord and
 * GetCurrentId read.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_SelectForms
{
    public class VorgangPrivatSelectForm : Mini302.UI_SelectForms.BaseSelectForm
    {
        /// <summary>
        /// Set once at construction; Pop and OpenCurrentRecord both read it, so one form instance
        /// shows one kind of record.
        /// </summary>
        private KopfTyp _vorgangsTyp;

        #region Designer erzeugt
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource bsPrivat;
        private DevExpress.XtraGrid.GridControl gcPriv;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPriv;
        private DevExpress.XtraGrid.Columns.GridColumn colNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colKundeNr;
        private DevExpress.XtraGrid.Columns.GridColumn colKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colPlz;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;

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
            this.bsPrivat = new System.Windows.Forms.BindingSource(this.components);
            this.gcPriv = new DevExpress.XtraGrid.GridControl();
            this.gvPriv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKundeNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKunde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrivat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPriv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPriv)).BeginInit();
            this.SuspendLayout();
            // 
            // bsPrivat
            // 
            this.bsPrivat.DataSource = typeof(Pin.Mini302.Datenbank.Views.PrivatVorgangView);
            // 
            // gcPriv
            // 
            this.gcPriv.DataSource = this.bsPrivat;
            this.gcPriv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPriv.Location = new System.Drawing.Point(0, 0);
            this.gcPriv.MainView = this.gvPriv;
            this.gcPriv.Name = "gcPriv";
            this.gcPriv.Size = new System.Drawing.Size(499, 280);
            this.gcPriv.TabIndex = 0;
            this.gcPriv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPriv});
            // 
            // gvPriv
            // 
            this.gvPriv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNummer,
            this.colDatum,
            this.colKundeNr,
            this.colKunde,
            this.colPlz,
            this.colOrt});
            this.gvPriv.GridControl = this.gcPriv;
            this.gvPriv.Name = "gvPriv";
            // 
            // colNummer
            // 
            this.colNummer.FieldName = "Nummer";
            this.colNummer.Name = "colNummer";
            this.colNummer.Visible = true;
            this.colNummer.VisibleIndex = 0;
            this.colNummer.Width = 85;
            // 
            // colDatum
            // 
            this.colDatum.FieldName = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.Visible = true;
            this.colDatum.VisibleIndex = 1;
            this.colDatum.Width = 82;
            // 
            // colKundeNr
            // 
            this.colKundeNr.FieldName = "KundeNr";
            this.colKundeNr.Name = "colKundeNr";
            this.colKundeNr.Visible = true;
            this.colKundeNr.VisibleIndex = 2;
            this.colKundeNr.Width = 97;
            // 
            // colKunde
            // 
            this.colKunde.FieldName = "Kunde";
            this.colKunde.Name = "colKunde";
            this.colKunde.Visible = true;
            this.colKunde.VisibleIndex = 3;
            this.colKunde.Width = 211;
            // 
            // colPlz
            // 
            this.colPlz.FieldName = "Plz";
            this.colPlz.Name = "colPlz";
            this.colPlz.Visible = true;
            this.colPlz.VisibleIndex = 4;
            this.colPlz.Width = 50;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 5;
            this.colOrt.Width = 281;
            // 
            // VorgangPrivatSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPriv);
            this.Name = "VorgangPrivatSelectForm";
            this.Size = new System.Drawing.Size(499, 280);
            ((System.ComponentModel.ISupportInitialize)(this.bsPrivat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPriv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPriv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public VorgangPrivatSelectForm(KopfTyp vorgangsTyp) : base()
        {
            InitializeComponent();

            _vorgangsTyp = vorgangsTyp;

            // Only PrivatRechnung and Auftrag get a custom caption; any other type keeps the
            // default header for Nummer.
            if (_vorgangsTyp == KopfTyp.PrivatRechnung)
                gvPriv.Columns["Nummer"].Caption = "Rech.Nr.";

            if (_vorgangsTyp == KopfTyp.Auftrag)
                gvPriv.Columns["Nummer"].Caption = "Auftr.Nr.";

            // Datum descending as the first sort column shows the newest rows on top.
            gvPriv.Columns["Datum"].SortIndex = 0;
            gvPriv.Columns["Datum"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

        }

        public override void Pop()
        {
            var topRowIndex = gvPriv.TopRowIndex;

            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;

            // A fresh context per reload with change detection off; the list is materialized so
            // the grid binds to plain objects.
            bsPrivat.DataSource = PrivatVorgangView.GetView(_con, _vorgangsTyp, GespeicherteEinstellungen.TabelleShowDeletedData).ToList();

            if (gvPriv.IsValidRowHandle(topRowIndex))
            {
                gvPriv.TopRowIndex = topRowIndex;
            }
        }

        public override GridView GetGridView()
        {
            return gvPriv;
        }

        protected override void OpenCurrentRecord()
        {
            var cur = bsPrivat.Current as PrivatVorgangView;
            if (cur != null)
            {
                // PrivatRechnung opens Privatrechnung_Edit; every other type, not just Auftrag,
                // opens Auftrag_Edit.
                WindowCreator.CreateWindow(_vorgangsTyp == KopfTyp.PrivatRechnung ? (int)M302Menue.Privatrechnung_Edit : (int)M302Menue.Auftrag_Edit, cur.KopfId, this);

                if (GlobaleEinstellungen.DialogModus)
                {
                    Pop();
                }
            }
        }

        public override int GetCurrentId()
        {
            var cur = bsPrivat.Current as PrivatVorgangView;
            if (cur != null)
            {
                return cur.KopfId;
            }

            // With no current row the base class decides the id.
            return base.GetCurrentId();
        }
    }
}
