namespace Pin.Mini302.UI_Dialogs
{
    partial class AssignCustomerToRezeptDlg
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.gcPerson = new DevExpress.XtraGrid.GridControl();
            this.gvPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExtPersonNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeburtsDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKkMitgliedNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(380, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Wählen Sie den Kunden aus dem Kundenstamm, dem das Rezept zugeordnet werden soll:";
            // 
            // bsPerson
            // 
            this.bsPerson.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // gcPerson
            // 
            this.gcPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPerson.DataSource = this.bsPerson;
            this.gcPerson.Location = new System.Drawing.Point(2, 79);
            this.gcPerson.MainView = this.gvPerson;
            this.gcPerson.Name = "gcPerson";
            this.gcPerson.Size = new System.Drawing.Size(541, 218);
            this.gcPerson.TabIndex = 0;
            this.gcPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPerson});
            // 
            // gvPerson
            // 
            this.gvPerson.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExtPersonNo,
            this.colBezeichnung,
            this.colGeburtsDatum,
            this.colKkMitgliedNr,
            this.colIkKasse});
            this.gvPerson.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvPerson.GridControl = this.gcPerson;
            this.gvPerson.Name = "gvPerson";
            this.gvPerson.OptionsBehavior.Editable = false;
            this.gvPerson.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPerson.OptionsView.ShowGroupPanel = false;
            // 
            // colExtPersonNo
            // 
            this.colExtPersonNo.Caption = "Kunde Nr";
            this.colExtPersonNo.FieldName = "ExtPersonNo";
            this.colExtPersonNo.Name = "colExtPersonNo";
            this.colExtPersonNo.Visible = true;
            this.colExtPersonNo.VisibleIndex = 0;
            this.colExtPersonNo.Width = 70;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Caption = "Name";
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 180;
            // 
            // colGeburtsDatum
            // 
            this.colGeburtsDatum.Caption = "Geburtsdatum";
            this.colGeburtsDatum.FieldName = "GeburtsDatum";
            this.colGeburtsDatum.Name = "colGeburtsDatum";
            this.colGeburtsDatum.Visible = true;
            this.colGeburtsDatum.VisibleIndex = 2;
            this.colGeburtsDatum.Width = 80;
            // 
            // colKkMitgliedNr
            // 
            this.colKkMitgliedNr.Caption = "Vers. Nr.";
            this.colKkMitgliedNr.FieldName = "KkMitgliedNr";
            this.colKkMitgliedNr.Name = "colKkMitgliedNr";
            this.colKkMitgliedNr.Visible = true;
            this.colKkMitgliedNr.VisibleIndex = 3;
            this.colKkMitgliedNr.Width = 100;
            // 
            // colIkKasse
            // 
            this.colIkKasse.Caption = "IK Kasse";
            this.colIkKasse.FieldName = "IkKasse";
            this.colIkKasse.Name = "colIkKasse";
            this.colIkKasse.Visible = true;
            this.colIkKasse.VisibleIndex = 4;
            this.colIkKasse.Width = 80;
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.Location = new System.Drawing.Point(377, 303);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 1;
            this.pbOk.Text = "Ok";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbCancel.Location = new System.Drawing.Point(458, 303);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 2;
            this.pbCancel.Text = "Abbrechen";
            // 
            // AssignCustomerToRezeptDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 338);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.gcPerson);
            this.Controls.Add(this.labelControl1);
            this.Name = "AssignCustomerToRezeptDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AssignCustomerToRezeptDlg";
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPerson)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsPerson;
        private DevExpress.XtraGrid.GridControl gcPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPersonNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colGeburtsDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colKkMitgliedNr;
        private DevExpress.XtraGrid.Columns.GridColumn colIkKasse;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
