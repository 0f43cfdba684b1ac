namespace Pin.Mini302.UI_Dialogs
{
    partial class ChangeMandantDlg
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
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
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
            this.gcMandant.Location = new System.Drawing.Point(2, 60);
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
            this.colOrt});
            this.gvMandant.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvMandant.GridControl = this.gcMandant;
            this.gvMandant.Name = "gvMandant";
            this.gvMandant.OptionsBehavior.Editable = false;
            this.gvMandant.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMandant.OptionsView.ShowGroupPanel = false;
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
            this.colName.Width = 200;
            // 
            // colPlz
            // 
            this.colPlz.FieldName = "Plz";
            this.colPlz.Name = "colPlz";
            this.colPlz.Visible = true;
            this.colPlz.VisibleIndex = 2;
            this.colPlz.Width = 50;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 3;
            this.colOrt.Width = 120;
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.Location = new System.Drawing.Point(327, 314);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 1;
            this.pbOk.Text = "Ok";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbCancel.Location = new System.Drawing.Point(408, 314);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 2;
            this.pbCancel.Text = "Abbrechen";
            // 
            // ChangeMandantDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 349);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.gcMandant);
            this.Name = "ChangeMandantDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChangeMandantDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMandant)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bsMandant;
        private DevExpress.XtraGrid.GridControl gcMandant;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMandant;
        private DevExpress.XtraGrid.Columns.GridColumn colEigeneIk;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPlz;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
