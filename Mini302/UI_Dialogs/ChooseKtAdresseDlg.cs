/*
 * A dialog for picking a cost bearer's address entry by IK number. It loads every cost bearer into
 * a search lookup and preselects the one matching the given IK and Kassenart. Each change in the
 * lookup refills the address grid from KostentraegerWorker. In display mode that is the
 * data-acceptance points, otherwise all acceptance points. OK hands the IK of the grid's current
 * row back through SelectedIk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs
{
    public class ChooseKtAdresseDlg : DevExpress.XtraEditors.XtraForm
    {
        private UI_Elements.TopTitleBarMini302 _topTitelBarMini302;

        /// <summary>
        /// Holds the chosen row's IkNummer after OK, or 0 after cancel or when the grid has no
        /// current row.
        /// </summary>
        public int SelectedIk { get; set; }
        private Mini302Context _con;
        private int _ikNummer;
        private readonly string _kassenArt;
        /// <summary>
        /// Switches between showing data-acceptance points (Funktion column, designer sort cleared)
        /// and showing all acceptance points (PostAnschrift column).
        /// </summary>
        private bool _nurAnnahmestellen;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource bsKt;
        private DevExpress.XtraEditors.SearchLookUpEdit dfSelectKt;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;

        private DevExpress.XtraGrid.Columns.GridColumn colKassenart;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;
        private DevExpress.XtraGrid.GridControl gcKt;
        private System.Windows.Forms.BindingSource bsKtAdr;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKt;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer1;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung1;
        private DevExpress.XtraGrid.Columns.GridColumn colStrasseHaus;
        private DevExpress.XtraGrid.Columns.GridColumn colPlzHaus;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraGrid.Columns.GridColumn colPostAnschrift;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl dfKt;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenart1;

        public ChooseKtAdresseDlg(int ikNummer, string kassenArt, bool nurAnnahmestellen)
        {
            _nurAnnahmestellen = nurAnnahmestellen;
            _ikNummer = ikNummer;
            _kassenArt = kassenArt;
            // The constructor arguments are stored before this call so that LoadData can use
            // _ikNummer and _kassenArt later in the constructor.
            InitializeComponent();
            _topTitelBarMini302 = new UI_Elements.TopTitleBarMini302();
            _topTitelBarMini302.Parent = this;
            _topTitelBarMini302.Text = "Kostenträgeradresse " + (nurAnnahmestellen ? "anzeigen" : "auswählen");
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.LogoNeu_low).GetHicon());


            // This context feeds only the lookup list and is disposed with the form.
            _con = new Mini302Context(false);

            // The handler must be attached before LoadData, because LoadData sets EditValue and
            // that change is what fills the address grid.
            dfSelectKt.EditValueChanged += DfSelectKtOnEditValueChanged;
            Disposed += ChooseKtAdresseDlg_Disposed;

            CancelButton = pbCancel;
            AcceptButton = pbOk;

            pbCancel.Click += CancelClick;
            pbOk.Click += OkClick;


            gvKt.Columns["Funktion"].Visible = nurAnnahmestellen;
            gvKt.Columns["PostAnschrift"].Visible = !nurAnnahmestellen;
            gvKt.OptionsSelection.EnableAppearanceFocusedCell = false;
            if (nurAnnahmestellen)
            {
                // Removing the designer sort on IkNummer and Bezeichnung keeps the rows in the
                // order the worker returns them.
                gvKt.ClearSorting();
                gvKt.OptionsSelection.EnableAppearanceFocusedRow = false;
            }
            LoadData();


        }

        private void OkClick(object sender, EventArgs eventArgs)
        {
            // If no row is current, for example because the grid is empty, OK behaves like cancel
            // and returns SelectedIk 0.
            Kostentraeger ktTemp = bsKtAdr.Current as Kostentraeger;
            if (ktTemp != null)
            {
                SelectedIk = ktTemp.IkNummer;
                DialogResult = DialogResult.OK;
            }
            else
            {
                SelectedIk = 0;
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void CancelClick(object sender, EventArgs eventArgs)
        {
            SelectedIk = 0;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Recomputes the cost-bearer label and the grid rows from the KostentraegerId chosen in
        /// the lookup.
        /// </summary>
        private void DfSelectKtOnEditValueChanged(object sender, EventArgs eventArgs)
        {
            // The label is cleared first, so an empty or unresolved selection leaves it blank
            // while the grid keeps its previous rows.
            dfKt.Text = "";
            Mandant maTemp = MandantWorker.GetCurrentMandant();

            // This yields null when EditValue is not an int. For null, id > 0 is false, so nothing
            // is loaded.
            var id = dfSelectKt.EditValue as int?;

            if (id > 0)
            {
                var kt = KostentraegerWorker.LoadFromKostentraegerId(id.GetValueOrDefault());
                if (kt != null)
                {
                    // When the entry's IkNummer differs from its IkKostentraeger, the label shows
                    // the entry stored under IkKostentraeger with the same Kassenart. If that
                    // lookup finds nothing, the label stays empty.
                    if (kt.IkNummer != kt.IkKostentraeger)
                    {
                        var kt2 = KostentraegerWorker.LoadFromIk(kt.IkKostentraeger, kt.Kassenart);
                        if (kt2 != null)
                        {
                            dfKt.Text = kt2.ToString();
                        }
                    }
                    else
                    {
                        dfKt.Text = kt.ToString();
                    }
                    // Both branches query by IkKostentraeger rather than IkNummer, so the grid
                    // lists the acceptance points of the resolved cost bearer.
                    bsKtAdr.DataSource = _nurAnnahmestellen ? KostentraegerWorker.GetDatenAnnahmeStellenFromIk(maTemp.EigeneIk, kt.IkKostentraeger, maTemp.AbrechnungsCode, maTemp.BundesLand, GespeicherteEinstellungen.PelnelixCheckDakota, kt.Kassenart) : KostentraegerWorker.GetAlleAnnahmeStellenFromIk(kt.IkKostentraeger, kt.Kassenart);
                }
            }
        }

        private void LoadData()
        {
            // Loads all cost bearers as untracked entities for read-only display in the lookup.
            bsKt.DataSource = _con.Kostentraeger.AsNoTracking().ToList();
            var kt = KostentraegerWorker.LoadFromIk(_ikNummer, _kassenArt);
            // If no entry matches, EditValue becomes null, and the handler leaves the label blank
            // and the grid unbound.
            dfSelectKt.EditValue = kt?.KostentraegerId;

        }

        private void ChooseKtAdresseDlg_Disposed(object sender, EventArgs e)
        {
            // Releases the context created in the constructor. The null-conditional call covers a
            // form disposed before the context was assigned.
            _con?.Dispose();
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bsKt = new System.Windows.Forms.BindingSource(this.components);
            this.dfSelectKt = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKt = new DevExpress.XtraGrid.GridControl();
            this.bsKtAdr = new System.Windows.Forms.BindingSource(this.components);
            this.gvKt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colIkNummer1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStrasseHaus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlzHaus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostAnschrift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dfKt = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKtAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 71);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Kasse";
            // 
            // bsKt
            // 
            this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // dfSelectKt
            // 
            this.dfSelectKt.Location = new System.Drawing.Point(47, 68);
            this.dfSelectKt.Name = "dfSelectKt";
            this.dfSelectKt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dfSelectKt.Properties.DataSource = this.bsKt;
            this.dfSelectKt.Properties.NullText = "";
            this.dfSelectKt.Properties.NullValuePrompt = "[Keine Kasse ausgewählt]";
            this.dfSelectKt.Properties.NullValuePromptShowForEmptyValue = true;
            this.dfSelectKt.Properties.PopupView = this.searchLookUpEdit1View;
            this.dfSelectKt.Properties.ValueMember = "KostentraegerId";
            this.dfSelectKt.Size = new System.Drawing.Size(278, 20);
            this.dfSelectKt.TabIndex = 4;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colBezeichnung,
            this.colKassenart,
            this.colGueltigAb,
            this.colGueltigBis});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colIkNummer
            // 
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 0;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            // 
            // colKassenart
            // 
            this.colKassenart.FieldName = "Kassenart";
            this.colKassenart.Name = "colKassenart";
            this.colKassenart.Visible = true;
            this.colKassenart.VisibleIndex = 2;
            // 
            // colGueltigAb
            // 
            this.colGueltigAb.FieldName = "GueltigAb";
            this.colGueltigAb.Name = "colGueltigAb";
            this.colGueltigAb.Visible = true;
            this.colGueltigAb.VisibleIndex = 3;
            // 
            // colGueltigBis
            // 
            this.colGueltigBis.FieldName = "GueltigBis";
            this.colGueltigBis.Name = "colGueltigBis";
            this.colGueltigBis.Visible = true;
            this.colGueltigBis.VisibleIndex = 4;
            // 
            // gcKt
            // 
            this.gcKt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gcKt.DataSource = this.bsKtAdr;
            this.gcKt.Location = new System.Drawing.Point(13, 101);
            this.gcKt.MainView = this.gvKt;
            this.gcKt.Name = "gcKt";
            this.gcKt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gcKt.ShowOnlyPredefinedDetails = true;
            this.gcKt.Size = new System.Drawing.Size(711, 208);
            this.gcKt.TabIndex = 5;
            this.gcKt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKt});
            // 
            // bsKtAdr
            // 
            this.bsKtAdr.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // gvKt
            // 
            this.gvKt.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colIkNummer1,
            this.colBezeichnung1,
            this.colStrasseHaus,
            this.colPlzHaus,
            this.colOrt,
            this.colPostAnschrift,
            this.colKassenart1});
            this.gvKt.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvKt.GridControl = this.gcKt;
            this.gvKt.Name = "gvKt";
            this.gvKt.OptionsBehavior.Editable = false;
            this.gvKt.OptionsView.RowAutoHeight = true;
            this.gvKt.OptionsView.ShowGroupPanel = false;
            this.gvKt.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIkNummer1, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colBezeichnung1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.gridColumn1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Funktion";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn1.FieldName = "Funktion";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 72;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colIkNummer1
            // 
            this.colIkNummer1.FieldName = "IkNummer";
            this.colIkNummer1.Name = "colIkNummer1";
            this.colIkNummer1.Visible = true;
            this.colIkNummer1.VisibleIndex = 1;
            this.colIkNummer1.Width = 67;
            // 
            // colBezeichnung1
            // 
            this.colBezeichnung1.AppearanceCell.Options.UseTextOptions = true;
            this.colBezeichnung1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.colBezeichnung1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colBezeichnung1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colBezeichnung1.FieldName = "Adresse";
            this.colBezeichnung1.Name = "colBezeichnung1";
            this.colBezeichnung1.Visible = true;
            this.colBezeichnung1.VisibleIndex = 2;
            this.colBezeichnung1.Width = 120;
            // 
            // colStrasseHaus
            // 
            this.colStrasseHaus.Caption = "Strasse";
            this.colStrasseHaus.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colStrasseHaus.FieldName = "StrasseHaus";
            this.colStrasseHaus.Name = "colStrasseHaus";
            this.colStrasseHaus.Visible = true;
            this.colStrasseHaus.VisibleIndex = 3;
            this.colStrasseHaus.Width = 83;
            // 
            // colPlzHaus
            // 
            this.colPlzHaus.Caption = "PLZ";
            this.colPlzHaus.FieldName = "PlzHaus";
            this.colPlzHaus.Name = "colPlzHaus";
            this.colPlzHaus.Visible = true;
            this.colPlzHaus.VisibleIndex = 4;
            this.colPlzHaus.Width = 39;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 5;
            this.colOrt.Width = 101;
            // 
            // colPostAnschrift
            // 
            this.colPostAnschrift.AppearanceCell.Options.UseTextOptions = true;
            this.colPostAnschrift.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.colPostAnschrift.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPostAnschrift.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPostAnschrift.FieldName = "PostAnschrift";
            this.colPostAnschrift.Name = "colPostAnschrift";
            this.colPostAnschrift.OptionsColumn.ReadOnly = true;
            this.colPostAnschrift.Visible = true;
            this.colPostAnschrift.VisibleIndex = 6;
            this.colPostAnschrift.Width = 177;
            // 
            // colKassenart1
            // 
            this.colKassenart1.Caption = "Art";
            this.colKassenart1.FieldName = "Kassenart";
            this.colKassenart1.Name = "colKassenart1";
            this.colKassenart1.OptionsColumn.AllowEdit = false;
            this.colKassenart1.OptionsColumn.ReadOnly = true;
            this.colKassenart1.Visible = true;
            this.colKassenart1.VisibleIndex = 7;
            this.colKassenart1.Width = 34;
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.Location = new System.Drawing.Point(568, 317);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 6;
            this.pbOk.Text = "Ok";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.Location = new System.Drawing.Point(649, 317);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 6;
            this.pbCancel.Text = "Abbrechen";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(376, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Kostenträger:";
            // 
            // dfKt
            // 
            this.dfKt.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dfKt.Appearance.Options.UseFont = true;
            this.dfKt.Location = new System.Drawing.Point(449, 71);
            this.dfKt.Name = "dfKt";
            this.dfKt.Size = new System.Drawing.Size(75, 13);
            this.dfKt.TabIndex = 7;
            this.dfKt.Text = "labelControl3";
            // 
            // ChooseKtAdresseDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 350);
            this.Controls.Add(this.dfKt);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.gcKt);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dfSelectKt);
            this.Name = "ChooseKtAdresseDlg";
            this.Text = "ChooseKtAdresseDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKtAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
