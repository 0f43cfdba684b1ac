namespace Pin.Mini302.UI_Forms
{
    partial class TextbausteinEditForm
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
            components = new System.ComponentModel.Container();
            this.bsTextbau = new System.Windows.Forms.BindingSource(components);
            this.gcText = new DevExpress.XtraGrid.GridControl();
            this.gvText = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTitel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colAnDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsTextbau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.gcText);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(724, 406);
            this._panel.TabIndex = 1;
            // 
            // bsTextbau
            // 
            this.bsTextbau.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Textbaustein);
            // 
            // gcText
            // 
            this.gcText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcText.DataSource = this.bsTextbau;
            this.gcText.Location = new System.Drawing.Point(2, 18);
            this.gcText.MainView = this.gvText;
            this.gcText.Name = "gcText";
            this.gcText.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoExEdit1});
            this.gcText.Size = new System.Drawing.Size(720, 386);
            this.gcText.TabIndex = 0;
            this.gcText.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvText});
            // 
            // gvText
            // 
            this.gvText.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTitel,
            this.colText,
            this.colAnDat,
            this.colChDat,
            this.colMarkDeleted});
            this.gvText.GridControl = this.gcText;
            this.gvText.Name = "gvText";
            this.gvText.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvText.OptionsView.RowAutoHeight = true;
            this.gvText.OptionsView.ShowGroupPanel = false;
            // 
            // colTitel
            // 
            this.colTitel.FieldName = "Titel";
            this.colTitel.Name = "colTitel";
            this.colTitel.Visible = true;
            this.colTitel.VisibleIndex = 0;
            this.colTitel.Width = 139;
            // 
            // colText
            // 
            this.colText.Caption = "Textbaustein";
            this.colText.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.Visible = true;
            this.colText.VisibleIndex = 1;
            this.colText.Width = 344;
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // colAnDat
            // 
            this.colAnDat.Caption = "Angelegt";
            this.colAnDat.FieldName = "AnDat";
            this.colAnDat.Name = "colAnDat";
            this.colAnDat.OptionsColumn.AllowEdit = false;
            this.colAnDat.OptionsColumn.AllowFocus = false;
            this.colAnDat.OptionsColumn.ReadOnly = true;
            this.colAnDat.Visible = true;
            this.colAnDat.VisibleIndex = 2;
            this.colAnDat.Width = 74;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Geändert";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.OptionsColumn.AllowEdit = false;
            this.colChDat.OptionsColumn.AllowFocus = false;
            this.colChDat.OptionsColumn.ReadOnly = true;
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 3;
            this.colChDat.Width = 73;
            // 
            // colMarkDeleted
            // 
            this.colMarkDeleted.Caption = "Löschen?";
            this.colMarkDeleted.FieldName = "MarkDeleted";
            this.colMarkDeleted.Name = "colMarkDeleted";
            this.colMarkDeleted.Visible = true;
            this.colMarkDeleted.VisibleIndex = 4;
            this.colMarkDeleted.Width = 72;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // TextbausteinEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "TextbausteinEditForm";
            this.Size = new System.Drawing.Size(724, 406);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsTextbau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource bsTextbau;
        private DevExpress.XtraGrid.GridControl gcText;
        private DevExpress.XtraGrid.Views.Grid.GridView gvText;
        private DevExpress.XtraGrid.Columns.GridColumn colTitel;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colAnDat;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkDeleted;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
    }
}
