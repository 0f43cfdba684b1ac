namespace Pin.Mini302.UI_SelectForms
{
	partial class AnnahmestellenUeberschreibungSelectForm
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gcAu = new DevExpress.XtraGrid.GridControl();
            this.gvAu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIkKostentraeger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKostentraeger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkDaMit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDaMit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkDaOhne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDaOhne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkDaRechnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDaRechnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBemerkung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsAu = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcAu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAu)).BeginInit();
            this.SuspendLayout();
            // 
            // gcAu
            // 
            this.gcAu.DataSource = this.bsAu;
            this.gcAu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAu.Location = new System.Drawing.Point(0, 0);
            this.gcAu.MainView = this.gvAu;
            this.gcAu.Name = "gcAu";
            this.gcAu.Size = new System.Drawing.Size(649, 361);
            this.gcAu.TabIndex = 0;
            this.gcAu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAu});
            // 
            // gvAu
            // 
            this.gvAu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkKostentraeger,
            this.colKostentraeger,
            this.colIkDaMit,
            this.colDaMit,
            this.colIkDaOhne,
            this.colDaOhne,
            this.colIkDaRechnung,
            this.colDaRechnung,
            this.colBemerkung,
            this.colChDat});
            this.gvAu.GridControl = this.gcAu;
            this.gvAu.Name = "gvAu";
            this.gvAu.OptionsBehavior.Editable = false;
            this.gvAu.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAu.OptionsView.ShowGroupPanel = false;
            // 
            // colIkKostentraeger
            // 
            this.colIkKostentraeger.Caption = "Für IK-Nr.";
            this.colIkKostentraeger.FieldName = "IkKostentraeger";
            this.colIkKostentraeger.Name = "colIkKostentraeger";
            this.colIkKostentraeger.Visible = true;
            this.colIkKostentraeger.VisibleIndex = 0;
            this.colIkKostentraeger.Width = 61;
            // 
            // colKostentraeger
            // 
            this.colKostentraeger.Caption = "Kostenträger";
            this.colKostentraeger.FieldName = "Kostentraeger.Bezeichnung";
            this.colKostentraeger.Name = "colKostentraeger";
            this.colKostentraeger.OptionsColumn.ReadOnly = true;
            this.colKostentraeger.Visible = true;
            this.colKostentraeger.VisibleIndex = 1;
            this.colKostentraeger.Width = 63;
            // 
            // colIkDaMit
            // 
            this.colIkDaMit.Caption = "IK Mit";
            this.colIkDaMit.FieldName = "IkDaMit";
            this.colIkDaMit.Name = "colIkDaMit";
            this.colIkDaMit.Visible = true;
            this.colIkDaMit.VisibleIndex = 2;
            this.colIkDaMit.Width = 57;
            // 
            // colDaMit
            // 
            this.colDaMit.Caption = "Mit";
            this.colDaMit.FieldName = "DaMit.Bezeichnung";
            this.colDaMit.Name = "colDaMit";
            this.colDaMit.OptionsColumn.ReadOnly = true;
            this.colDaMit.Visible = true;
            this.colDaMit.VisibleIndex = 3;
            this.colDaMit.Width = 63;
            // 
            // colIkDaOhne
            // 
            this.colIkDaOhne.Caption = "Ik Ohne";
            this.colIkDaOhne.FieldName = "IkDaOhne";
            this.colIkDaOhne.Name = "colIkDaOhne";
            this.colIkDaOhne.Visible = true;
            this.colIkDaOhne.VisibleIndex = 4;
            this.colIkDaOhne.Width = 63;
            // 
            // colDaOhne
            // 
            this.colDaOhne.Caption = "Ohne";
            this.colDaOhne.FieldName = "DaOhne.Bezeichnung";
            this.colDaOhne.Name = "colDaOhne";
            this.colDaOhne.OptionsColumn.ReadOnly = true;
            this.colDaOhne.Visible = true;
            this.colDaOhne.VisibleIndex = 5;
            this.colDaOhne.Width = 63;
            // 
            // colIkDaRechnung
            // 
            this.colIkDaRechnung.Caption = "Ik Rech.";
            this.colIkDaRechnung.FieldName = "IkDaRechnung";
            this.colIkDaRechnung.Name = "colIkDaRechnung";
            this.colIkDaRechnung.Visible = true;
            this.colIkDaRechnung.VisibleIndex = 6;
            this.colIkDaRechnung.Width = 63;
            // 
            // colDaRechnung
            // 
            this.colDaRechnung.Caption = "Rechnung";
            this.colDaRechnung.FieldName = "DaRechnung.Bezeichnung";
            this.colDaRechnung.Name = "colDaRechnung";
            this.colDaRechnung.OptionsColumn.ReadOnly = true;
            this.colDaRechnung.Visible = true;
            this.colDaRechnung.VisibleIndex = 7;
            this.colDaRechnung.Width = 63;
            // 
            // colBemerkung
            // 
            this.colBemerkung.FieldName = "Bemerkung";
            this.colBemerkung.Name = "colBemerkung";
            this.colBemerkung.Visible = true;
            this.colBemerkung.VisibleIndex = 8;
            this.colBemerkung.Width = 63;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Letzte Änd.";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 9;
            this.colChDat.Width = 72;
            // 
            // bsAu
            // 
            this.bsAu.DataSource = typeof(Pin.Mini302.Datenbank.Daten.AnnahmestellenUeberschreibung);
            // 
            // AnnahmestellenUeberschreibungSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcAu);
            this.Name = "AnnahmestellenUeberschreibungSelectForm";
            this.Size = new System.Drawing.Size(649, 361);
            ((System.ComponentModel.ISupportInitialize)(this.gcAu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAu)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		private DevExpress.XtraGrid.GridControl gcAu;
		private DevExpress.XtraGrid.Views.Grid.GridView gvAu;
		private System.Windows.Forms.BindingSource bsAu;
		private DevExpress.XtraGrid.Columns.GridColumn colIkKostentraeger;
		private DevExpress.XtraGrid.Columns.GridColumn colKostentraeger;
		private DevExpress.XtraGrid.Columns.GridColumn colIkDaMit;
		private DevExpress.XtraGrid.Columns.GridColumn colDaMit;
		private DevExpress.XtraGrid.Columns.GridColumn colIkDaOhne;
		private DevExpress.XtraGrid.Columns.GridColumn colDaOhne;
		private DevExpress.XtraGrid.Columns.GridColumn colIkDaRechnung;
		private DevExpress.XtraGrid.Columns.GridColumn colDaRechnung;
		private DevExpress.XtraGrid.Columns.GridColumn colBemerkung;
		private DevExpress.XtraGrid.Columns.GridColumn colChDat;
    }
}
