namespace Pin.Mini302.UI_Dialogs
{
    partial class ShowEditOcrRezeptErgebnisDlg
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
            this.bsKopf = new System.Windows.Forms.BindingSource(this.components);
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.bsAdresse = new System.Windows.Forms.BindingSource(this.components);
            this.bsRezept = new System.Windows.Forms.BindingSource(this.components);
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            this.lbNachname = new DevExpress.XtraEditors.LabelControl();
            this.dfNachname = new DevExpress.XtraEditors.TextEdit();
            this.lbVorname = new DevExpress.XtraEditors.LabelControl();
            this.dfVorname = new DevExpress.XtraEditors.TextEdit();
            this.lbGeburtsdatum = new DevExpress.XtraEditors.LabelControl();
            this.dfGeburtsdatum = new DevExpress.XtraEditors.DateEdit();
            this.lbStrasse = new DevExpress.XtraEditors.LabelControl();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.lbPlzOrt = new DevExpress.XtraEditors.LabelControl();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.lbVersNr = new DevExpress.XtraEditors.LabelControl();
            this.dfVersNr = new DevExpress.XtraEditors.TextEdit();
            this.lbStatus = new DevExpress.XtraEditors.LabelControl();
            this.dfStatus = new DevExpress.XtraEditors.TextEdit();
            this.lbIkKasse = new DevExpress.XtraEditors.LabelControl();
            this.dfIkKasse = new DevExpress.XtraEditors.TextEdit();
            this.lbKasse = new DevExpress.XtraEditors.LabelControl();
            this.lbArztNr = new DevExpress.XtraEditors.LabelControl();
            this.dfArztNr = new DevExpress.XtraEditors.TextEdit();
            this.lbBsnr = new DevExpress.XtraEditors.LabelControl();
            this.dfBsnr = new DevExpress.XtraEditors.TextEdit();
            this.lbDatum = new DevExpress.XtraEditors.LabelControl();
            this.dfDatum = new DevExpress.XtraEditors.DateEdit();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfNachname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVorname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGeburtsdatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkKasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfArztNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBsnr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfDatum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bsKopf
            // 
            this.bsKopf.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // bsPerson
            // 
            this.bsPerson.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Person);
            // 
            // bsAdresse
            // 
            this.bsAdresse.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Adresse);
            // 
            // bsRezept
            // 
            this.bsRezept.DataSource = typeof(Pin.Mini302.Datenbank.Daten.RezeptDaten);
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 62);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(560, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Prüfen Sie die erkannten Daten mit dem Rezept und korrigieren Sie sie, bevor das Rezept angelegt wird.";
            // 
            // lbNachname
            // 
            this.lbNachname.Location = new System.Drawing.Point(12, 92);
            this.lbNachname.Name = "lbNachname";
            this.lbNachname.Size = new System.Drawing.Size(90, 13);
            this.lbNachname.TabIndex = 1;
            this.lbNachname.Text = "Nachname";
            // 
            // dfNachname
            // 
            this.dfNachname.Location = new System.Drawing.Point(110, 89);
            this.dfNachname.Name = "dfNachname";
            this.dfNachname.Size = new System.Drawing.Size(160, 20);
            this.dfNachname.TabIndex = 2;
            this.dfNachname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "Nachname", true));
            // 
            // lbVorname
            // 
            this.lbVorname.Location = new System.Drawing.Point(12, 118);
            this.lbVorname.Name = "lbVorname";
            this.lbVorname.Size = new System.Drawing.Size(90, 13);
            this.lbVorname.TabIndex = 3;
            this.lbVorname.Text = "Vorname";
            // 
            // dfVorname
            // 
            this.dfVorname.Location = new System.Drawing.Point(110, 115);
            this.dfVorname.Name = "dfVorname";
            this.dfVorname.Size = new System.Drawing.Size(160, 20);
            this.dfVorname.TabIndex = 4;
            this.dfVorname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "Vorname", true));
            // 
            // lbGeburtsdatum
            // 
            this.lbGeburtsdatum.Location = new System.Drawing.Point(12, 144);
            this.lbGeburtsdatum.Name = "lbGeburtsdatum";
            this.lbGeburtsdatum.Size = new System.Drawing.Size(90, 13);
            this.lbGeburtsdatum.TabIndex = 5;
            this.lbGeburtsdatum.Text = "Geburtsdatum";
            // 
            // dfGeburtsdatum
            // 
            this.dfGeburtsdatum.Location = new System.Drawing.Point(110, 141);
            this.dfGeburtsdatum.Name = "dfGeburtsdatum";
            this.dfGeburtsdatum.Size = new System.Drawing.Size(100, 20);
            this.dfGeburtsdatum.TabIndex = 6;
            this.dfGeburtsdatum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "GeburtsDatum", true));
            // 
            // lbStrasse
            // 
            this.lbStrasse.Location = new System.Drawing.Point(12, 170);
            this.lbStrasse.Name = "lbStrasse";
            this.lbStrasse.Size = new System.Drawing.Size(90, 13);
            this.lbStrasse.TabIndex = 7;
            this.lbStrasse.Text = "Straße";
            // 
            // dfStrasse
            // 
            this.dfStrasse.Location = new System.Drawing.Point(110, 167);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(160, 20);
            this.dfStrasse.TabIndex = 8;
            this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Strasse", true));
            // 
            // lbPlzOrt
            // 
            this.lbPlzOrt.Location = new System.Drawing.Point(12, 196);
            this.lbPlzOrt.Name = "lbPlzOrt";
            this.lbPlzOrt.Size = new System.Drawing.Size(90, 13);
            this.lbPlzOrt.TabIndex = 9;
            this.lbPlzOrt.Text = "PLZ / Ort";
            // 
            // dfPlz
            // 
            this.dfPlz.Location = new System.Drawing.Point(110, 193);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(50, 20);
            this.dfPlz.TabIndex = 10;
            this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Plz", true));
            // 
            // dfOrt
            // 
            this.dfOrt.Location = new System.Drawing.Point(164, 193);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(106, 20);
            this.dfOrt.TabIndex = 11;
            this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsAdresse, "Ort", true));
            // 
            // lbVersNr
            // 
            this.lbVersNr.Location = new System.Drawing.Point(300, 92);
            this.lbVersNr.Name = "lbVersNr";
            this.lbVersNr.Size = new System.Drawing.Size(90, 13);
            this.lbVersNr.TabIndex = 12;
            this.lbVersNr.Text = "Versicherten-Nr.";
            // 
            // dfVersNr
            // 
            this.dfVersNr.Location = new System.Drawing.Point(400, 89);
            this.dfVersNr.Name = "dfVersNr";
            this.dfVersNr.Size = new System.Drawing.Size(160, 20);
            this.dfVersNr.TabIndex = 13;
            this.dfVersNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "KkMitgliedNr", true));
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(300, 118);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(90, 13);
            this.lbStatus.TabIndex = 14;
            this.lbStatus.Text = "Status";
            // 
            // dfStatus
            // 
            this.dfStatus.Location = new System.Drawing.Point(400, 115);
            this.dfStatus.Name = "dfStatus";
            this.dfStatus.Size = new System.Drawing.Size(80, 20);
            this.dfStatus.TabIndex = 15;
            this.dfStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPerson, "KkStatus", true));
            // 
            // lbIkKasse
            // 
            this.lbIkKasse.Location = new System.Drawing.Point(300, 144);
            this.lbIkKasse.Name = "lbIkKasse";
            this.lbIkKasse.Size = new System.Drawing.Size(90, 13);
            this.lbIkKasse.TabIndex = 16;
            this.lbIkKasse.Text = "IK der Kasse";
            // 
            // dfIkKasse
            // 
            this.dfIkKasse.Location = new System.Drawing.Point(400, 141);
            this.dfIkKasse.Name = "dfIkKasse";
            this.dfIkKasse.Size = new System.Drawing.Size(100, 20);
            this.dfIkKasse.TabIndex = 17;
            this.dfIkKasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "IkKasse", true));
            // 
            // lbKasse
            // 
            this.lbKasse.Location = new System.Drawing.Point(400, 164);
            this.lbKasse.Name = "lbKasse";
            this.lbKasse.Size = new System.Drawing.Size(170, 13);
            this.lbKasse.TabIndex = 18;
            // 
            // lbArztNr
            // 
            this.lbArztNr.Location = new System.Drawing.Point(300, 186);
            this.lbArztNr.Name = "lbArztNr";
            this.lbArztNr.Size = new System.Drawing.Size(90, 13);
            this.lbArztNr.TabIndex = 19;
            this.lbArztNr.Text = "Arzt-Nr.";
            // 
            // dfArztNr
            // 
            this.dfArztNr.Location = new System.Drawing.Point(400, 183);
            this.dfArztNr.Name = "dfArztNr";
            this.dfArztNr.Size = new System.Drawing.Size(100, 20);
            this.dfArztNr.TabIndex = 20;
            this.dfArztNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "VertragsArztNummer", true));
            // 
            // lbBsnr
            // 
            this.lbBsnr.Location = new System.Drawing.Point(300, 212);
            this.lbBsnr.Name = "lbBsnr";
            this.lbBsnr.Size = new System.Drawing.Size(90, 13);
            this.lbBsnr.TabIndex = 21;
            this.lbBsnr.Text = "Betriebsstätte";
            // 
            // dfBsnr
            // 
            this.dfBsnr.Location = new System.Drawing.Point(400, 209);
            this.dfBsnr.Name = "dfBsnr";
            this.dfBsnr.Size = new System.Drawing.Size(100, 20);
            this.dfBsnr.TabIndex = 22;
            this.dfBsnr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRezept, "BetriebsStaetteNummer", true));
            // 
            // lbDatum
            // 
            this.lbDatum.Location = new System.Drawing.Point(300, 238);
            this.lbDatum.Name = "lbDatum";
            this.lbDatum.Size = new System.Drawing.Size(90, 13);
            this.lbDatum.TabIndex = 23;
            this.lbDatum.Text = "Rezeptdatum";
            // 
            // dfDatum
            // 
            this.dfDatum.Location = new System.Drawing.Point(400, 235);
            this.dfDatum.Name = "dfDatum";
            this.dfDatum.Size = new System.Drawing.Size(100, 20);
            this.dfDatum.TabIndex = 24;
            this.dfDatum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Datum", true));
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(384, 276);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(105, 23);
            this.pbOk.TabIndex = 25;
            this.pbOk.Text = "Rezept anlegen";
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(495, 276);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 26;
            this.pbCancel.Text = "Verwerfen";
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // ShowEditOcrRezeptErgebnisDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 311);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.dfDatum);
            this.Controls.Add(this.lbDatum);
            this.Controls.Add(this.dfBsnr);
            this.Controls.Add(this.lbBsnr);
            this.Controls.Add(this.dfArztNr);
            this.Controls.Add(this.lbArztNr);
            this.Controls.Add(this.lbKasse);
            this.Controls.Add(this.dfIkKasse);
            this.Controls.Add(this.lbIkKasse);
            this.Controls.Add(this.dfStatus);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.dfVersNr);
            this.Controls.Add(this.lbVersNr);
            this.Controls.Add(this.dfOrt);
            this.Controls.Add(this.dfPlz);
            this.Controls.Add(this.lbPlzOrt);
            this.Controls.Add(this.dfStrasse);
            this.Controls.Add(this.lbStrasse);
            this.Controls.Add(this.dfGeburtsdatum);
            this.Controls.Add(this.lbGeburtsdatum);
            this.Controls.Add(this.dfVorname);
            this.Controls.Add(this.lbVorname);
            this.Controls.Add(this.dfNachname);
            this.Controls.Add(this.lbNachname);
            this.Controls.Add(this.lbInfo);
            this.Name = "ShowEditOcrRezeptErgebnisDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ergebnis der Texterkennung";
            ((System.ComponentModel.ISupportInitialize)(this.dfDatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfBsnr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfArztNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkKasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfGeburtsdatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVorname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfNachname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRezept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsKopf;
        private System.Windows.Forms.BindingSource bsPerson;
        private System.Windows.Forms.BindingSource bsAdresse;
        private System.Windows.Forms.BindingSource bsRezept;
        private DevExpress.XtraEditors.LabelControl lbInfo;
        private DevExpress.XtraEditors.LabelControl lbNachname;
        private DevExpress.XtraEditors.TextEdit dfNachname;
        private DevExpress.XtraEditors.LabelControl lbVorname;
        private DevExpress.XtraEditors.TextEdit dfVorname;
        private DevExpress.XtraEditors.LabelControl lbGeburtsdatum;
        private DevExpress.XtraEditors.DateEdit dfGeburtsdatum;
        private DevExpress.XtraEditors.LabelControl lbStrasse;
        private DevExpress.XtraEditors.TextEdit dfStrasse;
        private DevExpress.XtraEditors.LabelControl lbPlzOrt;
        private DevExpress.XtraEditors.TextEdit dfPlz;
        private DevExpress.XtraEditors.TextEdit dfOrt;
        private DevExpress.XtraEditors.LabelControl lbVersNr;
        private DevExpress.XtraEditors.TextEdit dfVersNr;
        private DevExpress.XtraEditors.LabelControl lbStatus;
        private DevExpress.XtraEditors.TextEdit dfStatus;
        private DevExpress.XtraEditors.LabelControl lbIkKasse;
        private DevExpress.XtraEditors.TextEdit dfIkKasse;
        private DevExpress.XtraEditors.LabelControl lbKasse;
        private DevExpress.XtraEditors.LabelControl lbArztNr;
        private DevExpress.XtraEditors.TextEdit dfArztNr;
        private DevExpress.XtraEditors.LabelControl lbBsnr;
        private DevExpress.XtraEditors.TextEdit dfBsnr;
        private DevExpress.XtraEditors.LabelControl lbDatum;
        private DevExpress.XtraEditors.DateEdit dfDatum;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
