namespace Pin.Mini302.UI_SelectForms
{
    partial class KassenVertragSelectForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcKassenVertrag = new DevExpress.XtraGrid.GridControl();
            this.bsKassenVertrag = new System.Windows.Forms.BindingSource(this.components);
            this.gvKassenVertrag = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVerbandName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGruppenSchluessel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKtName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenVertrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenVertrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenVertrag)).BeginInit();
            this.SuspendLayout();
            // 
            // gcKassenVertrag
            // 
            this.gcKassenVertrag.DataSource = this.bsKassenVertrag;
            this.gcKassenVertrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKassenVertrag.Location = new System.Drawing.Point(0, 0);
            this.gcKassenVertrag.MainView = this.gvKassenVertrag;
            this.gcKassenVertrag.Name = "gcKassenVertrag";
            this.gcKassenVertrag.Size = new System.Drawing.Size(420, 245);
            this.gcKassenVertrag.TabIndex = 0;
            this.gcKassenVertrag.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKassenVertrag});
            // 
            // bsKassenVertrag
            // 
            this.bsKassenVertrag.DataSource = typeof(Pin.Mini302.Datenbank.Daten.KassenVertrag);
            // 
            // gvKassenVertrag
            // 
            this.gvKassenVertrag.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVerbandName,
            this.colIkNummer,
            this.colKtName,
            this.colGruppenSchluessel,
            this.colChDat});
            this.gvKassenVertrag.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvKassenVertrag.GridControl = this.gcKassenVertrag;
            this.gvKassenVertrag.Name = "gvKassenVertrag";
            this.gvKassenVertrag.OptionsBehavior.Editable = false;
            this.gvKassenVertrag.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvKassenVertrag.OptionsView.ShowGroupPanel = false;
            // 
            // colVerbandName
            // 
            this.colVerbandName.Caption = "Verband";
            this.colVerbandName.FieldName = "VerbandName";
            this.colVerbandName.Name = "colVerbandName";
            this.colVerbandName.OptionsColumn.ReadOnly = true;
            this.colVerbandName.Visible = true;
            this.colVerbandName.VisibleIndex = 0;
            this.colVerbandName.Width = 148;
            // 
            // colIkNummer
            // 
            this.colIkNummer.Caption = "IK Kostenträger";
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 1;
            this.colIkNummer.Width = 93;
            // 
            // colGruppenSchluessel
            // 
            this.colGruppenSchluessel.Caption = "Gruppenschlüssel (LEGS)";
            this.colGruppenSchluessel.FieldName = "GruppenSchluessel";
            this.colGruppenSchluessel.Name = "colGruppenSchluessel";
            this.colGruppenSchluessel.OptionsColumn.ReadOnly = true;
            this.colGruppenSchluessel.Visible = true;
            this.colGruppenSchluessel.VisibleIndex = 3;
            this.colGruppenSchluessel.Width = 120;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "zul. geändert";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 4;
            this.colChDat.Width = 212;
            // 
            // colKtName
            // 
            this.colKtName.Caption = "Kostenträger";
            this.colKtName.FieldName = "Kostentraeger.Bezeichnung";
            this.colKtName.Name = "colKtName";
            this.colKtName.Visible = true;
            this.colKtName.VisibleIndex = 2;
            this.colKtName.Width = 233;
            // 
            // KassenVertragSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcKassenVertrag);
            this.Name = "KassenVertragSelectForm";
            this.Size = new System.Drawing.Size(420, 245);
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenVertrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenVertrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenVertrag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcKassenVertrag;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKassenVertrag;
        private System.Windows.Forms.BindingSource bsKassenVertrag;
        private DevExpress.XtraGrid.Columns.GridColumn colVerbandName;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colGruppenSchluessel;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraGrid.Columns.GridColumn colKtName;
    }
}
