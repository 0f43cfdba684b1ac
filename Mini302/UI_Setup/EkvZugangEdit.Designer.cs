namespace Pin.Mini302.UI_Setup
{
	partial class EkvZugangEdit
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dfEgekoPass = new DevExpress.XtraEditors.TextEdit();
            this.dfEgekoUsr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dfEgekoUri = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseForAll = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowPwd = new DevExpress.XtraEditors.CheckEdit();
            this.pbTestConnect = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoUsr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseForAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowPwd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.pbTestConnect);
            this._panel.Controls.Add(this.cbUseForAll);
            this._panel.Controls.Add(this.labelControl5);
            this._panel.Controls.Add(this.groupControl2);
            this._panel.Controls.Add(this.groupControl1);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(469, 320);
            this._panel.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbShowPwd);
            this.groupControl1.Controls.Add(this.dfEgekoPass);
            this.groupControl1.Controls.Add(this.dfEgekoUsr);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(5, 56);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(456, 98);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Zugansdaten eKV-Service";
            // 
            // dfEgekoPass
            // 
            this.dfEgekoPass.Location = new System.Drawing.Point(92, 57);
            this.dfEgekoPass.Name = "dfEgekoPass";
            this.dfEgekoPass.Properties.UseSystemPasswordChar = true;
            this.dfEgekoPass.Size = new System.Drawing.Size(206, 20);
            this.dfEgekoPass.TabIndex = 1;
            // 
            // dfEgekoUsr
            // 
            this.dfEgekoUsr.Location = new System.Drawing.Point(92, 31);
            this.dfEgekoUsr.Name = "dfEgekoUsr";
            this.dfEgekoUsr.Size = new System.Drawing.Size(206, 20);
            this.dfEgekoUsr.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Kennwort";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Benutzername";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.dfEgekoUri);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(5, 160);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(456, 74);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Erweiterte Einstellungen egeko-XML-Service";
            this.groupControl2.Visible = false;
            // 
            // dfEgekoUri
            // 
            this.dfEgekoUri.Location = new System.Drawing.Point(92, 32);
            this.dfEgekoUri.Name = "dfEgekoUri";
            this.dfEgekoUri.Size = new System.Drawing.Size(206, 20);
            this.dfEgekoUri.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(304, 35);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "(leer = Standard)";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(57, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Service-URI";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl5.Location = new System.Drawing.Point(2, 307);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(462, 11);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "\"egeko und deren Schnittstellen wurden von der optadata.com GmbH, Feilenstraße 5" +
    ", 45141 Essen entwickelt.\"";
            // 
            // cbUseForAll
            // 
            this.cbUseForAll.Location = new System.Drawing.Point(6, 31);
            this.cbUseForAll.Name = "cbUseForAll";
            this.cbUseForAll.Properties.Caption = "Für alle Mandanten dieselben Zugangsdaten verwenden";
            this.cbUseForAll.Size = new System.Drawing.Size(346, 19);
            this.cbUseForAll.TabIndex = 3;
            // 
            // cbShowPwd
            // 
            this.cbShowPwd.Location = new System.Drawing.Point(304, 57);
            this.cbShowPwd.Name = "cbShowPwd";
            this.cbShowPwd.Properties.Caption = "Kennwort anzeigen";
            this.cbShowPwd.Size = new System.Drawing.Size(122, 19);
            this.cbShowPwd.TabIndex = 9;
            // 
            // pbTestConnect
            // 
            this.pbTestConnect.Location = new System.Drawing.Point(337, 29);
            this.pbTestConnect.Name = "pbTestConnect";
            this.pbTestConnect.Size = new System.Drawing.Size(124, 23);
            this.pbTestConnect.TabIndex = 4;
            this.pbTestConnect.Text = "Testverbindung ...";
            // 
            // EkvZugangEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "EkvZugangEdit";
            this.Size = new System.Drawing.Size(469, 320);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoUsr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfEgekoUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseForAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowPwd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit dfEgekoUsr;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.TextEdit dfEgekoUri;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit dfEgekoPass;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.CheckEdit cbUseForAll;
		private DevExpress.XtraEditors.CheckEdit cbShowPwd;
		private DevExpress.XtraEditors.SimpleButton pbTestConnect;
	}
}
