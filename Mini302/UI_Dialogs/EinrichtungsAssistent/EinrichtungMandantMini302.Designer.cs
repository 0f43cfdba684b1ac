namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    partial class EinrichtungMandantMini302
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinrichtungMandantMini302));
            this.bsMandant = new System.Windows.Forms.BindingSource();
            this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfUstId = new DevExpress.XtraEditors.TextEdit();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.dfName = new DevExpress.XtraEditors.TextEdit();
            this.dfIk = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.abrechnungsCodeDropDown1 = new Pin.Mini302.UI_SelectFields.AbrechnungsCodeDropDown();
            this.bundeslandDropDown1 = new Pin.Mini302.UI_SelectFields.BundeslandDropDown();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tarifBereichDropDown1 = new Pin.Mini302.UI_SelectFields.TarifBereichDropDown();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bsMandant
            // 
            this.bsMandant.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Mandant);
            // 
            // dfAnschrift
            // 
            this.dfAnschrift.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Anschrift", true));
            this.dfAnschrift.Location = new System.Drawing.Point(108, 111);
            this.dfAnschrift.Name = "dfAnschrift";
            this.dfAnschrift.Size = new System.Drawing.Size(297, 46);
            this.dfAnschrift.TabIndex = 2;
            this.dfAnschrift.UseOptimizedRendering = true;
            // 
            // dfOrt
            // 
            this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Ort", true));
            this.dfOrt.Location = new System.Drawing.Point(169, 189);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(236, 20);
            this.dfOrt.TabIndex = 5;
            // 
            // dfPlz
            // 
            this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Plz", true));
            this.dfPlz.Location = new System.Drawing.Point(108, 189);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(55, 20);
            this.dfPlz.TabIndex = 4;
            // 
            // dfUstId
            // 
            this.dfUstId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "UstId", true));
            this.dfUstId.Location = new System.Drawing.Point(108, 230);
            this.dfUstId.Name = "dfUstId";
            this.dfUstId.Size = new System.Drawing.Size(297, 20);
            this.dfUstId.TabIndex = 6;
            // 
            // dfStrasse
            // 
            this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Strasse", true));
            this.dfStrasse.Location = new System.Drawing.Point(108, 163);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(297, 20);
            this.dfStrasse.TabIndex = 3;
            // 
            // dfName
            // 
            this.dfName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Name", true));
            this.dfName.Location = new System.Drawing.Point(108, 84);
            this.dfName.Name = "dfName";
            this.dfName.Size = new System.Drawing.Size(297, 20);
            this.dfName.TabIndex = 1;
            // 
            // dfIk
            // 
            this.dfIk.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "EigeneIk", true));
            this.dfIk.Location = new System.Drawing.Point(108, 51);
            this.dfIk.Name = "dfIk";
            this.dfIk.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dfIk.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dfIk.Properties.MaxLength = 10;
            this.dfIk.Size = new System.Drawing.Size(100, 20);
            this.dfIk.TabIndex = 0;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(18, 271);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(55, 13);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Bundesland";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 309);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(86, 13);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Abrechnungscode";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 233);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(32, 13);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = "USt.ID";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 192);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Plz | Ort";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 166);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Strasse";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 114);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Anschrift";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(18, 54);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 13);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "IK Nummer";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 87);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 13);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "Name";
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(356, 450);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 10;
            this.pbOk.Text = "Ok";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(18, 399);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(419, 32);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "Sie können die hier eingegebenen Daten nach der Ersteinrichtung jederzeit in den Programmeinstellungen ändern.";
            // 
            // abrechnungsCodeDropDown1
            // 
            this.abrechnungsCodeDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "AbrechnungsCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.abrechnungsCodeDropDown1.KennzeichenKuerzelInt = 0;
            this.abrechnungsCodeDropDown1.KennzeichenKuerzelString = "";
            this.abrechnungsCodeDropDown1.Location = new System.Drawing.Point(108, 306);
            this.abrechnungsCodeDropDown1.Name = "abrechnungsCodeDropDown1";
            this.abrechnungsCodeDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.abrechnungsCodeDropDown1.Properties.Items.AddRange(new object[] {
            "12 - Augenoptiker",
            "13 - Augenarzt",
            "14 - Hörgeräteakustiker",
            "15 - Orthopädiemechaniker/Bandagist/Sanitätshaus",
            "16 - Orthopädieschuhmacher",
            "17 - Orthopäde",
            "19 - sonstiger Hilfsmittellieferant"});
            this.abrechnungsCodeDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.abrechnungsCodeDropDown1.ShowNoKeys = false;
            this.abrechnungsCodeDropDown1.Size = new System.Drawing.Size(217, 20);
            this.abrechnungsCodeDropDown1.TabIndex = 8;
            // 
            // bundeslandDropDown1
            // 
            this.bundeslandDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelInt", this.bsMandant, "BundesLand", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.bundeslandDropDown1.KennzeichenKuerzelInt = 0;
            this.bundeslandDropDown1.KennzeichenKuerzelString = "";
            this.bundeslandDropDown1.Location = new System.Drawing.Point(108, 268);
            this.bundeslandDropDown1.Name = "bundeslandDropDown1";
            this.bundeslandDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bundeslandDropDown1.Properties.Items.AddRange(new object[] {
            "01 - Schleswig-Holstein",
            "02 - Hamburg",
            "03 - Niedersachsen",
            "04 - Bremen",
            "05 - Nordrhein-Westfalen",
            "06 - Hessen",
            "07 - Rheinland-Pfalz",
            "08 - Baden-Württemberg",
            "09 - Bayern",
            "10 - Saarland",
            "11 - Berlin",
            "12 - Brandenburg",
            "13 - Mecklenburg-Vorpommern",
            "14 - Sachsen",
            "15 - Sachsen-Anhalt",
            "16 - Thüringen",
            "99 - Alle Bundesländer"});
            this.bundeslandDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bundeslandDropDown1.ShowNoKeys = false;
            this.bundeslandDropDown1.Size = new System.Drawing.Size(217, 20);
            this.bundeslandDropDown1.TabIndex = 7;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "SonderTarif", true));
            this.textEdit1.Location = new System.Drawing.Point(108, 358);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.MaxLength = 3;
            this.textEdit1.Size = new System.Drawing.Size(55, 20);
            this.textEdit1.TabIndex = 26;
            // 
            // tarifBereichDropDown1
            // 
            this.tarifBereichDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "TarifBereich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tarifBereichDropDown1.KennzeichenKuerzelInt = 0;
            this.tarifBereichDropDown1.KennzeichenKuerzelString = "";
            this.tarifBereichDropDown1.Location = new System.Drawing.Point(108, 332);
            this.tarifBereichDropDown1.Name = "tarifBereichDropDown1";
            this.tarifBereichDropDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tarifBereichDropDown1.Properties.Items.AddRange(new object[] {
            "00 - Bundeseinheitlicher Tarif",
            "01 - Schleswig-Holstein",
            "02 - Hamburg",
            "03 - Niedersachsen",
            "04 - Bremen",
            "05 - Nordrhein-Westfalen",
            "06 - Hessen",
            "07 - Rheinland-Pfalz",
            "08 - Baden-Württemberg",
            "09 - Bayern",
            "10 - Saarland",
            "11 - Berlin",
            "12 - Brandenburg",
            "13 - Mecklenburg-Vorpommern",
            "14 - Sachsen",
            "15 - Sachsen-Anhalt",
            "16 - Thüringen",
            "17 - Stuttgart und Karlsruhe",
            "18 - Freiburg und Tübingen",
            "19 - Berlin West",
            "20 - Nordrhein",
            "21 - Westfalen-Lippe",
            "22 - Lippe",
            "23 - Berlin (gesamt)",
            "24 - Bundeseinheitlicher Tarif (West)",
            "25 - Bundeseinheitlicher Tarif (Ost)",
            "90 - sonstiger länderübergreifender Tarif",
            "98 - Vertrag auf Kassenebene",
            "99 - Vertrag auf Kassenebene"});
            this.tarifBereichDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tarifBereichDropDown1.ShowNoKeys = false;
            this.tarifBereichDropDown1.Size = new System.Drawing.Size(217, 20);
            this.tarifBereichDropDown1.TabIndex = 25;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 361);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(55, 13);
            this.labelControl8.TabIndex = 23;
            this.labelControl8.Text = "Sondertarif";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(18, 335);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(57, 13);
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "Tarifbereich";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(169, 361);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(81, 13);
            this.labelControl12.TabIndex = 23;
            this.labelControl12.Text = "(Vorgabe: \"000\")";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(331, 335);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(75, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "(Vorgabe: \"00\")";
            // 
            // EinrichtungMandantMini302
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 490);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.tarifBereichDropDown1);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.abrechnungsCodeDropDown1);
            this.Controls.Add(this.bundeslandDropDown1);
            this.Controls.Add(this.dfAnschrift);
            this.Controls.Add(this.dfOrt);
            this.Controls.Add(this.dfPlz);
            this.Controls.Add(this.dfUstId);
            this.Controls.Add(this.dfStrasse);
            this.Controls.Add(this.dfName);
            this.Controls.Add(this.dfIk);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EinrichtungMandantMini302";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EinrichtungMandant";
            ((System.ComponentModel.ISupportInitialize)(this.bsMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bsMandant;
        private Pin.Mini302.UI_SelectFields.AbrechnungsCodeDropDown abrechnungsCodeDropDown1;
        private Pin.Mini302.UI_SelectFields.BundeslandDropDown bundeslandDropDown1;
        private DevExpress.XtraEditors.MemoEdit dfAnschrift;
        private DevExpress.XtraEditors.TextEdit dfOrt;
        private DevExpress.XtraEditors.TextEdit dfPlz;
        private DevExpress.XtraEditors.TextEdit dfUstId;
        private DevExpress.XtraEditors.TextEdit dfStrasse;
        private DevExpress.XtraEditors.TextEdit dfName;
        private DevExpress.XtraEditors.TextEdit dfIk;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private Pin.Mini302.UI_SelectFields.TarifBereichDropDown tarifBereichDropDown1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
    }
}
