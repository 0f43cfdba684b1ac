namespace Pin.Mini302.UI_Dialogs
{
    partial class KvAdresseEditDlg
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
            this.bsKvAdresse = new System.Windows.Forms.BindingSource(this.components);
            this.lbHerkunftTitel = new DevExpress.XtraEditors.LabelControl();
            this.lbHerkunft = new DevExpress.XtraEditors.LabelControl();
            this.lbIk = new DevExpress.XtraEditors.LabelControl();
            this.dfIk = new DevExpress.XtraEditors.TextEdit();
            this.cbManuell = new DevExpress.XtraEditors.CheckEdit();
            this.lbAdresse = new DevExpress.XtraEditors.LabelControl();
            this.dfAdresse = new DevExpress.XtraEditors.TextEdit();
            this.lbStrasse = new DevExpress.XtraEditors.LabelControl();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.lbPlzOrt = new DevExpress.XtraEditors.LabelControl();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.cbFuerKasse = new DevExpress.XtraEditors.CheckEdit();
            this.pbKtWaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.pbAutomatisch = new DevExpress.XtraEditors.SimpleButton();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsKvAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManuell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAdresse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFuerKasse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKvAdresse
            // 
            this.bsKvAdresse.DataSource = typeof(Pin.Mini302.Datenbank.Daten.KvAdresse);
            // 
            // lbHerkunftTitel
            // 
            this.lbHerkunftTitel.Location = new System.Drawing.Point(12, 63);
            this.lbHerkunftTitel.Name = "lbHerkunftTitel";
            this.lbHerkunftTitel.Size = new System.Drawing.Size(80, 13);
            this.lbHerkunftTitel.TabIndex = 0;
            this.lbHerkunftTitel.Text = "Herkunft";
            // 
            // lbHerkunft
            // 
            this.lbHerkunft.Location = new System.Drawing.Point(110, 63);
            this.lbHerkunft.Name = "lbHerkunft";
            this.lbHerkunft.Size = new System.Drawing.Size(300, 13);
            this.lbHerkunft.TabIndex = 1;
            this.lbHerkunft.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsKvAdresse, "Herkunft", true));
            // 
            // lbIk
            // 
            this.lbIk.Location = new System.Drawing.Point(12, 89);
            this.lbIk.Name = "lbIk";
            this.lbIk.Size = new System.Drawing.Size(80, 13);
            this.lbIk.TabIndex = 2;
            this.lbIk.Text = "IK Empfänger";
            // 
            // dfIk
            // 
            this.dfIk.Location = new System.Drawing.Point(110, 86);
            this.dfIk.Name = "dfIk";
            this.dfIk.Size = new System.Drawing.Size(100, 20);
            this.dfIk.TabIndex = 3;
            this.dfIk.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "IkEmpfaenger", true));
            this.dfIk.Properties.ReadOnly = true;
            // 
            // cbManuell
            // 
            this.cbManuell.Location = new System.Drawing.Point(108, 112);
            this.cbManuell.Name = "cbManuell";
            this.cbManuell.Size = new System.Drawing.Size(300, 19);
            this.cbManuell.TabIndex = 4;
            this.cbManuell.Properties.Caption = "Adresse manuell erfassen";
            this.cbManuell.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "ManuellErfasst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // 
            // lbAdresse
            // 
            this.lbAdresse.Location = new System.Drawing.Point(12, 140);
            this.lbAdresse.Name = "lbAdresse";
            this.lbAdresse.Size = new System.Drawing.Size(80, 13);
            this.lbAdresse.TabIndex = 5;
            this.lbAdresse.Text = "Anschrift";
            // 
            // dfAdresse
            // 
            this.dfAdresse.Location = new System.Drawing.Point(110, 137);
            this.dfAdresse.Name = "dfAdresse";
            this.dfAdresse.Size = new System.Drawing.Size(300, 20);
            this.dfAdresse.TabIndex = 6;
            this.dfAdresse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "Adresse", true));
            // 
            // lbStrasse
            // 
            this.lbStrasse.Location = new System.Drawing.Point(12, 166);
            this.lbStrasse.Name = "lbStrasse";
            this.lbStrasse.Size = new System.Drawing.Size(90, 13);
            this.lbStrasse.TabIndex = 7;
            this.lbStrasse.Text = "Straße / Postfach";
            // 
            // dfStrasse
            // 
            this.dfStrasse.Location = new System.Drawing.Point(110, 163);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(300, 20);
            this.dfStrasse.TabIndex = 8;
            this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "Strasse", true));
            // 
            // lbPlzOrt
            // 
            this.lbPlzOrt.Location = new System.Drawing.Point(12, 192);
            this.lbPlzOrt.Name = "lbPlzOrt";
            this.lbPlzOrt.Size = new System.Drawing.Size(80, 13);
            this.lbPlzOrt.TabIndex = 9;
            this.lbPlzOrt.Text = "PLZ / Ort";
            // 
            // dfPlz
            // 
            this.dfPlz.Location = new System.Drawing.Point(110, 189);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(60, 20);
            this.dfPlz.TabIndex = 10;
            this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "Plz", true));
            // 
            // dfOrt
            // 
            this.dfOrt.Location = new System.Drawing.Point(176, 189);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(234, 20);
            this.dfOrt.TabIndex = 11;
            this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKvAdresse, "Ort", true));
            // 
            // cbFuerKasse
            // 
            this.cbFuerKasse.Location = new System.Drawing.Point(108, 218);
            this.cbFuerKasse.Name = "cbFuerKasse";
            this.cbFuerKasse.Size = new System.Drawing.Size(320, 19);
            this.cbFuerKasse.TabIndex = 12;
            this.cbFuerKasse.Properties.Caption = "Für alle Rezepte dieser Kasse verwenden";
            // 
            // pbKtWaehlen
            // 
            this.pbKtWaehlen.Location = new System.Drawing.Point(12, 252);
            this.pbKtWaehlen.Name = "pbKtWaehlen";
            this.pbKtWaehlen.Size = new System.Drawing.Size(130, 23);
            this.pbKtWaehlen.TabIndex = 13;
            this.pbKtWaehlen.Text = "Kostenträger wählen...";
            this.pbKtWaehlen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbAutomatisch
            // 
            this.pbAutomatisch.Location = new System.Drawing.Point(148, 252);
            this.pbAutomatisch.Name = "pbAutomatisch";
            this.pbAutomatisch.Size = new System.Drawing.Size(90, 23);
            this.pbAutomatisch.TabIndex = 14;
            this.pbAutomatisch.Text = "Automatisch";
            this.pbAutomatisch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(282, 282);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 15;
            this.pbOk.Text = "Ok";
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(363, 282);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 16;
            this.pbCancel.Text = "Abbrechen";
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // KvAdresseEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 317);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.pbAutomatisch);
            this.Controls.Add(this.pbKtWaehlen);
            this.Controls.Add(this.cbFuerKasse);
            this.Controls.Add(this.dfOrt);
            this.Controls.Add(this.dfPlz);
            this.Controls.Add(this.lbPlzOrt);
            this.Controls.Add(this.dfStrasse);
            this.Controls.Add(this.lbStrasse);
            this.Controls.Add(this.dfAdresse);
            this.Controls.Add(this.lbAdresse);
            this.Controls.Add(this.cbManuell);
            this.Controls.Add(this.dfIk);
            this.Controls.Add(this.lbIk);
            this.Controls.Add(this.lbHerkunft);
            this.Controls.Add(this.lbHerkunftTitel);
            this.Name = "KvAdresseEditDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adresse für den Kostenvoranschlag";
            ((System.ComponentModel.ISupportInitialize)(this.cbFuerKasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAdresse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManuell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKvAdresse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsKvAdresse;
        private DevExpress.XtraEditors.LabelControl lbHerkunftTitel;
        private DevExpress.XtraEditors.LabelControl lbHerkunft;
        private DevExpress.XtraEditors.LabelControl lbIk;
        private DevExpress.XtraEditors.TextEdit dfIk;
        private DevExpress.XtraEditors.CheckEdit cbManuell;
        private DevExpress.XtraEditors.LabelControl lbAdresse;
        private DevExpress.XtraEditors.TextEdit dfAdresse;
        private DevExpress.XtraEditors.LabelControl lbStrasse;
        private DevExpress.XtraEditors.TextEdit dfStrasse;
        private DevExpress.XtraEditors.LabelControl lbPlzOrt;
        private DevExpress.XtraEditors.TextEdit dfPlz;
        private DevExpress.XtraEditors.TextEdit dfOrt;
        private DevExpress.XtraEditors.CheckEdit cbFuerKasse;
        private DevExpress.XtraEditors.SimpleButton pbKtWaehlen;
        private DevExpress.XtraEditors.SimpleButton pbAutomatisch;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
