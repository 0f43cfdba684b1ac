namespace Pin.Mini302.UI_Forms
{
	partial class AnnahmestellenUeberschreibungEditForm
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
			this.bsAu = new System.Windows.Forms.BindingSource(this.components);
			this.lbIkKostentraeger = new DevExpress.XtraEditors.LabelControl();
			this.dfIkKostentraeger = new DevExpress.XtraEditors.TextEdit();
			this.lbKostentraeger = new DevExpress.XtraEditors.LabelControl();
			this.lbIkDaMit = new DevExpress.XtraEditors.LabelControl();
			this.dfIkDaMit = new DevExpress.XtraEditors.TextEdit();
			this.lbDaMit = new DevExpress.XtraEditors.LabelControl();
			this.lbIkDaOhne = new DevExpress.XtraEditors.LabelControl();
			this.dfIkDaOhne = new DevExpress.XtraEditors.TextEdit();
			this.lbDaOhne = new DevExpress.XtraEditors.LabelControl();
			this.lbIkDaRechnung = new DevExpress.XtraEditors.LabelControl();
			this.dfIkDaRechnung = new DevExpress.XtraEditors.TextEdit();
			this.lbDaRechnung = new DevExpress.XtraEditors.LabelControl();
			this.lbBemerkung = new DevExpress.XtraEditors.LabelControl();
			this.dfBemerkung = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.bsAu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkKostentraeger.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaMit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaOhne.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaRechnung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfBemerkung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Controls.Add(this.dfBemerkung);
			this._panel.Controls.Add(this.lbBemerkung);
			this._panel.Controls.Add(this.lbDaRechnung);
			this._panel.Controls.Add(this.dfIkDaRechnung);
			this._panel.Controls.Add(this.lbIkDaRechnung);
			this._panel.Controls.Add(this.lbDaOhne);
			this._panel.Controls.Add(this.dfIkDaOhne);
			this._panel.Controls.Add(this.lbIkDaOhne);
			this._panel.Controls.Add(this.lbDaMit);
			this._panel.Controls.Add(this.dfIkDaMit);
			this._panel.Controls.Add(this.lbIkDaMit);
			this._panel.Controls.Add(this.lbKostentraeger);
			this._panel.Controls.Add(this.dfIkKostentraeger);
			this._panel.Controls.Add(this.lbIkKostentraeger);
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Size = new System.Drawing.Size(620, 300);
			this._panel.TabIndex = 1;
			// 
			// bsAu
			// 
			this.bsAu.DataSource = typeof(Pin.Mini302.Datenbank.Daten.AnnahmestellenUeberschreibung);
			// 
			// lbIkKostentraeger
			// 
			this.lbIkKostentraeger.Location = new System.Drawing.Point(16, 72);
			this.lbIkKostentraeger.Name = "lbIkKostentraeger";
			this.lbIkKostentraeger.Size = new System.Drawing.Size(170, 13);
			this.lbIkKostentraeger.TabIndex = 0;
			this.lbIkKostentraeger.Text = "Für IK-Nummer (Kostenträger)";
			// 
			// dfIkKostentraeger
			// 
			this.dfIkKostentraeger.Location = new System.Drawing.Point(190, 69);
			this.dfIkKostentraeger.Name = "dfIkKostentraeger";
			this.dfIkKostentraeger.Size = new System.Drawing.Size(90, 20);
			this.dfIkKostentraeger.TabIndex = 1;
			this.dfIkKostentraeger.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAu, "IkKostentraeger", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dfIkKostentraeger.Properties.MaxLength = 9;
			// 
			// lbKostentraeger
			// 
			this.lbKostentraeger.Location = new System.Drawing.Point(290, 72);
			this.lbKostentraeger.Name = "lbKostentraeger";
			this.lbKostentraeger.Size = new System.Drawing.Size(300, 13);
			this.lbKostentraeger.TabIndex = 2;
			this.lbKostentraeger.Text = "";
			// 
			// lbIkDaMit
			// 
			this.lbIkDaMit.Location = new System.Drawing.Point(16, 108);
			this.lbIkDaMit.Name = "lbIkDaMit";
			this.lbIkDaMit.Size = new System.Drawing.Size(170, 13);
			this.lbIkDaMit.TabIndex = 3;
			this.lbIkDaMit.Text = "Annahmestelle mit Entschlüsselung";
			// 
			// dfIkDaMit
			// 
			this.dfIkDaMit.Location = new System.Drawing.Point(190, 105);
			this.dfIkDaMit.Name = "dfIkDaMit";
			this.dfIkDaMit.Size = new System.Drawing.Size(90, 20);
			this.dfIkDaMit.TabIndex = 4;
			this.dfIkDaMit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAu, "IkDaMit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dfIkDaMit.Properties.MaxLength = 9;
			// 
			// lbDaMit
			// 
			this.lbDaMit.Location = new System.Drawing.Point(290, 108);
			this.lbDaMit.Name = "lbDaMit";
			this.lbDaMit.Size = new System.Drawing.Size(300, 13);
			this.lbDaMit.TabIndex = 5;
			this.lbDaMit.Text = "";
			// 
			// lbIkDaOhne
			// 
			this.lbIkDaOhne.Location = new System.Drawing.Point(16, 134);
			this.lbIkDaOhne.Name = "lbIkDaOhne";
			this.lbIkDaOhne.Size = new System.Drawing.Size(170, 13);
			this.lbIkDaOhne.TabIndex = 6;
			this.lbIkDaOhne.Text = "Annahmestelle ohne Entschlüsselung";
			// 
			// dfIkDaOhne
			// 
			this.dfIkDaOhne.Location = new System.Drawing.Point(190, 131);
			this.dfIkDaOhne.Name = "dfIkDaOhne";
			this.dfIkDaOhne.Size = new System.Drawing.Size(90, 20);
			this.dfIkDaOhne.TabIndex = 7;
			this.dfIkDaOhne.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAu, "IkDaOhne", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dfIkDaOhne.Properties.MaxLength = 9;
			// 
			// lbDaOhne
			// 
			this.lbDaOhne.Location = new System.Drawing.Point(290, 134);
			this.lbDaOhne.Name = "lbDaOhne";
			this.lbDaOhne.Size = new System.Drawing.Size(300, 13);
			this.lbDaOhne.TabIndex = 8;
			this.lbDaOhne.Text = "";
			// 
			// lbIkDaRechnung
			// 
			this.lbIkDaRechnung.Location = new System.Drawing.Point(16, 160);
			this.lbIkDaRechnung.Name = "lbIkDaRechnung";
			this.lbIkDaRechnung.Size = new System.Drawing.Size(170, 13);
			this.lbIkDaRechnung.TabIndex = 9;
			this.lbIkDaRechnung.Text = "Empfänger der Papierrechnung";
			// 
			// dfIkDaRechnung
			// 
			this.dfIkDaRechnung.Location = new System.Drawing.Point(190, 157);
			this.dfIkDaRechnung.Name = "dfIkDaRechnung";
			this.dfIkDaRechnung.Size = new System.Drawing.Size(90, 20);
			this.dfIkDaRechnung.TabIndex = 10;
			this.dfIkDaRechnung.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAu, "IkDaRechnung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dfIkDaRechnung.Properties.MaxLength = 9;
			// 
			// lbDaRechnung
			// 
			this.lbDaRechnung.Location = new System.Drawing.Point(290, 160);
			this.lbDaRechnung.Name = "lbDaRechnung";
			this.lbDaRechnung.Size = new System.Drawing.Size(300, 13);
			this.lbDaRechnung.TabIndex = 11;
			this.lbDaRechnung.Text = "";
			// 
			// lbBemerkung
			// 
			this.lbBemerkung.Location = new System.Drawing.Point(16, 196);
			this.lbBemerkung.Name = "lbBemerkung";
			this.lbBemerkung.Size = new System.Drawing.Size(170, 13);
			this.lbBemerkung.TabIndex = 12;
			this.lbBemerkung.Text = "Bemerkung";
			// 
			// dfBemerkung
			// 
			this.dfBemerkung.Location = new System.Drawing.Point(190, 193);
			this.dfBemerkung.Name = "dfBemerkung";
			this.dfBemerkung.Size = new System.Drawing.Size(400, 80);
			this.dfBemerkung.TabIndex = 13;
			this.dfBemerkung.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAu, "Bemerkung", true));
			// 
			// AnnahmestellenUeberschreibungEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Controls.Add(this._lbTitel);
			this.CreateStandardButtons = false;
			this.Name = "AnnahmestellenUeberschreibungEditForm";
			this.Size = new System.Drawing.Size(620, 300);
			this.Controls.SetChildIndex(this._lbTitel, 0);
			this.Controls.SetChildIndex(this._panel, 0);
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfBemerkung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaRechnung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaOhne.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkDaMit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIkKostentraeger.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsAu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.BindingSource bsAu;
		private DevExpress.XtraEditors.LabelControl lbIkKostentraeger;
		private DevExpress.XtraEditors.TextEdit dfIkKostentraeger;
		private DevExpress.XtraEditors.LabelControl lbKostentraeger;
		private DevExpress.XtraEditors.LabelControl lbIkDaMit;
		private DevExpress.XtraEditors.TextEdit dfIkDaMit;
		private DevExpress.XtraEditors.LabelControl lbDaMit;
		private DevExpress.XtraEditors.LabelControl lbIkDaOhne;
		private DevExpress.XtraEditors.TextEdit dfIkDaOhne;
		private DevExpress.XtraEditors.LabelControl lbDaOhne;
		private DevExpress.XtraEditors.LabelControl lbIkDaRechnung;
		private DevExpress.XtraEditors.TextEdit dfIkDaRechnung;
		private DevExpress.XtraEditors.LabelControl lbDaRechnung;
		private DevExpress.XtraEditors.LabelControl lbBemerkung;
		private DevExpress.XtraEditors.MemoEdit dfBemerkung;
	}
}
