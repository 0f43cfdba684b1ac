using System.Drawing;

namespace Pin.Mini302.UI_Forms
{
    partial class DokumenteKomprimieren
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcDok = new DevExpress.XtraGrid.GridControl();
            this.bsDokumente = new System.Windows.Forms.BindingSource(this.components);
            this.gvDok = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAnDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDokumente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.gcDok);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(576, 325);
            this._panel.TabIndex = 1;
            // 
            // gcDok
            // 
            this.gcDok.DataSource = this.bsDokumente;
            this.gcDok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDok.Location = new System.Drawing.Point(2, 2);
            this.gcDok.MainView = this.gvDok;
            this.gcDok.Name = "gcDok";
            this.gcDok.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcDok.Size = new System.Drawing.Size(572, 321);
            this.gcDok.TabIndex = 0;
            this.gcDok.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDok});
            // 
            // bsDokumente
            // 
            this.bsDokumente.DataSource = typeof(Pin.Mini302.Datenbank.Views.DokumentView);
            // 
            // gvDok
            // 
            this.gvDok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExtension,
            this.colName,
            this.colSize,
            this.colAnDat,
            this.colChDat,
            this.colCompress});
            this.gvDok.GridControl = this.gcDok;
            this.gvDok.Name = "gvDok";
            this.gvDok.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSize, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colExtension
            // 
            this.colExtension.Caption = "Dateityp";
            this.colExtension.FieldName = "Extension";
            this.colExtension.Name = "colExtension";
            this.colExtension.OptionsColumn.ReadOnly = true;
            this.colExtension.Visible = true;
            this.colExtension.VisibleIndex = 0;
            this.colExtension.Width = 53;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 172;
            // 
            // colSize
            // 
            this.colSize.Caption = "Größe in MB";
            this.colSize.DisplayFormat.FormatString = "0.00";
            this.colSize.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSize.FieldName = "SizeInMb";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 2;
            this.colSize.Width = 79;
            // 
            // colAnDat
            // 
            this.colAnDat.Caption = "Angelegt";
            this.colAnDat.FieldName = "AnDat";
            this.colAnDat.Name = "colAnDat";
            this.colAnDat.OptionsColumn.ReadOnly = true;
            this.colAnDat.Visible = true;
            this.colAnDat.VisibleIndex = 3;
            this.colAnDat.Width = 79;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Geändert";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.OptionsColumn.ReadOnly = true;
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 4;
            this.colChDat.Width = 79;
            // 
            // colCompress
            // 
            this.colCompress.Caption = "Komprimieren?";
            this.colCompress.FieldName = "Komprimieren";
            this.colCompress.Name = "colCompress";
            this.colCompress.Visible = true;
            this.colCompress.VisibleIndex = 5;
            this.colCompress.Width = 92;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // DokumenteKomprimieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "DokumenteKomprimieren";
            this.Size = new System.Drawing.Size(576, 325);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDokumente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraGrid.GridControl gcDok;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDok;
        private System.Windows.Forms.BindingSource bsDokumente;
        private DevExpress.XtraGrid.Columns.GridColumn colExtension;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAnDat;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraGrid.Columns.GridColumn colCompress;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
