namespace Pin.Mini302.UI_SelectForms
{
    partial class KostenTraegerSelectForm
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
            this.bsKt = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKostentraeger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdresse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStrasseHaus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStrasseGrossKunde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostfach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlzHaus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlzGrossKunde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlzPostfach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKassenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAnnahme = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUeberschrieben = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKt
            // 
            this.bsKt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kostentraeger);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsKt;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(468, 265);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colIkKostentraeger,
            this.colBezeichnung,
            this.colAdresse,
            this.colStrasseHaus,
            this.colStrasseGrossKunde,
            this.colPostfach,
            this.colPlzHaus,
            this.colPlzGrossKunde,
            this.colPlzPostfach,
            this.colOrt,
            this.colKassenart,
            this.colEmailAnnahme,
            this.colGueltigAb,
            this.colGueltigBis,
            this.colUeberschrieben});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 
            // colIkNummer
            // 
            this.colIkNummer.FieldName = "IkNummer";
            this.colIkNummer.Name = "colIkNummer";
            this.colIkNummer.Visible = true;
            this.colIkNummer.VisibleIndex = 0;
            this.colIkNummer.Width = 96;
            // 
            // colIkKostentraeger
            // 
            this.colIkKostentraeger.FieldName = "IkKostentraeger";
            this.colIkKostentraeger.Name = "colIkKostentraeger";
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 1;
            this.colBezeichnung.Width = 279;
            // 
            // colAdresse
            // 
            this.colAdresse.FieldName = "Adresse";
            this.colAdresse.Name = "colAdresse";
            this.colAdresse.Width = 120;
            // 
            // colStrasseHaus
            // 
            this.colStrasseHaus.FieldName = "StrasseHaus";
            this.colStrasseHaus.Name = "colStrasseHaus";
            // 
            // colStrasseGrossKunde
            // 
            this.colStrasseGrossKunde.FieldName = "StrasseGrossKunde";
            this.colStrasseGrossKunde.Name = "colStrasseGrossKunde";
            // 
            // colPostfach
            // 
            this.colPostfach.FieldName = "Postfach";
            this.colPostfach.Name = "colPostfach";
            // 
            // colPlzHaus
            // 
            this.colPlzHaus.FieldName = "PlzHaus";
            this.colPlzHaus.Name = "colPlzHaus";
            // 
            // colPlzGrossKunde
            // 
            this.colPlzGrossKunde.FieldName = "PlzGrossKunde";
            this.colPlzGrossKunde.Name = "colPlzGrossKunde";
            // 
            // colPlzPostfach
            // 
            this.colPlzPostfach.FieldName = "PlzPostfach";
            this.colPlzPostfach.Name = "colPlzPostfach";
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 2;
            this.colOrt.Width = 105;
            // 
            // colKassenart
            // 
            this.colKassenart.FieldName = "Kassenart";
            this.colKassenart.Name = "colKassenart";
            this.colKassenart.Visible = true;
            this.colKassenart.VisibleIndex = 3;
            this.colKassenart.Width = 55;
            // 
            // colEmailAnnahme
            // 
            this.colEmailAnnahme.FieldName = "EmailAnnahme";
            this.colEmailAnnahme.Name = "colEmailAnnahme";
            // 
            // colGueltigAb
            // 
            this.colGueltigAb.FieldName = "GueltigAb";
            this.colGueltigAb.Name = "colGueltigAb";
            this.colGueltigAb.Visible = true;
            this.colGueltigAb.VisibleIndex = 4;
            this.colGueltigAb.Width = 74;
            // 
            // colGueltigBis
            // 
            this.colGueltigBis.FieldName = "GueltigBis";
            this.colGueltigBis.Name = "colGueltigBis";
            this.colGueltigBis.Visible = true;
            this.colGueltigBis.VisibleIndex = 5;
            this.colGueltigBis.Width = 197;
            // 
            // colUeberschrieben
            // 
            this.colUeberschrieben.Caption = "man.";
            this.colUeberschrieben.FieldName = "IstUeberschrieben";
            this.colUeberschrieben.Name = "colUeberschrieben";
            this.colUeberschrieben.Visible = true;
            this.colUeberschrieben.VisibleIndex = 6;
            // 
            // KostenTraegerSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "KostenTraegerSelectForm";
            this.Size = new System.Drawing.Size(468, 265);
            ((System.ComponentModel.ISupportInitialize)(this.bsKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsKt;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colIkKostentraeger;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colAdresse;
        private DevExpress.XtraGrid.Columns.GridColumn colStrasseHaus;
        private DevExpress.XtraGrid.Columns.GridColumn colStrasseGrossKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colPostfach;
        private DevExpress.XtraGrid.Columns.GridColumn colPlzHaus;
        private DevExpress.XtraGrid.Columns.GridColumn colPlzGrossKunde;
        private DevExpress.XtraGrid.Columns.GridColumn colPlzPostfach;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraGrid.Columns.GridColumn colKassenart;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAnnahme;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;
        private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;
        private DevExpress.XtraGrid.Columns.GridColumn colUeberschrieben;
    }
}
