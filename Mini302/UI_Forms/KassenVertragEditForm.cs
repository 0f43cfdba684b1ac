/*
 * Edits one KassenVertrag record through the base mask's hooks: RecordLoad fetches a stored
 * contract by id, or RecordInitialize stamps the current Mandant id on a new one and adds it to
 * the context. MaskeLoaded binds the contract to bsKv and fills bsKt with the Kostentraeger rows
 * that match its IK number. On the first popup of the lookup, that list is replaced by a broader
 * query. Before saving, KassenVertragValidator checks the contract, and any validation errors stop
 * the save.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Linq;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Resources;

namespace Pin.Mini302.UI_Forms
{
	public class KassenVertragEditForm : BaseMaske
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private Pin.Mini302.UI_SelectFields.KassenverbandDropdown kassenverbandDropdown1;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private System.Windows.Forms.BindingSource bsKv;

		private DevExpress.XtraEditors.SearchLookUpEdit dfSelectKt;

		private System.Windows.Forms.BindingSource bsKt;

		private DevExpress.XtraEditors.TextEdit textEdit3;

		private DevExpress.XtraEditors.TextEdit textEdit2;

		private DevExpress.XtraEditors.LabelControl labelControl6;

		private DevExpress.XtraEditors.TextEdit textEdit1;

		private DevExpress.XtraEditors.LabelControl labelControl5;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;

		private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;

		private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;

		private DevExpress.XtraGrid.Columns.GridColumn colKassenart;

		private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;

		private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;

		private DevExpress.XtraEditors.TextEdit textEdit4;

		private DevExpress.XtraEditors.LabelControl labelControl7;

		/// <summary>
		/// Set on the first popup, so the broader Kostentraeger query runs only once for each form
		/// instance.
		/// </summary>
		private bool _ktDataSourceInitialized = false;

		/// <summary>
		/// Starts as a new entity. RecordLoad replaces it with the stored row, and RecordInitialize
		/// attaches this same instance as a new one.
		/// </summary>
		private KassenVertrag _kv = new KassenVertrag();

		public KassenVertragEditForm(int recordId, int menueId)
			: base(recordId, menueId)
		{
			InitializeComponent();
			base.MaskeTitel = "Kassenvertrag";
			base.MaskeIcon = Icons.layout;
		}

		protected override void RecordLoad(int id)
		{
			_kv = _con.KassenVertraege.Find(id);
		}

		protected override void RecordInitialize()
		{
			_kv.MandantId = GlobaleEinstellungen.CurrentMandantId;
			// Adding the entity to the context is what makes a later save insert it. The Mandant
			// id is assigned first so the new row belongs to the current client.
			_con.KassenVertraege.Add(_kv);
		}

		protected override void MaskeLoaded()
		{
			bsKv.DataSource = _kv;
			// The initial list holds only rows whose IkNummer equals the contract's, which is
			// enough for the lookup to show the current value. AsNoTracking keeps these read-only
			// rows out of the context's change tracking.
			bsKt.DataSource = _con.Kostentraeger.AsNoTracking().Where(k=> k.IkNummer == _kv.IkNummer).ToList();
			dfSelectKt.QueryPopUp += DfSelectKtQueryPopUp;
		}

		private void DfSelectKtQueryPopUp(object sender, CancelEventArgs e)
		{
			if (!_ktDataSourceInitialized)
			{
				// Replaces the narrow list with every Kostentraeger whose IkKostentraeger equals
				// its own IkNummer.
				bsKt.DataSource = _con.Kostentraeger.AsNoTracking().Where(k => k.IkKostentraeger == k.IkNummer).ToList();
			}
			_ktDataSourceInitialized = true;
			e.Cancel = false;
		}

		protected override bool MaskeBeforeSave()
		{
			// The validator is given the context as well as the entity.
			DbEntityValidationResult res = KassenVertragValidator.Validate(_con, _kv);
			if (!res.IsValid)
			{
				ShowErrors(new List<DbEntityValidationResult> {res});
				// Returning false skips the base save logic, so nothing is written while the
				// contract is invalid.
				return false;
			}
			return base.MaskeBeforeSave();
		}

		protected override RecordAudit GetAuditObject()
		{
			return _kv;
		}

		protected override string RecordText()
		{
			if (RecordIsNew())
			{
				return "Neuer Kassenvertrag";
			}
			// For example, IkNummer 123 gives "Vertrag mit IK 123". Without an IK number,
			// VerbandName is used instead.
			return "Vertrag mit " + (_kv.IkNummer.HasValue ? $"IK {_kv.IkNummer}" : _kv.VerbandName);
		}

		protected override string MaskeDeleteText()
		{
			return "Soll dieser Kassenvertrag gelöscht werden?";
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the bsKv and bsKt binding sources created in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.kassenverbandDropdown1 = new Pin.Mini302.UI_SelectFields.KassenverbandDropdown();
      this.bsKv = new System.Windows.Forms.BindingSource(this.components);
      this.bsKt = new System.Windows.Forms.BindingSource(this.components);
      this.dfSelectKt = new DevExpress.XtraEditors.SearchLookUpEdit();
      this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
      this._panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kassenverbandDropdown1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsKv)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _lbTitel
      // 
      this._lbTitel.Size = new System.Drawing.Size(0, 13);
      this._lbTitel.TabIndex = 3;
      // 
      // _panel
      // 
      this._panel.Controls.Add(this.textEdit4);
      this._panel.Controls.Add(this.textEdit3);
      this._panel.Controls.Add(this.textEdit2);
      this._panel.Controls.Add(this.labelControl7);
      this._panel.Controls.Add(this.labelControl6);
      this._panel.Controls.Add(this.textEdit1);
      this._panel.Controls.Add(this.labelControl5);
      this._panel.Controls.Add(this.labelControl4);
      this._panel.Controls.Add(this.dfSelectKt);
      this._panel.Controls.Add(this.kassenverbandDropdown1);
      this._panel.Controls.Add(this.labelControl3);
      this._panel.Controls.Add(this.labelControl2);
      this._panel.Controls.Add(this.labelControl1);
      this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panel.Size = new System.Drawing.Size(454, 325);
      this._panel.TabIndex = 1;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(16, 72);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(74, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Kassenverband";
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.labelControl2.Location = new System.Drawing.Point(148, 72);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(26, 13);
      this.labelControl2.TabIndex = 0;
      this.labelControl2.Text = "oder";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(216, 72);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(119, 13);
      this.labelControl3.TabIndex = 0;
      this.labelControl3.Text = "IK-Nummer Kostenträger";
      // 
      // kassenverbandDropdown1
      // 
      this.kassenverbandDropdown1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.bsKv, "Verband", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.kassenverbandDropdown1.Location = new System.Drawing.Point(16, 92);
      this.kassenverbandDropdown1.Name = "kassenverbandDropdown1";
      this.kassenverbandDropdown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.kassenverbandDropdown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.kassenverbandDropdown1.Size = new System.Drawing.Size(100, 20);
      this.kassenverbandDropdown1.TabIndex = 0;
      // 
      // bsKv
      // 
      this.bsKv.DataSource = typeof(Pin.Mini302.Datenbank.Daten.KassenVertrag);
      // 
      // bsKt
      // 
      this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
      // 
      // dfSelectKt
      // 
      this.dfSelectKt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKv, "IkNummer", true));
      this.dfSelectKt.Location = new System.Drawing.Point(216, 92);
      this.dfSelectKt.Name = "dfSelectKt";
      this.dfSelectKt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dfSelectKt.Properties.DataSource = this.bsKt;
      this.dfSelectKt.Properties.NullText = "";
      this.dfSelectKt.Properties.NullValuePrompt = "[Keine Kasse ausgewählt]";
      this.dfSelectKt.Properties.NullValuePromptShowForEmptyValue = true;
      this.dfSelectKt.Properties.ValueMember = "IkNummer";
      this.dfSelectKt.Properties.View = this.searchLookUpEdit1View;
      this.dfSelectKt.Size = new System.Drawing.Size(194, 20);
      this.dfSelectKt.TabIndex = 1;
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
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(16, 150);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(86, 13);
      this.labelControl4.TabIndex = 4;
      this.labelControl4.Text = "Abrechnungscode";
      // 
      // textEdit1
      // 
      this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKv, "AbrechnungsCode", true));
      this.textEdit1.Location = new System.Drawing.Point(122, 147);
      this.textEdit1.Name = "textEdit1";
      this.textEdit1.Properties.Mask.EditMask = "00";
      this.textEdit1.Properties.MaxLength = 2;
      this.textEdit1.Size = new System.Drawing.Size(41, 20);
      this.textEdit1.TabIndex = 2;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(16, 176);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(57, 13);
      this.labelControl5.TabIndex = 4;
      this.labelControl5.Text = "Tarifbereich";
      // 
      // textEdit2
      // 
      this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKv, "TarifBereich", true));
      this.textEdit2.Location = new System.Drawing.Point(122, 173);
      this.textEdit2.Name = "textEdit2";
      this.textEdit2.Properties.Mask.EditMask = "00";
      this.textEdit2.Properties.MaxLength = 2;
      this.textEdit2.Size = new System.Drawing.Size(41, 20);
      this.textEdit2.TabIndex = 3;
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(16, 202);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(55, 13);
      this.labelControl6.TabIndex = 4;
      this.labelControl6.Text = "Sondertarif";
      // 
      // textEdit3
      // 
      this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKv, "SonderTarif", true));
      this.textEdit3.Location = new System.Drawing.Point(122, 199);
      this.textEdit3.Name = "textEdit3";
      this.textEdit3.Properties.Mask.EditMask = "000";
      this.textEdit3.Properties.MaxLength = 3;
      this.textEdit3.Size = new System.Drawing.Size(41, 20);
      this.textEdit3.TabIndex = 4;
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(16, 235);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(83, 13);
      this.labelControl7.TabIndex = 4;
      this.labelControl7.Text = "Gruppenschlüssel";
      // 
      // textEdit4
      // 
      this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKv, "GruppenSchluessel", true));
      this.textEdit4.Location = new System.Drawing.Point(122, 232);
      this.textEdit4.Name = "textEdit4";
      this.textEdit4.Properties.ReadOnly = true;
      this.textEdit4.Size = new System.Drawing.Size(100, 20);
      this.textEdit4.TabIndex = 5;
      // 
      // KassenVertragEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._panel);
      this.Controls.Add(this._lbTitel);
      this.CreateStandardButtons = false;
      this.Name = "KassenVertragEditForm";
      this.Controls.SetChildIndex(this._lbTitel, 0);
      this.Controls.SetChildIndex(this._panel, 0);
      ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
      this._panel.ResumeLayout(false);
      this._panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kassenverbandDropdown1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsKv)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dfSelectKt.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
	}
}
