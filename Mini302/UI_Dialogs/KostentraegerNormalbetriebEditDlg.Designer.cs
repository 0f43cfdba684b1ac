namespace Pin.Mini302.UI_Dialogs
{
    partial class KostentraegerNormalbetriebEditDlg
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
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            this.lbIk = new DevExpress.XtraEditors.LabelControl();
            this.dfIk = new DevExpress.XtraEditors.TextEdit();
            this.pbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.bsNormalbetrieb = new System.Windows.Forms.BindingSource(this.components);
            this.gcNormalbetrieb = new DevExpress.XtraGrid.GridControl();
            this.gvNormalbetrieb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbRemove = new DevExpress.XtraEditors.SimpleButton();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNormalbetrieb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNormalbetrieb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNormalbetrieb)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 60);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(560, 26);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Kostenträger im Normalbetrieb erhalten die Abrechnungsdaten als Echtdaten, alle anderen als Testdaten.";
            this.lbInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            // 
            // lbIk
            // 
            this.lbIk.Location = new System.Drawing.Point(12, 95);
            this.lbIk.Name = "lbIk";
            this.lbIk.Size = new System.Drawing.Size(55, 13);
            this.lbIk.TabIndex = 1;
            this.lbIk.Text = "IK-Nummer";
            // 
            // dfIk
            // 
            this.dfIk.Location = new System.Drawing.Point(80, 92);
            this.dfIk.Name = "dfIk";
            this.dfIk.Size = new System.Drawing.Size(100, 20);
            this.dfIk.TabIndex = 2;
            this.dfIk.Properties.MaxLength = 9;
            // 
            // pbAdd
            // 
            this.pbAdd.Location = new System.Drawing.Point(186, 90);
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.Size = new System.Drawing.Size(110, 23);
            this.pbAdd.TabIndex = 3;
            this.pbAdd.Text = "Freischalten";
            // 
            // bsNormalbetrieb
            // 
            this.bsNormalbetrieb.DataSource = typeof(Pin.Mini302.Datenbank.Views.KostentraegerNormalBetriebView);
            // 
            // gcNormalbetrieb
            // 
            this.gcNormalbetrieb.Location = new System.Drawing.Point(12, 122);
            this.gcNormalbetrieb.Name = "gcNormalbetrieb";
            this.gcNormalbetrieb.Size = new System.Drawing.Size(560, 260);
            this.gcNormalbetrieb.TabIndex = 4;
            this.gcNormalbetrieb.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gcNormalbetrieb.DataSource = this.bsNormalbetrieb;
            this.gcNormalbetrieb.MainView = this.gvNormalbetrieb;
            this.gcNormalbetrieb.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNormalbetrieb});
            // 
            // gvNormalbetrieb
            // 
            this.gvNormalbetrieb.Name = "gvNormalbetrieb";
            this.gvNormalbetrieb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colBezeichnung,
            this.colSeit});
            this.gvNormalbetrieb.GridControl = this.gcNormalbetrieb;
            this.gvNormalbetrieb.OptionsView.ShowGroupPanel = false;
            this.gvNormalbetrieb.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvNormalbetrieb.OptionsBehavior.Editable = false;
            // 
            // colIkNummer
            // 
            this.colIkNummer.Caption = "IK-Nummer";
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.OptionsColumn.AllowEdit = false;
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 0;
            this.colIkNummer.Width = 80;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Caption = "Kostenträger";
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.OptionsColumn.AllowEdit = false;
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 330;
            // 
            // colSeit
            // 
            this.colSeit.Caption = "Seit";
            this.colSeit.FieldName = "Seit";
            this.colSeit.Name = "colSeit";
            this.colSeit.OptionsColumn.AllowEdit = false;
            this.colSeit.Visible = true;
            this.colSeit.VisibleIndex = 2;
            this.colSeit.Width = 90;
            // 
            // pbRemove
            // 
            this.pbRemove.Location = new System.Drawing.Point(12, 394);
            this.pbRemove.Name = "pbRemove";
            this.pbRemove.Size = new System.Drawing.Size(75, 23);
            this.pbRemove.TabIndex = 5;
            this.pbRemove.Text = "Entfernen";
            this.pbRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbClose
            // 
            this.pbClose.Location = new System.Drawing.Point(497, 394);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 6;
            this.pbClose.Text = "Schliessen";
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // KostentraegerNormalbetriebEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 429);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbRemove);
            this.Controls.Add(this.gcNormalbetrieb);
            this.Controls.Add(this.pbAdd);
            this.Controls.Add(this.dfIk);
            this.Controls.Add(this.lbIk);
            this.Controls.Add(this.lbInfo);
            this.Name = "KostentraegerNormalbetriebEditDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kostenträger im Normalbetrieb";
            ((System.ComponentModel.ISupportInitialize)(this.gvNormalbetrieb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNormalbetrieb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNormalbetrieb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbInfo;
        private DevExpress.XtraEditors.LabelControl lbIk;
        private DevExpress.XtraEditors.TextEdit dfIk;
        private DevExpress.XtraEditors.SimpleButton pbAdd;
        private System.Windows.Forms.BindingSource bsNormalbetrieb;
        private DevExpress.XtraGrid.GridControl gcNormalbetrieb;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNormalbetrieb;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colSeit;
        private DevExpress.XtraEditors.SimpleButton pbRemove;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
