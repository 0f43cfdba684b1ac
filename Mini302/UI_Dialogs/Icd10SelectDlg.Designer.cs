namespace Pin.Mini302.UI_Dialogs
{
    partial class Icd10SelectDlg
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
            this.lbSuche = new DevExpress.XtraEditors.LabelControl();
            this.dfSuche = new DevExpress.XtraEditors.TextEdit();
            this.bsIcd10 = new System.Windows.Forms.BindingSource(this.components);
            this.gcIcd10 = new DevExpress.XtraGrid.GridControl();
            this.gvIcd10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIcd10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiagnose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dfSuche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIcd10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIcd10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIcd10)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSuche
            // 
            this.lbSuche.Location = new System.Drawing.Point(12, 66);
            this.lbSuche.Name = "lbSuche";
            this.lbSuche.Size = new System.Drawing.Size(34, 13);
            this.lbSuche.TabIndex = 0;
            this.lbSuche.Text = "Suche";
            // 
            // dfSuche
            // 
            this.dfSuche.Location = new System.Drawing.Point(80, 63);
            this.dfSuche.Name = "dfSuche";
            this.dfSuche.Size = new System.Drawing.Size(310, 20);
            this.dfSuche.TabIndex = 1;
            // 
            // bsIcd10
            // 
            this.bsIcd10.DataSource = typeof(Pin.Mini302.Datenbank.Views.Icd10View);
            // 
            // gcIcd10
            // 
            this.gcIcd10.Location = new System.Drawing.Point(12, 92);
            this.gcIcd10.Name = "gcIcd10";
            this.gcIcd10.Size = new System.Drawing.Size(560, 300);
            this.gcIcd10.TabIndex = 2;
            this.gcIcd10.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gcIcd10.DataSource = this.bsIcd10;
            this.gcIcd10.MainView = this.gvIcd10;
            this.gcIcd10.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIcd10});
            // 
            // gvIcd10
            // 
            this.gvIcd10.Name = "gvIcd10";
            this.gvIcd10.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcd10,
            this.colDiagnose});
            this.gvIcd10.GridControl = this.gcIcd10;
            this.gvIcd10.OptionsView.ShowGroupPanel = false;
            this.gvIcd10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvIcd10.OptionsBehavior.Editable = false;
            // 
            // colIcd10
            // 
            this.colIcd10.Caption = "ICD10";
            this.colIcd10.FieldName = "Icd10";
            this.colIcd10.Name = "colIcd10";
            this.colIcd10.OptionsColumn.AllowEdit = false;
            this.colIcd10.Visible = true;
            this.colIcd10.VisibleIndex = 0;
            this.colIcd10.Width = 80;
            // 
            // colDiagnose
            // 
            this.colDiagnose.Caption = "Diagnose";
            this.colDiagnose.FieldName = "Diagnose";
            this.colDiagnose.Name = "colDiagnose";
            this.colDiagnose.OptionsColumn.AllowEdit = false;
            this.colDiagnose.Visible = true;
            this.colDiagnose.VisibleIndex = 1;
            this.colDiagnose.Width = 420;
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(416, 404);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 3;
            this.pbOk.Text = "Ok";
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(497, 404);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 4;
            this.pbCancel.Text = "Abbrechen";
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // Icd10SelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 439);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.gcIcd10);
            this.Controls.Add(this.dfSuche);
            this.Controls.Add(this.lbSuche);
            this.Name = "Icd10SelectDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ICD10-Schlüssel auswählen";
            ((System.ComponentModel.ISupportInitialize)(this.gvIcd10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIcd10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIcd10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSuche.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbSuche;
        private DevExpress.XtraEditors.TextEdit dfSuche;
        private System.Windows.Forms.BindingSource bsIcd10;
        private DevExpress.XtraGrid.GridControl gcIcd10;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIcd10;
        private DevExpress.XtraGrid.Columns.GridColumn colIcd10;
        private DevExpress.XtraGrid.Columns.GridColumn colDiagnose;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
