namespace Pin.Mini302.UI_Setup
{
	partial class AbrechnungsVersandEinstellungenEdit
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
			this.lbVersandziel = new DevExpress.XtraEditors.LabelControl();
			this.rgVersandziel = new DevExpress.XtraEditors.RadioGroup();
			this.lbMail = new DevExpress.XtraEditors.LabelControl();
			this.lbServer = new DevExpress.XtraEditors.LabelControl();
			this.dfServer = new DevExpress.XtraEditors.TextEdit();
			this.lbPort = new DevExpress.XtraEditors.LabelControl();
			this.dfPort = new DevExpress.XtraEditors.SpinEdit();
			this.cbSsl = new DevExpress.XtraEditors.CheckEdit();
			this.lbAbsender = new DevExpress.XtraEditors.LabelControl();
			this.dfAbsender = new DevExpress.XtraEditors.TextEdit();
			this.lbUser = new DevExpress.XtraEditors.LabelControl();
			this.dfUser = new DevExpress.XtraEditors.TextEdit();
			this.lbPass = new DevExpress.XtraEditors.LabelControl();
			this.dfPass = new DevExpress.XtraEditors.TextEdit();
			this.cbPinServer = new DevExpress.XtraEditors.CheckEdit();
			this.pbTest = new DevExpress.XtraEditors.SimpleButton();
			this.lbTest = new DevExpress.XtraEditors.LabelControl();
			this.lbNachAbrechnung = new DevExpress.XtraEditors.LabelControl();
			this.cbSofortVersenden = new DevExpress.XtraEditors.CheckEdit();
			this.cbSofortDrucken = new DevExpress.XtraEditors.CheckEdit();
			this.cbRezepteDrucken = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.rgVersandziel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSsl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAbsender.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfUser.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPinServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSofortVersenden.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSofortDrucken.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRezepteDrucken.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Controls.Add(this.cbRezepteDrucken);
			this._panel.Controls.Add(this.cbSofortDrucken);
			this._panel.Controls.Add(this.cbSofortVersenden);
			this._panel.Controls.Add(this.lbNachAbrechnung);
			this._panel.Controls.Add(this.lbTest);
			this._panel.Controls.Add(this.pbTest);
			this._panel.Controls.Add(this.cbPinServer);
			this._panel.Controls.Add(this.dfPass);
			this._panel.Controls.Add(this.lbPass);
			this._panel.Controls.Add(this.dfUser);
			this._panel.Controls.Add(this.lbUser);
			this._panel.Controls.Add(this.dfAbsender);
			this._panel.Controls.Add(this.lbAbsender);
			this._panel.Controls.Add(this.cbSsl);
			this._panel.Controls.Add(this.dfPort);
			this._panel.Controls.Add(this.lbPort);
			this._panel.Controls.Add(this.dfServer);
			this._panel.Controls.Add(this.lbServer);
			this._panel.Controls.Add(this.lbMail);
			this._panel.Controls.Add(this.rgVersandziel);
			this._panel.Controls.Add(this.lbVersandziel);
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Size = new System.Drawing.Size(520, 540);
			this._panel.TabIndex = 1;
			// 
			// lbVersandziel
			// 
			this.lbVersandziel.Location = new System.Drawing.Point(16, 68);
			this.lbVersandziel.Name = "lbVersandziel";
			this.lbVersandziel.Size = new System.Drawing.Size(250, 13);
			this.lbVersandziel.TabIndex = 0;
			this.lbVersandziel.Text = "Versand der elektronischen Abrechnung";
			// 
			// rgVersandziel
			// 
			this.rgVersandziel.Location = new System.Drawing.Point(16, 86);
			this.rgVersandziel.Name = "rgVersandziel";
			this.rgVersandziel.Size = new System.Drawing.Size(420, 75);
			this.rgVersandziel.TabIndex = 1;
			this.rgVersandziel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Kein elektronischer Versand"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Versand mit dakota"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Versand per Mail an die Abrechnungsstelle")});
			// 
			// lbMail
			// 
			this.lbMail.Location = new System.Drawing.Point(16, 174);
			this.lbMail.Name = "lbMail";
			this.lbMail.Size = new System.Drawing.Size(250, 13);
			this.lbMail.TabIndex = 2;
			this.lbMail.Text = "Mailserver für den Versand per Mail";
			// 
			// lbServer
			// 
			this.lbServer.Location = new System.Drawing.Point(16, 198);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(110, 13);
			this.lbServer.TabIndex = 3;
			this.lbServer.Text = "Server";
			// 
			// dfServer
			// 
			this.dfServer.Location = new System.Drawing.Point(130, 195);
			this.dfServer.Name = "dfServer";
			this.dfServer.Size = new System.Drawing.Size(250, 20);
			this.dfServer.TabIndex = 4;
			// 
			// lbPort
			// 
			this.lbPort.Location = new System.Drawing.Point(16, 224);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(110, 13);
			this.lbPort.TabIndex = 5;
			this.lbPort.Text = "Port";
			// 
			// dfPort
			// 
			this.dfPort.Location = new System.Drawing.Point(130, 221);
			this.dfPort.Name = "dfPort";
			this.dfPort.Size = new System.Drawing.Size(80, 20);
			this.dfPort.TabIndex = 6;
			this.dfPort.Properties.MaxValue = new decimal(new int[] {65535, 0, 0, 0});
			// 
			// cbSsl
			// 
			this.cbSsl.Location = new System.Drawing.Point(228, 222);
			this.cbSsl.Name = "cbSsl";
			this.cbSsl.Size = new System.Drawing.Size(150, 19);
			this.cbSsl.TabIndex = 7;
			this.cbSsl.Properties.Caption = "SSL verwenden";
			// 
			// lbAbsender
			// 
			this.lbAbsender.Location = new System.Drawing.Point(16, 250);
			this.lbAbsender.Name = "lbAbsender";
			this.lbAbsender.Size = new System.Drawing.Size(110, 13);
			this.lbAbsender.TabIndex = 8;
			this.lbAbsender.Text = "Absenderadresse";
			// 
			// dfAbsender
			// 
			this.dfAbsender.Location = new System.Drawing.Point(130, 247);
			this.dfAbsender.Name = "dfAbsender";
			this.dfAbsender.Size = new System.Drawing.Size(250, 20);
			this.dfAbsender.TabIndex = 9;
			// 
			// lbUser
			// 
			this.lbUser.Location = new System.Drawing.Point(16, 276);
			this.lbUser.Name = "lbUser";
			this.lbUser.Size = new System.Drawing.Size(110, 13);
			this.lbUser.TabIndex = 10;
			this.lbUser.Text = "Benutzer";
			// 
			// dfUser
			// 
			this.dfUser.Location = new System.Drawing.Point(130, 273);
			this.dfUser.Name = "dfUser";
			this.dfUser.Size = new System.Drawing.Size(250, 20);
			this.dfUser.TabIndex = 11;
			// 
			// lbPass
			// 
			this.lbPass.Location = new System.Drawing.Point(16, 302);
			this.lbPass.Name = "lbPass";
			this.lbPass.Size = new System.Drawing.Size(110, 13);
			this.lbPass.TabIndex = 12;
			this.lbPass.Text = "Kennwort";
			// 
			// dfPass
			// 
			this.dfPass.Location = new System.Drawing.Point(130, 299);
			this.dfPass.Name = "dfPass";
			this.dfPass.Size = new System.Drawing.Size(250, 20);
			this.dfPass.TabIndex = 13;
			this.dfPass.Properties.UseSystemPasswordChar = true;
			// 
			// cbPinServer
			// 
			this.cbPinServer.Location = new System.Drawing.Point(128, 325);
			this.cbPinServer.Name = "cbPinServer";
			this.cbPinServer.Size = new System.Drawing.Size(300, 19);
			this.cbPinServer.TabIndex = 14;
			this.cbPinServer.Properties.Caption = "Mailserver des Herstellers verwenden";
			// 
			// pbTest
			// 
			this.pbTest.Location = new System.Drawing.Point(130, 352);
			this.pbTest.Name = "pbTest";
			this.pbTest.Size = new System.Drawing.Size(150, 23);
			this.pbTest.TabIndex = 15;
			this.pbTest.Text = "Verbindung testen";
			// 
			// lbTest
			// 
			this.lbTest.Location = new System.Drawing.Point(290, 357);
			this.lbTest.Name = "lbTest";
			this.lbTest.Size = new System.Drawing.Size(200, 13);
			this.lbTest.TabIndex = 16;
			// 
			// lbNachAbrechnung
			// 
			this.lbNachAbrechnung.Location = new System.Drawing.Point(16, 392);
			this.lbNachAbrechnung.Name = "lbNachAbrechnung";
			this.lbNachAbrechnung.Size = new System.Drawing.Size(250, 13);
			this.lbNachAbrechnung.TabIndex = 17;
			this.lbNachAbrechnung.Text = "Nach dem Abrechnen";
			// 
			// cbSofortVersenden
			// 
			this.cbSofortVersenden.Location = new System.Drawing.Point(14, 410);
			this.cbSofortVersenden.Name = "cbSofortVersenden";
			this.cbSofortVersenden.Size = new System.Drawing.Size(300, 19);
			this.cbSofortVersenden.TabIndex = 18;
			this.cbSofortVersenden.Properties.Caption = "Rechnungen sofort elektronisch versenden";
			// 
			// cbSofortDrucken
			// 
			this.cbSofortDrucken.Location = new System.Drawing.Point(14, 432);
			this.cbSofortDrucken.Name = "cbSofortDrucken";
			this.cbSofortDrucken.Size = new System.Drawing.Size(300, 19);
			this.cbSofortDrucken.TabIndex = 19;
			this.cbSofortDrucken.Properties.Caption = "Rechnungen sofort drucken";
			// 
			// cbRezepteDrucken
			// 
			this.cbRezepteDrucken.Location = new System.Drawing.Point(14, 454);
			this.cbRezepteDrucken.Name = "cbRezepteDrucken";
			this.cbRezepteDrucken.Size = new System.Drawing.Size(300, 19);
			this.cbRezepteDrucken.TabIndex = 20;
			this.cbRezepteDrucken.Properties.Caption = "Rezepte sofort bedrucken (Taxierung)";
			// 
			// AbrechnungsVersandEinstellungenEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Controls.Add(this._lbTitel);
			this.Name = "AbrechnungsVersandEinstellungenEdit";
			this.Size = new System.Drawing.Size(520, 540);
			this.Controls.SetChildIndex(this._lbTitel, 0);
			this.Controls.SetChildIndex(this._panel, 0);
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRezepteDrucken.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSofortDrucken.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSofortVersenden.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPinServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfUser.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAbsender.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSsl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgVersandziel.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl lbVersandziel;
		private DevExpress.XtraEditors.RadioGroup rgVersandziel;
		private DevExpress.XtraEditors.LabelControl lbMail;
		private DevExpress.XtraEditors.LabelControl lbServer;
		private DevExpress.XtraEditors.TextEdit dfServer;
		private DevExpress.XtraEditors.LabelControl lbPort;
		private DevExpress.XtraEditors.SpinEdit dfPort;
		private DevExpress.XtraEditors.CheckEdit cbSsl;
		private DevExpress.XtraEditors.LabelControl lbAbsender;
		private DevExpress.XtraEditors.TextEdit dfAbsender;
		private DevExpress.XtraEditors.LabelControl lbUser;
		private DevExpress.XtraEditors.TextEdit dfUser;
		private DevExpress.XtraEditors.LabelControl lbPass;
		private DevExpress.XtraEditors.TextEdit dfPass;
		private DevExpress.XtraEditors.CheckEdit cbPinServer;
		private DevExpress.XtraEditors.SimpleButton pbTest;
		private DevExpress.XtraEditors.LabelControl lbTest;
		private DevExpress.XtraEditors.LabelControl lbNachAbrechnung;
		private DevExpress.XtraEditors.CheckEdit cbSofortVersenden;
		private DevExpress.XtraEditors.CheckEdit cbSofortDrucken;
		private DevExpress.XtraEditors.CheckEdit cbRezepteDrucken;
	}
}
