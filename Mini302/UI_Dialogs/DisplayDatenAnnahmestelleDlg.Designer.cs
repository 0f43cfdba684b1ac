namespace Pin.Mini302.UI_Dialogs
{
    partial class DisplayDatenAnnahmestelleDlg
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
            this.bsKt = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dfIkNummer = new DevExpress.XtraEditors.TextEdit();
            this.dfKassenart = new DevExpress.XtraEditors.TextEdit();
            this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
            this.dfEmail = new DevExpress.XtraEditors.TextEdit();
            this.gcKt = new DevExpress.XtraGrid.GridControl();
            this.gvKt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkNummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKassenart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKt)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKt
            // 
            this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 63);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(10, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "IK";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(230, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Kassenart";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 89);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 13);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "Anschrift";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 163);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(69, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "E-Mail-Annahme";
            // 
            // dfIkNummer
            // 
            this.dfIkNummer.Location = new System.Drawing.Point(100, 60);
            this.dfIkNummer.Name = "dfIkNummer";
            this.dfIkNummer.Properties.ReadOnly = true;
            this.dfIkNummer.Size = new System.Drawing.Size(100, 20);
            this.dfIkNummer.TabIndex = 1;
            // 
            // dfKassenart
            // 
            this.dfKassenart.Location = new System.Drawing.Point(290, 60);
            this.dfKassenart.Name = "dfKassenart";
            this.dfKassenart.Properties.ReadOnly = true;
            this.dfKassenart.Size = new System.Drawing.Size(60, 20);
            this.dfKassenart.TabIndex = 2;
            // 
            // dfAnschrift
            // 
            this.dfAnschrift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfAnschrift.Location = new System.Drawing.Point(100, 86);
            this.dfAnschrift.Name = "dfAnschrift";
            this.dfAnschrift.Properties.ReadOnly = true;
            this.dfAnschrift.Size = new System.Drawing.Size(434, 68);
            this.dfAnschrift.TabIndex = 3;
            // 
            // dfEmail
            // 
            this.dfEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfEmail.Location = new System.Drawing.Point(100, 160);
            this.dfEmail.Name = "dfEmail";
            this.dfEmail.Properties.ReadOnly = true;
            this.dfEmail.Size = new System.Drawing.Size(434, 20);
            this.dfEmail.TabIndex = 4;
            // 
            // gcKt
            // 
            this.gcKt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcKt.DataSource = this.bsKt;
            this.gcKt.Location = new System.Drawing.Point(2, 190);
            this.gcKt.MainView = this.gvKt;
            this.gcKt.Name = "gcKt";
            this.gcKt.Size = new System.Drawing.Size(542, 220);
            this.gcKt.TabIndex = 5;
            this.gcKt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKt});
            // 
            // gvKt
            // 
            this.gvKt.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colBezeichnung,
            this.colOrt,
            this.colKassenart});
            this.gvKt.GridControl = this.gcKt;
            this.gvKt.Name = "gvKt";
            this.gvKt.OptionsBehavior.Editable = false;
            this.gvKt.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvKt.OptionsView.ShowGroupPanel = false;
            // 
            // colIkNummer
            // 
            this.colIkNummer.Caption = "IK";
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 0;
            this.colIkNummer.Width = 90;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Caption = "Bezeichnung";
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 250;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 2;
            this.colOrt.Width = 120;
            // 
            // colKassenart
            // 
            this.colKassenart.Caption = "Kassenart";
            this.colKassenart.FieldName = "Kassenart";
            this.colKassenart.Name = "colKassenart";
            this.colKassenart.Visible = true;
            this.colKassenart.VisibleIndex = 3;
            this.colKassenart.Width = 60;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pbClose.Location = new System.Drawing.Point(459, 418);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 0;
            this.pbClose.Text = "Schliessen";
            // 
            // DisplayDatenAnnahmestelleDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 453);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.gcKt);
            this.Controls.Add(this.dfEmail);
            this.Controls.Add(this.dfAnschrift);
            this.Controls.Add(this.dfKassenart);
            this.Controls.Add(this.dfIkNummer);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "DisplayDatenAnnahmestelleDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DisplayDatenAnnahmestelleDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkNummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKassenart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsKt;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit dfIkNummer;
        private DevExpress.XtraEditors.TextEdit dfKassenart;
        private DevExpress.XtraEditors.MemoEdit dfAnschrift;
        private DevExpress.XtraEditors.TextEdit dfEmail;
        private DevExpress.XtraGrid.GridControl gcKt;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKt;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenart;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
