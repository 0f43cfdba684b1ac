namespace Pin.Mini302.UI_Dialogs
{
    partial class MandantSelectDlg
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
            this.bsMandant = new System.Windows.Forms.BindingSource(this.components);
            this.gcMandant = new DevExpress.XtraGrid.GridControl();
            this.gvMandant = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEigeneIk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGruppenSchluessel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMandant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMandant)).BeginInit();
            this.SuspendLayout();
            // 
            // bsMandant
            // 
            this.bsMandant.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Mandant);
            // 
            // gcMandant
            // 
            this.gcMandant.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMandant.DataSource = this.bsMandant;
            this.gcMandant.Location = new System.Drawing.Point(2, 91);
            this.gcMandant.MainView = this.gvMandant;
            this.gcMandant.Name = "gcMandant";
            this.gcMandant.Size = new System.Drawing.Size(491, 248);
            this.gcMandant.TabIndex = 0;
            this.gcMandant.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMandant});
            // 
            // gvMandant
            // 
            this.gvMandant.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEigeneIk,
            this.colName,
            this.colPlz,
            this.colOrt,
            this.colGruppenSchluessel,
            this.colChDat});
            this.gvMandant.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvMandant.GridControl = this.gcMandant;
            this.gvMandant.Name = "gvMandant";
            this.gvMandant.OptionsBehavior.Editable = false;
            this.gvMandant.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // colEigeneIk
            // 
            this.colEigeneIk.Caption = "IK";
            this.colEigeneIk.FieldName = "EigeneIk";
            this.colEigeneIk.Name = "colEigeneIk";
            this.colEigeneIk.Visible = true;
            this.colEigeneIk.VisibleIndex = 0;
            this.colEigeneIk.Width = 81;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 137;
            // 
            // colPlz
            // 
            this.colPlz.FieldName = "Plz";
            this.colPlz.Name = "colPlz";
            this.colPlz.Visible = true;
            this.colPlz.VisibleIndex = 2;
            this.colPlz.Width = 32;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 3;
            this.colOrt.Width = 66;
            // 
            // colGruppenSchluessel
            // 
            this.colGruppenSchluessel.Caption = "LEGS";
            this.colGruppenSchluessel.FieldName = "GruppenSchluessel";
            this.colGruppenSchluessel.Name = "colGruppenSchluessel";
            this.colGruppenSchluessel.OptionsColumn.ReadOnly = true;
            this.colGruppenSchluessel.Visible = true;
            this.colGruppenSchluessel.VisibleIndex = 4;
            this.colGruppenSchluessel.Width = 87;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Geändert am";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 5;
            this.colChDat.Width = 70;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Location = new System.Drawing.Point(408, 345);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 1;
            this.pbClose.Text = "Schliessen";
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Location = new System.Drawing.Point(2, 63);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(111, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // MandantSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 379);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.gcMandant);
            this.Name = "MandantSelectDlg";
            this.Text = "MandantSelectDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMandant)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsMandant;
        private DevExpress.XtraGrid.GridControl gcMandant;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMandant;
        private DevExpress.XtraGrid.Columns.GridColumn colEigeneIk;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPlz;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraGrid.Columns.GridColumn colGruppenSchluessel;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraEditors.SimpleButton pbClose;
        private System.Windows.Forms.ToolStrip toolStrip;
    }
}
