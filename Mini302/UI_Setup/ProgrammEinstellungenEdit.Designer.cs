using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Tools;

namespace Pin.Mini302.UI_Setup
{
	public partial class ProgrammEinstellungenEdit : PinPanelChildV2
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgrammEinstellungenEdit));
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabUser = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
			this.bsMandant = new System.Windows.Forms.BindingSource(this.components);
			this.tarifBereichDropDown1 = new Pin.Mini302.UI_SelectFields.TarifBereichDropDown();
			this.abrechnungsCodeDropDown1 = new Pin.Mini302.UI_SelectFields.AbrechnungsCodeDropDown();
			this.bundeslandDropDown1 = new Pin.Mini302.UI_SelectFields.BundeslandDropDown();
			this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
			this.dfOrt = new DevExpress.XtraEditors.TextEdit();
			this.dfPlz = new DevExpress.XtraEditors.TextEdit();
			this.dfUstId = new DevExpress.XtraEditors.TextEdit();
			this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
			this.dfName = new DevExpress.XtraEditors.TextEdit();
			this.dfIk = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tabDruck = new DevExpress.XtraTab.XtraTabPage();
			this.cbDruckeRezInfo = new DevExpress.XtraEditors.CheckEdit();
			this.cbRechnungVerzugDrucken = new DevExpress.XtraEditors.CheckEdit();
			this.dfKkBetreff = new DevExpress.XtraEditors.TextEdit();
			this.dfAnzKopieKk = new DevExpress.XtraEditors.SpinEdit();
			this.dfAnzKopiePr = new DevExpress.XtraEditors.SpinEdit();
			this.dfAnzKopieMe = new DevExpress.XtraEditors.SpinEdit();
			this.dfAnzKopieZz = new DevExpress.XtraEditors.SpinEdit();
			this.dfAnzKopieKv = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
			this.cmbKkFormular = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbFormPr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbFormMe = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbFormZz = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
			this.cmbFormKv = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
			this.cmbPrinters = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbTaxierungKeineAbrechWarnung = new DevExpress.XtraEditors.CheckEdit();
			this.cbRezTaxDrucken = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
			this.tabLizenz = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.pbDownloadDakota = new DevExpress.XtraEditors.SimpleButton();
			this.pbDownloadMini = new DevExpress.XtraEditors.SimpleButton();
			this.cmbKtFreq = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbMiniFreq = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.pbUpdateKt = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
			this.pbCheckMini = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.pbNeuenWvBestellen = new DevExpress.XtraEditors.SimpleButton();
			this.pbWvPruefen = new DevExpress.XtraEditors.SimpleButton();
			this.pbEnterKey = new DevExpress.XtraEditors.SimpleButton();
			this.dfProdLevel = new DevExpress.XtraEditors.LabelControl();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.dfProdSerial = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.dfProductCode = new DevExpress.XtraEditors.LabelControl();
			this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
			this.dfWvZuletztGeprueft = new DevExpress.XtraEditors.LabelControl();
			this.dfWvGueltigBis = new DevExpress.XtraEditors.LabelControl();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.tabSettings = new DevExpress.XtraTab.XtraTabPage();
			this.cmbMwst = new DevExpress.XtraEditors.LookUpEdit();
			this.bsMwst = new System.Windows.Forms.BindingSource(this.components);
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
			this.cbEkvForceDoc = new DevExpress.XtraEditors.CheckEdit();
			this.cbEkvPdf = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.dfCherryPfad = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.cbNoMaskedDateEdit = new DevExpress.XtraEditors.CheckEdit();
			this.cbKundenAdresseErsetzen = new DevExpress.XtraEditors.CheckEdit();
			this.cbNurGenehmigteAbrechnen = new DevExpress.XtraEditors.CheckEdit();
			this.cbRezAenderung = new DevExpress.XtraEditors.CheckEdit();
			this.tabDakota = new DevExpress.XtraTab.XtraTabPage();
			this.lbDakotaVersion = new DevExpress.XtraEditors.LabelControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.gcZert = new DevExpress.XtraGrid.GridControl();
			this.bsZert = new System.Windows.Forms.BindingSource(this.components);
			this.gvZert = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colIkNummer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAnzeigeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGueltigAb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGueltigBis = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.pbDakUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.lbLetztesUpdate = new DevExpress.XtraEditors.LabelControl();
			this.pbDakSichern = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.lbLetzteSicherung = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.cbCheckDakota = new DevExpress.XtraEditors.CheckEdit();
			this.tabErweitert = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
			this.dfMaxScanSizeMb = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
			this.cbKundeImmerSpeichern = new DevExpress.XtraEditors.CheckEdit();
			this.cbKeineRezeptWarnung = new DevExpress.XtraEditors.CheckEdit();
			this.cbKeineRezeptNummer = new DevExpress.XtraEditors.CheckEdit();
			this.cbRechNrManuell = new DevExpress.XtraEditors.CheckEdit();
			this.cbZZImmerManuell = new DevExpress.XtraEditors.CheckEdit();
			this.cbConvertArtikelMwst = new DevExpress.XtraEditors.CheckEdit();
			this.cbEkvSingle = new DevExpress.XtraEditors.CheckEdit();
			this.cbCheckStatus = new DevExpress.XtraEditors.CheckEdit();
			this.cbVdekZweithaar = new DevExpress.XtraEditors.CheckEdit();
			this.cbMehr = new DevExpress.XtraEditors.CheckEdit();
			this.cbEigenZuh = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
			this.tabPrivRech = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.rgZzBerechnen = new DevExpress.XtraEditors.RadioGroup();
			this.tabSperren = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
			this.cbLockMandant = new DevExpress.XtraEditors.CheckEdit();
			this.cbLockVersicherung = new DevExpress.XtraEditors.CheckEdit();
			this.cbLockAuftrag = new DevExpress.XtraEditors.CheckEdit();
			this.cbLockRezept = new DevExpress.XtraEditors.CheckEdit();
			this.cbLockKunde = new DevExpress.XtraEditors.CheckEdit();
			this.cbLockArtikel = new DevExpress.XtraEditors.CheckEdit();
			this.tabSicherung = new DevExpress.XtraTab.XtraTabPage();
			this.dfAnzBackupFiles = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
			this.lbZiel = new DevExpress.XtraEditors.LabelControl();
			this.dfBackupFile = new DevExpress.XtraEditors.ButtonEdit();
			this.cbAutoSaveDakota = new DevExpress.XtraEditors.CheckEdit();
			this.cbAutoSaveDb = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
			this.tabPlus = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
			this.cbPlusImmerAdmin = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
			this.dfHimiPfad = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabUser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMandant)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).BeginInit();
			this.tabDruck.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDruckeRezInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRechnungVerzugDrucken.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfKkBetreff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieKk.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopiePr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieMe.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieZz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieKv.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbKkFormular.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormPr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormMe.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormZz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormKv.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
			this.groupControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrinters.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTaxierungKeineAbrechWarnung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRezTaxDrucken.Properties)).BeginInit();
			this.tabLizenz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbKtFreq.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMiniFreq.Properties)).BeginInit();
			this.tabSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbMwst.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMwst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbEkvForceDoc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEkvPdf.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfCherryPfad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbNoMaskedDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKundenAdresseErsetzen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbNurGenehmigteAbrechnen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRezAenderung.Properties)).BeginInit();
			this.tabDakota.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcZert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsZert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvZert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbCheckDakota.Properties)).BeginInit();
			this.tabErweitert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfMaxScanSizeMb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKundeImmerSpeichern.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeineRezeptWarnung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeineRezeptNummer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRechNrManuell.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbZZImmerManuell.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConvertArtikelMwst.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEkvSingle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCheckStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbVdekZweithaar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMehr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEigenZuh.Properties)).BeginInit();
			this.tabPrivRech.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgZzBerechnen.Properties)).BeginInit();
			this.tabSperren.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbLockMandant.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockVersicherung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockAuftrag.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockRezept.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockKunde.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockArtikel.Properties)).BeginInit();
			this.tabSicherung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzBackupFiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfBackupFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveDakota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveDb.Properties)).BeginInit();
			this.tabPlus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPlusImmerAdmin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dfHimiPfad.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// _lbTitel
			// 
			this._lbTitel.Size = new System.Drawing.Size(0, 13);
			this._lbTitel.TabIndex = 3;
			// 
			// _panel
			// 
			this._panel.Controls.Add(this.tabControl);
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Size = new System.Drawing.Size(530, 613);
			this._panel.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(2, 2);
			this.tabControl.MultiLine = DevExpress.Utils.DefaultBoolean.True;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabUser;
			this.tabControl.Size = new System.Drawing.Size(526, 609);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabUser,
            this.tabDruck,
            this.tabLizenz,
            this.tabSettings,
            this.tabDakota,
            this.tabErweitert,
            this.tabPrivRech,
            this.tabSperren,
            this.tabSicherung,
            this.tabPlus});
			// 
			// tabUser
			// 
			this.tabUser.Controls.Add(this.labelControl17);
			this.tabUser.Controls.Add(this.textEdit1);
			this.tabUser.Controls.Add(this.tarifBereichDropDown1);
			this.tabUser.Controls.Add(this.abrechnungsCodeDropDown1);
			this.tabUser.Controls.Add(this.bundeslandDropDown1);
			this.tabUser.Controls.Add(this.dfAnschrift);
			this.tabUser.Controls.Add(this.dfOrt);
			this.tabUser.Controls.Add(this.dfPlz);
			this.tabUser.Controls.Add(this.dfUstId);
			this.tabUser.Controls.Add(this.dfStrasse);
			this.tabUser.Controls.Add(this.dfName);
			this.tabUser.Controls.Add(this.dfIk);
			this.tabUser.Controls.Add(this.labelControl9);
			this.tabUser.Controls.Add(this.labelControl8);
			this.tabUser.Controls.Add(this.labelControl7);
			this.tabUser.Controls.Add(this.labelControl6);
			this.tabUser.Controls.Add(this.labelControl5);
			this.tabUser.Controls.Add(this.labelControl4);
			this.tabUser.Controls.Add(this.labelControl3);
			this.tabUser.Controls.Add(this.labelControl2);
			this.tabUser.Controls.Add(this.labelControl10);
			this.tabUser.Controls.Add(this.labelControl1);
			this.tabUser.Name = "tabUser";
			this.tabUser.Size = new System.Drawing.Size(520, 559);
			this.tabUser.Text = "Benutzer";
			// 
			// labelControl17
			// 
			this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl17.Appearance.Options.UseFont = true;
			this.labelControl17.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl17.Location = new System.Drawing.Point(0, 0);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl17.Size = new System.Drawing.Size(77, 24);
			this.labelControl17.TabIndex = 11;
			this.labelControl17.Text = "Ihre Daten";
			// 
			// textEdit1
			// 
			this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "SonderTarif", true));
			this.textEdit1.Location = new System.Drawing.Point(100, 355);
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Properties.MaxLength = 3;
			this.textEdit1.Size = new System.Drawing.Size(55, 20);
			this.textEdit1.TabIndex = 10;
			// 
			// bsMandant
			// 
			this.bsMandant.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Mandant);
			// 
			// tarifBereichDropDown1
			// 
			this.tarifBereichDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "TarifBereich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tarifBereichDropDown1.KennzeichenKuerzelInt = 0;
			this.tarifBereichDropDown1.KennzeichenKuerzelString = "";
			this.tarifBereichDropDown1.Location = new System.Drawing.Point(100, 329);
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
			this.tarifBereichDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.tarifBereichDropDown1.ShowNoKeys = false;
			this.tarifBereichDropDown1.Size = new System.Drawing.Size(217, 20);
			this.tarifBereichDropDown1.TabIndex = 9;
			// 
			// abrechnungsCodeDropDown1
			// 
			this.abrechnungsCodeDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelString", this.bsMandant, "AbrechnungsCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.abrechnungsCodeDropDown1.KennzeichenKuerzelInt = 0;
			this.abrechnungsCodeDropDown1.KennzeichenKuerzelString = "";
			this.abrechnungsCodeDropDown1.Location = new System.Drawing.Point(100, 303);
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
			this.abrechnungsCodeDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.abrechnungsCodeDropDown1.ShowNoKeys = false;
			this.abrechnungsCodeDropDown1.Size = new System.Drawing.Size(217, 20);
			this.abrechnungsCodeDropDown1.TabIndex = 8;
			// 
			// bundeslandDropDown1
			// 
			this.bundeslandDropDown1.DataBindings.Add(new System.Windows.Forms.Binding("KennzeichenKuerzelInt", this.bsMandant, "BundesLand", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.bundeslandDropDown1.KennzeichenKuerzelInt = 0;
			this.bundeslandDropDown1.KennzeichenKuerzelString = "";
			this.bundeslandDropDown1.Location = new System.Drawing.Point(100, 265);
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
			this.bundeslandDropDown1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bundeslandDropDown1.ShowNoKeys = false;
			this.bundeslandDropDown1.Size = new System.Drawing.Size(217, 20);
			this.bundeslandDropDown1.TabIndex = 7;
			// 
			// dfAnschrift
			// 
			this.dfAnschrift.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Anschrift", true));
			this.dfAnschrift.Location = new System.Drawing.Point(100, 108);
			this.dfAnschrift.Name = "dfAnschrift";
			this.dfAnschrift.Size = new System.Drawing.Size(297, 46);
			this.dfAnschrift.TabIndex = 2;
			// 
			// dfOrt
			// 
			this.dfOrt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Ort", true));
			this.dfOrt.Location = new System.Drawing.Point(161, 186);
			this.dfOrt.Name = "dfOrt";
			this.dfOrt.Size = new System.Drawing.Size(236, 20);
			this.dfOrt.TabIndex = 5;
			// 
			// dfPlz
			// 
			this.dfPlz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Plz", true));
			this.dfPlz.Location = new System.Drawing.Point(100, 186);
			this.dfPlz.Name = "dfPlz";
			this.dfPlz.Size = new System.Drawing.Size(55, 20);
			this.dfPlz.TabIndex = 4;
			// 
			// dfUstId
			// 
			this.dfUstId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "UstId", true));
			this.dfUstId.Location = new System.Drawing.Point(100, 227);
			this.dfUstId.Name = "dfUstId";
			this.dfUstId.Size = new System.Drawing.Size(297, 20);
			this.dfUstId.TabIndex = 6;
			// 
			// dfStrasse
			// 
			this.dfStrasse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Strasse", true));
			this.dfStrasse.Location = new System.Drawing.Point(100, 160);
			this.dfStrasse.Name = "dfStrasse";
			this.dfStrasse.Size = new System.Drawing.Size(297, 20);
			this.dfStrasse.TabIndex = 3;
			// 
			// dfName
			// 
			this.dfName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "Name", true));
			this.dfName.Location = new System.Drawing.Point(100, 81);
			this.dfName.Name = "dfName";
			this.dfName.Size = new System.Drawing.Size(297, 20);
			this.dfName.TabIndex = 1;
			// 
			// dfIk
			// 
			this.dfIk.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMandant, "EigeneIk", true));
			this.dfIk.Location = new System.Drawing.Point(100, 48);
			this.dfIk.Name = "dfIk";
			this.dfIk.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.dfIk.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.dfIk.Properties.MaxLength = 10;
			this.dfIk.Size = new System.Drawing.Size(100, 20);
			this.dfIk.TabIndex = 0;
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(10, 268);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(55, 13);
			this.labelControl9.TabIndex = 0;
			this.labelControl9.Text = "Bundesland";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(12, 358);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(55, 13);
			this.labelControl8.TabIndex = 0;
			this.labelControl8.Text = "Sondertarif";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(10, 332);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(57, 13);
			this.labelControl7.TabIndex = 0;
			this.labelControl7.Text = "Tarifbereich";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(10, 306);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(86, 13);
			this.labelControl6.TabIndex = 0;
			this.labelControl6.Text = "Abrechnungscode";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(10, 230);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(32, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "USt.ID";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(10, 189);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(39, 13);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "Plz | Ort";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(10, 163);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(36, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Strasse";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(10, 111);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(43, 13);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Anschrift";
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(10, 51);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(52, 13);
			this.labelControl10.TabIndex = 0;
			this.labelControl10.Text = "IK Nummer";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(10, 84);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(27, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Name";
			// 
			// tabDruck
			// 
			this.tabDruck.Controls.Add(this.cbDruckeRezInfo);
			this.tabDruck.Controls.Add(this.cbRechnungVerzugDrucken);
			this.tabDruck.Controls.Add(this.dfKkBetreff);
			this.tabDruck.Controls.Add(this.dfAnzKopieKk);
			this.tabDruck.Controls.Add(this.dfAnzKopiePr);
			this.tabDruck.Controls.Add(this.dfAnzKopieMe);
			this.tabDruck.Controls.Add(this.dfAnzKopieZz);
			this.tabDruck.Controls.Add(this.dfAnzKopieKv);
			this.tabDruck.Controls.Add(this.labelControl35);
			this.tabDruck.Controls.Add(this.cmbKkFormular);
			this.tabDruck.Controls.Add(this.cmbFormPr);
			this.tabDruck.Controls.Add(this.cmbFormMe);
			this.tabDruck.Controls.Add(this.cmbFormZz);
			this.tabDruck.Controls.Add(this.labelControl38);
			this.tabDruck.Controls.Add(this.labelControl37);
			this.tabDruck.Controls.Add(this.labelControl36);
			this.tabDruck.Controls.Add(this.cmbFormKv);
			this.tabDruck.Controls.Add(this.labelControl44);
			this.tabDruck.Controls.Add(this.labelControl16);
			this.tabDruck.Controls.Add(this.labelControl15);
			this.tabDruck.Controls.Add(this.labelControl14);
			this.tabDruck.Controls.Add(this.labelControl13);
			this.tabDruck.Controls.Add(this.groupControl8);
			this.tabDruck.Name = "tabDruck";
			this.tabDruck.Size = new System.Drawing.Size(444, 249);
			this.tabDruck.Text = "Drucken";
			// 
			// cbDruckeRezInfo
			// 
			this.cbDruckeRezInfo.Location = new System.Drawing.Point(162, 305);
			this.cbDruckeRezInfo.Name = "cbDruckeRezInfo";
			this.cbDruckeRezInfo.Properties.Caption = "Rezeptinfo auf Begleitschein drucken";
			this.cbDruckeRezInfo.Size = new System.Drawing.Size(320, 19);
			this.cbDruckeRezInfo.TabIndex = 13;
			// 
			// cbRechnungVerzugDrucken
			// 
			this.cbRechnungVerzugDrucken.Location = new System.Drawing.Point(162, 280);
			this.cbRechnungVerzugDrucken.Name = "cbRechnungVerzugDrucken";
			this.cbRechnungVerzugDrucken.Properties.Caption = "Verzugshinweis auf Kassenrechnungen drucken";
			this.cbRechnungVerzugDrucken.Size = new System.Drawing.Size(320, 19);
			this.cbRechnungVerzugDrucken.TabIndex = 12;
			// 
			// dfKkBetreff
			// 
			this.dfKkBetreff.Location = new System.Drawing.Point(162, 253);
			this.dfKkBetreff.Name = "dfKkBetreff";
			this.dfKkBetreff.Size = new System.Drawing.Size(134, 20);
			this.dfKkBetreff.TabIndex = 10;
			// 
			// dfAnzKopieKk
			// 
			this.dfAnzKopieKk.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dfAnzKopieKk.Location = new System.Drawing.Point(459, 193);
			this.dfAnzKopieKk.Name = "dfAnzKopieKk";
			this.dfAnzKopieKk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzKopieKk.Properties.Mask.EditMask = "f0";
			this.dfAnzKopieKk.Size = new System.Drawing.Size(45, 20);
			this.dfAnzKopieKk.TabIndex = 9;
			// 
			// dfAnzKopiePr
			// 
			this.dfAnzKopiePr.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dfAnzKopiePr.Location = new System.Drawing.Point(459, 157);
			this.dfAnzKopiePr.Name = "dfAnzKopiePr";
			this.dfAnzKopiePr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzKopiePr.Properties.Mask.EditMask = "f0";
			this.dfAnzKopiePr.Size = new System.Drawing.Size(45, 20);
			this.dfAnzKopiePr.TabIndex = 7;
			// 
			// dfAnzKopieMe
			// 
			this.dfAnzKopieMe.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dfAnzKopieMe.Location = new System.Drawing.Point(459, 122);
			this.dfAnzKopieMe.Name = "dfAnzKopieMe";
			this.dfAnzKopieMe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzKopieMe.Properties.Mask.EditMask = "f0";
			this.dfAnzKopieMe.Size = new System.Drawing.Size(45, 20);
			this.dfAnzKopieMe.TabIndex = 5;
			// 
			// dfAnzKopieZz
			// 
			this.dfAnzKopieZz.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dfAnzKopieZz.Location = new System.Drawing.Point(459, 87);
			this.dfAnzKopieZz.Name = "dfAnzKopieZz";
			this.dfAnzKopieZz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzKopieZz.Properties.Mask.EditMask = "f0";
			this.dfAnzKopieZz.Size = new System.Drawing.Size(45, 20);
			this.dfAnzKopieZz.TabIndex = 3;
			// 
			// dfAnzKopieKv
			// 
			this.dfAnzKopieKv.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dfAnzKopieKv.Location = new System.Drawing.Point(459, 52);
			this.dfAnzKopieKv.Name = "dfAnzKopieKv";
			this.dfAnzKopieKv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzKopieKv.Properties.Mask.EditMask = "f0";
			this.dfAnzKopieKv.Size = new System.Drawing.Size(45, 20);
			this.dfAnzKopieKv.TabIndex = 1;
			// 
			// labelControl35
			// 
			this.labelControl35.Location = new System.Drawing.Point(447, 25);
			this.labelControl35.Name = "labelControl35";
			this.labelControl35.Size = new System.Drawing.Size(57, 13);
			this.labelControl35.TabIndex = 8;
			this.labelControl35.Text = "Anz. Kopien";
			// 
			// cmbKkFormular
			// 
			this.cmbKkFormular.EditValue = "";
			this.cmbKkFormular.Location = new System.Drawing.Point(126, 193);
			this.cmbKkFormular.Name = "cmbKkFormular";
			this.cmbKkFormular.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbKkFormular.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbKkFormular.Size = new System.Drawing.Size(303, 20);
			this.cmbKkFormular.TabIndex = 8;
			// 
			// cmbFormPr
			// 
			this.cmbFormPr.Location = new System.Drawing.Point(126, 157);
			this.cmbFormPr.Name = "cmbFormPr";
			this.cmbFormPr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbFormPr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbFormPr.Size = new System.Drawing.Size(303, 20);
			this.cmbFormPr.TabIndex = 6;
			// 
			// cmbFormMe
			// 
			this.cmbFormMe.Location = new System.Drawing.Point(126, 122);
			this.cmbFormMe.Name = "cmbFormMe";
			this.cmbFormMe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbFormMe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbFormMe.Size = new System.Drawing.Size(303, 20);
			this.cmbFormMe.TabIndex = 4;
			// 
			// cmbFormZz
			// 
			this.cmbFormZz.Location = new System.Drawing.Point(126, 87);
			this.cmbFormZz.Name = "cmbFormZz";
			this.cmbFormZz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbFormZz.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbFormZz.Size = new System.Drawing.Size(303, 20);
			this.cmbFormZz.TabIndex = 2;
			// 
			// labelControl38
			// 
			this.labelControl38.Location = new System.Drawing.Point(302, 256);
			this.labelControl38.Name = "labelControl38";
			this.labelControl38.Size = new System.Drawing.Size(180, 13);
			this.labelControl38.TabIndex = 11;
			this.labelControl38.Text = "(z.B. \"Rechnung\" oder \"Abrechnung\")";
			// 
			// labelControl37
			// 
			this.labelControl37.Location = new System.Drawing.Point(13, 256);
			this.labelControl37.Name = "labelControl37";
			this.labelControl37.Size = new System.Drawing.Size(133, 13);
			this.labelControl37.TabIndex = 6;
			this.labelControl37.Text = "Betreff für Kassenrechnung";
			// 
			// labelControl36
			// 
			this.labelControl36.Location = new System.Drawing.Point(13, 196);
			this.labelControl36.Name = "labelControl36";
			this.labelControl36.Size = new System.Drawing.Size(79, 13);
			this.labelControl36.TabIndex = 6;
			this.labelControl36.Text = "Kassenrechnung";
			// 
			// cmbFormKv
			// 
			this.cmbFormKv.Location = new System.Drawing.Point(126, 52);
			this.cmbFormKv.Name = "cmbFormKv";
			this.cmbFormKv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbFormKv.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbFormKv.Size = new System.Drawing.Size(303, 20);
			this.cmbFormKv.TabIndex = 0;
			// 
			// labelControl44
			// 
			this.labelControl44.Location = new System.Drawing.Point(13, 125);
			this.labelControl44.Name = "labelControl44";
			this.labelControl44.Size = new System.Drawing.Size(101, 13);
			this.labelControl44.TabIndex = 3;
			this.labelControl44.Text = "Mehrkostenerklärung";
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(13, 160);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(73, 13);
			this.labelControl16.TabIndex = 6;
			this.labelControl16.Text = "Privatrechnung";
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(13, 90);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(94, 13);
			this.labelControl15.TabIndex = 3;
			this.labelControl15.Text = "Zuzahlungsquittung";
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(13, 55);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(91, 13);
			this.labelControl14.TabIndex = 0;
			this.labelControl14.Text = "Kostenvoranschlag";
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl13.Appearance.Options.UseFont = true;
			this.labelControl13.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl13.Location = new System.Drawing.Point(0, 0);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl13.Size = new System.Drawing.Size(169, 24);
			this.labelControl13.TabIndex = 5;
			this.labelControl13.Text = "Standardformulare für ...";
			// 
			// groupControl8
			// 
			this.groupControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl8.Controls.Add(this.cmbPrinters);
			this.groupControl8.Controls.Add(this.cbTaxierungKeineAbrechWarnung);
			this.groupControl8.Controls.Add(this.cbRezTaxDrucken);
			this.groupControl8.Controls.Add(this.labelControl47);
			this.groupControl8.Location = new System.Drawing.Point(13, 330);
			this.groupControl8.Name = "groupControl8";
			this.groupControl8.Size = new System.Drawing.Size(1023, 128);
			this.groupControl8.TabIndex = 9;
			this.groupControl8.Text = "Rezepttaxierung";
			// 
			// cmbPrinters
			// 
			this.cmbPrinters.Location = new System.Drawing.Point(165, 56);
			this.cmbPrinters.Name = "cmbPrinters";
			this.cmbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Wert löschen, Standarddrucker verwenden", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.cmbPrinters.Properties.Sorted = true;
			this.cmbPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbPrinters.Size = new System.Drawing.Size(251, 20);
			this.cmbPrinters.TabIndex = 14;
			// 
			// cbTaxierungKeineAbrechWarnung
			// 
			this.cbTaxierungKeineAbrechWarnung.Location = new System.Drawing.Point(14, 93);
			this.cbTaxierungKeineAbrechWarnung.Name = "cbTaxierungKeineAbrechWarnung";
			this.cbTaxierungKeineAbrechWarnung.Properties.Caption = "Keine Warnung anzeigen, wenn Rezept bei Taxierung noch nicht abgerechnet ist";
			this.cbTaxierungKeineAbrechWarnung.Size = new System.Drawing.Size(455, 19);
			this.cbTaxierungKeineAbrechWarnung.TabIndex = 13;
			this.cbTaxierungKeineAbrechWarnung.ToolTip = "Setzen SIe diesen Haken, um den Warnhinweis \r\n\"Rezept ist noch nicht abgerechnet, t" +
    "rotzdem taxieren?\" \r\nzu püberspringen und das Rezept immer zu taxieren.";
			// 
			// cbRezTaxDrucken
			// 
			this.cbRezTaxDrucken.Location = new System.Drawing.Point(14, 23);
			this.cbRezTaxDrucken.Name = "cbRezTaxDrucken";
			this.cbRezTaxDrucken.Properties.Caption = "Rezept taxieren / bedrucken";
			this.cbRezTaxDrucken.Size = new System.Drawing.Size(320, 19);
			this.cbRezTaxDrucken.TabIndex = 13;
			// 
			// labelControl47
			// 
			this.labelControl47.Location = new System.Drawing.Point(14, 59);
			this.labelControl47.Name = "labelControl47";
			this.labelControl47.Size = new System.Drawing.Size(145, 13);
			this.labelControl47.TabIndex = 6;
			this.labelControl47.Text = "Rezeptdrucker (für diesen PC)";
			// 
			// tabLizenz
			// 
			this.tabLizenz.Controls.Add(this.groupControl4);
			this.tabLizenz.Controls.Add(this.pbNeuenWvBestellen);
			this.tabLizenz.Controls.Add(this.pbWvPruefen);
			this.tabLizenz.Controls.Add(this.pbEnterKey);
			this.tabLizenz.Controls.Add(this.dfProdLevel);
			this.tabLizenz.Controls.Add(this.labelControl21);
			this.tabLizenz.Controls.Add(this.dfProdSerial);
			this.tabLizenz.Controls.Add(this.labelControl20);
			this.tabLizenz.Controls.Add(this.dfProductCode);
			this.tabLizenz.Controls.Add(this.labelControl23);
			this.tabLizenz.Controls.Add(this.dfWvZuletztGeprueft);
			this.tabLizenz.Controls.Add(this.dfWvGueltigBis);
			this.tabLizenz.Controls.Add(this.labelControl22);
			this.tabLizenz.Controls.Add(this.labelControl19);
			this.tabLizenz.Controls.Add(this.labelControl18);
			this.tabLizenz.Name = "tabLizenz";
			this.tabLizenz.Size = new System.Drawing.Size(444, 249);
			this.tabLizenz.Text = "Lizenz und Wartung";
			// 
			// groupControl4
			// 
			this.groupControl4.Controls.Add(this.pbDownloadDakota);
			this.groupControl4.Controls.Add(this.pbDownloadMini);
			this.groupControl4.Controls.Add(this.cmbKtFreq);
			this.groupControl4.Controls.Add(this.cmbMiniFreq);
			this.groupControl4.Controls.Add(this.labelControl29);
			this.groupControl4.Controls.Add(this.labelControl25);
			this.groupControl4.Controls.Add(this.pbUpdateKt);
			this.groupControl4.Controls.Add(this.labelControl28);
			this.groupControl4.Controls.Add(this.pbCheckMini);
			this.groupControl4.Controls.Add(this.labelControl24);
			this.groupControl4.Location = new System.Drawing.Point(22, 205);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(396, 207);
			this.groupControl4.TabIndex = 9;
			this.groupControl4.Text = "Automatisch auf Updates prüfen";
			// 
			// pbDownloadDakota
			// 
			this.pbDownloadDakota.Location = new System.Drawing.Point(19, 176);
			this.pbDownloadDakota.Name = "pbDownloadDakota";
			this.pbDownloadDakota.Size = new System.Drawing.Size(361, 23);
			this.pbDownloadDakota.TabIndex = 9;
			this.pbDownloadDakota.Text = "Neue Dakota-Version herunterladen...";
			// 
			// pbDownloadMini
			// 
			this.pbDownloadMini.Location = new System.Drawing.Point(19, 147);
			this.pbDownloadMini.Name = "pbDownloadMini";
			this.pbDownloadMini.Size = new System.Drawing.Size(361, 23);
			this.pbDownloadMini.TabIndex = 9;
			this.pbDownloadMini.Text = "Neue Mini302-Version herunterladen...";
			// 
			// cmbKtFreq
			// 
			this.cmbKtFreq.Location = new System.Drawing.Point(153, 53);
			this.cmbKtFreq.Name = "cmbKtFreq";
			this.cmbKtFreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbKtFreq.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbKtFreq.Size = new System.Drawing.Size(82, 20);
			this.cmbKtFreq.TabIndex = 1;
			// 
			// cmbMiniFreq
			// 
			this.cmbMiniFreq.Location = new System.Drawing.Point(153, 118);
			this.cmbMiniFreq.Name = "cmbMiniFreq";
			this.cmbMiniFreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbMiniFreq.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbMiniFreq.Size = new System.Drawing.Size(82, 20);
			this.cmbMiniFreq.TabIndex = 1;
			// 
			// labelControl29
			// 
			this.labelControl29.Location = new System.Drawing.Point(109, 56);
			this.labelControl29.Name = "labelControl29";
			this.labelControl29.Size = new System.Drawing.Size(31, 13);
			this.labelControl29.TabIndex = 0;
			this.labelControl29.Text = "1x pro";
			// 
			// labelControl25
			// 
			this.labelControl25.Location = new System.Drawing.Point(109, 121);
			this.labelControl25.Name = "labelControl25";
			this.labelControl25.Size = new System.Drawing.Size(31, 13);
			this.labelControl25.TabIndex = 0;
			this.labelControl25.Text = "1x pro";
			// 
			// pbUpdateKt
			// 
			this.pbUpdateKt.Location = new System.Drawing.Point(248, 50);
			this.pbUpdateKt.Name = "pbUpdateKt";
			this.pbUpdateKt.Size = new System.Drawing.Size(132, 23);
			this.pbUpdateKt.TabIndex = 8;
			this.pbUpdateKt.Text = "Jetzt prüfen...";
			// 
			// labelControl28
			// 
			this.labelControl28.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl28.Appearance.Options.UseFont = true;
			this.labelControl28.Location = new System.Drawing.Point(19, 33);
			this.labelControl28.Name = "labelControl28";
			this.labelControl28.Size = new System.Drawing.Size(252, 13);
			this.labelControl28.TabIndex = 0;
			this.labelControl28.Text = "Kostenträger-Dateien und Hilfsmittelkatalog";
			// 
			// pbCheckMini
			// 
			this.pbCheckMini.Location = new System.Drawing.Point(248, 115);
			this.pbCheckMini.Name = "pbCheckMini";
			this.pbCheckMini.Size = new System.Drawing.Size(132, 23);
			this.pbCheckMini.TabIndex = 8;
			this.pbCheckMini.Text = "Jetzt prüfen...";
			// 
			// labelControl24
			// 
			this.labelControl24.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl24.Appearance.Options.UseFont = true;
			this.labelControl24.Location = new System.Drawing.Point(19, 95);
			this.labelControl24.Name = "labelControl24";
			this.labelControl24.Size = new System.Drawing.Size(112, 13);
			this.labelControl24.TabIndex = 0;
			this.labelControl24.Text = "Programm-Updates";
			// 
			// pbNeuenWvBestellen
			// 
			this.pbNeuenWvBestellen.Location = new System.Drawing.Point(251, 155);
			this.pbNeuenWvBestellen.Name = "pbNeuenWvBestellen";
			this.pbNeuenWvBestellen.Size = new System.Drawing.Size(167, 23);
			this.pbNeuenWvBestellen.TabIndex = 8;
			this.pbNeuenWvBestellen.Text = "Neuen WV bestellen...";
			// 
			// pbWvPruefen
			// 
			this.pbWvPruefen.Location = new System.Drawing.Point(251, 126);
			this.pbWvPruefen.Name = "pbWvPruefen";
			this.pbWvPruefen.Size = new System.Drawing.Size(167, 23);
			this.pbWvPruefen.TabIndex = 8;
			this.pbWvPruefen.Text = "Jetzt prüfen...";
			// 
			// pbEnterKey
			// 
			this.pbEnterKey.Location = new System.Drawing.Point(251, 45);
			this.pbEnterKey.Name = "pbEnterKey";
			this.pbEnterKey.Size = new System.Drawing.Size(167, 23);
			this.pbEnterKey.TabIndex = 8;
			this.pbEnterKey.Text = "Neuen Schlüssel eingeben...";
			// 
			// dfProdLevel
			// 
			this.dfProdLevel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.dfProdLevel.Appearance.Options.UseFont = true;
			this.dfProdLevel.Location = new System.Drawing.Point(107, 83);
			this.dfProdLevel.Name = "dfProdLevel";
			this.dfProdLevel.Size = new System.Drawing.Size(32, 13);
			this.dfProdLevel.TabIndex = 7;
			this.dfProdLevel.Text = "DEMO";
			// 
			// labelControl21
			// 
			this.labelControl21.Location = new System.Drawing.Point(22, 83);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(32, 13);
			this.labelControl21.TabIndex = 7;
			this.labelControl21.Text = "Edition";
			// 
			// dfProdSerial
			// 
			this.dfProdSerial.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.dfProdSerial.Appearance.Options.UseFont = true;
			this.dfProdSerial.Location = new System.Drawing.Point(107, 64);
			this.dfProdSerial.Name = "dfProdSerial";
			this.dfProdSerial.Size = new System.Drawing.Size(32, 13);
			this.dfProdSerial.TabIndex = 7;
			this.dfProdSerial.Text = "DEMO";
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(22, 64);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(68, 13);
			this.labelControl20.TabIndex = 7;
			this.labelControl20.Text = "Seriennummer";
			// 
			// dfProductCode
			// 
			this.dfProductCode.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.dfProductCode.Appearance.Options.UseFont = true;
			this.dfProductCode.Location = new System.Drawing.Point(107, 45);
			this.dfProductCode.Name = "dfProductCode";
			this.dfProductCode.Size = new System.Drawing.Size(94, 13);
			this.dfProductCode.TabIndex = 7;
			this.dfProductCode.Text = "0000-0000-0000";
			// 
			// labelControl23
			// 
			this.labelControl23.Location = new System.Drawing.Point(62, 145);
			this.labelControl23.Name = "labelControl23";
			this.labelControl23.Size = new System.Drawing.Size(88, 13);
			this.labelControl23.TabIndex = 7;
			this.labelControl23.Text = "zuletzt geprüft am";
			// 
			// dfWvZuletztGeprueft
			// 
			this.dfWvZuletztGeprueft.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.dfWvZuletztGeprueft.Appearance.Options.UseFont = true;
			this.dfWvZuletztGeprueft.Location = new System.Drawing.Point(156, 145);
			this.dfWvZuletztGeprueft.Name = "dfWvZuletztGeprueft";
			this.dfWvZuletztGeprueft.Size = new System.Drawing.Size(62, 13);
			this.dfWvZuletztGeprueft.TabIndex = 7;
			this.dfWvZuletztGeprueft.Text = "00.00.0000";
			// 
			// dfWvGueltigBis
			// 
			this.dfWvGueltigBis.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.dfWvGueltigBis.Appearance.Options.UseFont = true;
			this.dfWvGueltigBis.Location = new System.Drawing.Point(156, 126);
			this.dfWvGueltigBis.Name = "dfWvGueltigBis";
			this.dfWvGueltigBis.Size = new System.Drawing.Size(62, 13);
			this.dfWvGueltigBis.TabIndex = 7;
			this.dfWvGueltigBis.Text = "00.00.0000";
			// 
			// labelControl22
			// 
			this.labelControl22.Location = new System.Drawing.Point(22, 126);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(128, 13);
			this.labelControl22.TabIndex = 7;
			this.labelControl22.Text = "Wartungsvertrag gültig bis";
			// 
			// labelControl19
			// 
			this.labelControl19.Location = new System.Drawing.Point(22, 45);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(79, 13);
			this.labelControl19.TabIndex = 7;
			this.labelControl19.Text = "Produktschlüssel";
			// 
			// labelControl18
			// 
			this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl18.Appearance.Options.UseFont = true;
			this.labelControl18.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl18.Location = new System.Drawing.Point(0, 0);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl18.Size = new System.Drawing.Size(255, 24);
			this.labelControl18.TabIndex = 6;
			this.labelControl18.Text = "Produktschlüssel und Wartungsvertrag";
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.cmbMwst);
			this.tabSettings.Controls.Add(this.groupControl6);
			this.tabSettings.Controls.Add(this.groupControl5);
			this.tabSettings.Controls.Add(this.labelControl27);
			this.tabSettings.Controls.Add(this.labelControl30);
			this.tabSettings.Controls.Add(this.labelControl26);
			this.tabSettings.Controls.Add(this.cbNoMaskedDateEdit);
			this.tabSettings.Controls.Add(this.cbKundenAdresseErsetzen);
			this.tabSettings.Controls.Add(this.cbNurGenehmigteAbrechnen);
			this.tabSettings.Controls.Add(this.cbRezAenderung);
			this.tabSettings.Controls.Add(this.dfHimiPfad);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Size = new System.Drawing.Size(520, 559);
			this.tabSettings.Text = "Programmeinstellungen";
			// 
			// cmbMwst
			// 
			this.cmbMwst.Location = new System.Drawing.Point(105, 55);
			this.cmbMwst.Name = "cmbMwst";
			this.cmbMwst.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbMwst.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
			this.cmbMwst.Properties.DataSource = this.bsMwst;
			this.cmbMwst.Properties.DisplayMember = "DisplayText";
			this.cmbMwst.Properties.ValueMember = "MwstSatzId";
			this.cmbMwst.Size = new System.Drawing.Size(220, 20);
			this.cmbMwst.TabIndex = 10;
			// 
			// bsMwst
			// 
			this.bsMwst.DataSource = typeof(Pin.Mini302.Datenbank.Daten.MwstSatz);
			// 
			// groupControl6
			// 
			this.groupControl6.Controls.Add(this.labelControl39);
			this.groupControl6.Controls.Add(this.labelControl32);
			this.groupControl6.Controls.Add(this.cbEkvForceDoc);
			this.groupControl6.Controls.Add(this.cbEkvPdf);
			this.groupControl6.Location = new System.Drawing.Point(17, 289);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(409, 190);
			this.groupControl6.TabIndex = 4;
			this.groupControl6.Text = "Für elektronische KVs";
			// 
			// labelControl39
			// 
			this.labelControl39.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl39.Location = new System.Drawing.Point(32, 139);
			this.labelControl39.Name = "labelControl39";
			this.labelControl39.Size = new System.Drawing.Size(363, 39);
			this.labelControl39.TabIndex = 1;
			this.labelControl39.Text = "Wenn Sie diese Einstellung setzen, versendet Mini302 eKVs nur, wenn Sie dem Rezep" +
    "t ein Dokument (i.d.R. das eingescannte Rezept) angehängt haben.";
			// 
			// labelControl32
			// 
			this.labelControl32.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl32.Location = new System.Drawing.Point(30, 59);
			this.labelControl32.Name = "labelControl32";
			this.labelControl32.Size = new System.Drawing.Size(363, 39);
			this.labelControl32.TabIndex = 1;
			this.labelControl32.Text = "Wenn Sie diese Einstellung setzen, versendet Mini302 Grafiken als PDF-Dokumente. \r" +
    "\nDies gilt für folgende Dateitypen: .jpg, .bmp, .tif, .gif, .png";
			// 
			// cbEkvForceDoc
			// 
			this.cbEkvForceDoc.Location = new System.Drawing.Point(15, 114);
			this.cbEkvForceDoc.Name = "cbEkvForceDoc";
			this.cbEkvForceDoc.Properties.Caption = "eKVs nur mit angehängtem Dokument versenden";
			this.cbEkvForceDoc.Size = new System.Drawing.Size(378, 19);
			this.cbEkvForceDoc.TabIndex = 0;
			this.cbEkvForceDoc.ToolTip = "Viele Kassen verlangen das gescannte Rezept immer. Falls das bei den von Ihnen ben" +
    "utzen Kassen nicht der Fall ist, können Sie die Option ausschalten.";
			// 
			// cbEkvPdf
			// 
			this.cbEkvPdf.Location = new System.Drawing.Point(15, 34);
			this.cbEkvPdf.Name = "cbEkvPdf";
			this.cbEkvPdf.Properties.Caption = "Bild-Dateien als PDF senden";
			this.cbEkvPdf.Size = new System.Drawing.Size(378, 19);
			this.cbEkvPdf.TabIndex = 0;
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.dfCherryPfad);
			this.groupControl5.Controls.Add(this.labelControl31);
			this.groupControl5.Location = new System.Drawing.Point(17, 194);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(409, 89);
			this.groupControl5.TabIndex = 3;
			this.groupControl5.Text = "Für Cherry-Kartenlesegeräte";
			// 
			// dfCherryPfad
			// 
			this.dfCherryPfad.Location = new System.Drawing.Point(15, 55);
			this.dfCherryPfad.Name = "dfCherryPfad";
			this.dfCherryPfad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfCherryPfad.Size = new System.Drawing.Size(378, 20);
			this.dfCherryPfad.TabIndex = 1;
			// 
			// labelControl31
			// 
			this.labelControl31.Location = new System.Drawing.Point(15, 35);
			this.labelControl31.Name = "labelControl31";
			this.labelControl31.Size = new System.Drawing.Size(182, 13);
			this.labelControl31.TabIndex = 0;
			this.labelControl31.Text = "Pfad zum Programm \"ReadEgk32.Exe\"";
			// 
			// labelControl27
			// 
			this.labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl27.Appearance.Options.UseFont = true;
			this.labelControl27.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl27.Location = new System.Drawing.Point(0, 0);
			this.labelControl27.Name = "labelControl27";
			this.labelControl27.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl27.Size = new System.Drawing.Size(325, 24);
			this.labelControl27.TabIndex = 7;
			this.labelControl27.Text = "Allgemeine Programmeinstellungen und Vorgaben";
			// 
			// labelControl30
			// 
			this.labelControl30.Location = new System.Drawing.Point(17, 496);
			this.labelControl30.Name = "labelControl30";
			this.labelControl30.Size = new System.Drawing.Size(216, 13);
			this.labelControl30.TabIndex = 0;
			this.labelControl30.Text = "Verzeichnis zum Download des Himi-Katalogs:";
			// 
			// labelControl26
			// 
			this.labelControl26.Location = new System.Drawing.Point(17, 58);
			this.labelControl26.Name = "labelControl26";
			this.labelControl26.Size = new System.Drawing.Size(78, 13);
			this.labelControl26.TabIndex = 0;
			this.labelControl26.Text = "Standard-MwSt.";
			// 
			// cbNoMaskedDateEdit
			// 
			this.cbNoMaskedDateEdit.Location = new System.Drawing.Point(15, 156);
			this.cbNoMaskedDateEdit.Name = "cbNoMaskedDateEdit";
			this.cbNoMaskedDateEdit.Properties.Caption = "Datumsfelder frei eingeben (ohne \"Kästchen\" für Tag/Monat/Jahr)";
			this.cbNoMaskedDateEdit.Size = new System.Drawing.Size(488, 19);
			this.cbNoMaskedDateEdit.TabIndex = 2;
			this.cbNoMaskedDateEdit.ToolTip = "Diese Einstellung ist für Pflegeheime gedacht, wenn die Versicherten dort stationä" +
    "r untergebracht sind.";
			// 
			// cbKundenAdresseErsetzen
			// 
			this.cbKundenAdresseErsetzen.Location = new System.Drawing.Point(15, 131);
			this.cbKundenAdresseErsetzen.Name = "cbKundenAdresseErsetzen";
			this.cbKundenAdresseErsetzen.Properties.Caption = "Bei Abrechnung Versichertenadresse durch  Leistungserbringer-Adresse ersetzen";
			this.cbKundenAdresseErsetzen.Size = new System.Drawing.Size(488, 19);
			this.cbKundenAdresseErsetzen.TabIndex = 2;
			this.cbKundenAdresseErsetzen.ToolTip = "Diese Einstellung ist für Pflegeheime gedacht, wenn die Versicherten dort stationä" +
    "r untergebracht sind.";
			// 
			// cbNurGenehmigteAbrechnen
			// 
			this.cbNurGenehmigteAbrechnen.Location = new System.Drawing.Point(15, 106);
			this.cbNurGenehmigteAbrechnen.Name = "cbNurGenehmigteAbrechnen";
			this.cbNurGenehmigteAbrechnen.Properties.Caption = "Rezepte nur abrechnen, wenn Kostenübernahme vorliegt (Genehmigungskennzeichen gese" +
    "tzt)";
			this.cbNurGenehmigteAbrechnen.Size = new System.Drawing.Size(488, 19);
			this.cbNurGenehmigteAbrechnen.TabIndex = 2;
			// 
			// cbRezAenderung
			// 
			this.cbRezAenderung.Location = new System.Drawing.Point(15, 81);
			this.cbRezAenderung.Name = "cbRezAenderung";
			this.cbRezAenderung.Properties.Caption = "Änderung von Mengen und Beträgen in abgerechneten Rezepten erlauben";
			this.cbRezAenderung.Size = new System.Drawing.Size(409, 19);
			this.cbRezAenderung.TabIndex = 1;
			// 
			// tabDakota
			// 
			this.tabDakota.Controls.Add(this.lbDakotaVersion);
			this.tabDakota.Controls.Add(this.groupControl3);
			this.tabDakota.Controls.Add(this.groupControl2);
			this.tabDakota.Controls.Add(this.groupControl1);
			this.tabDakota.Name = "tabDakota";
			this.tabDakota.Size = new System.Drawing.Size(444, 249);
			this.tabDakota.Text = "dakota.le";
			// 
			// lbDakotaVersion
			// 
			this.lbDakotaVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
			this.lbDakotaVersion.Appearance.Options.UseFont = true;
			this.lbDakotaVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbDakotaVersion.Location = new System.Drawing.Point(0, 0);
			this.lbDakotaVersion.Name = "lbDakotaVersion";
			this.lbDakotaVersion.Padding = new System.Windows.Forms.Padding(3);
			this.lbDakotaVersion.Size = new System.Drawing.Size(95, 24);
			this.lbDakotaVersion.TabIndex = 3;
			this.lbDakotaVersion.Text = "labelControl13";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.gcZert);
			this.groupControl3.Location = new System.Drawing.Point(4, 223);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(437, 150);
			this.groupControl3.TabIndex = 2;
			this.groupControl3.Text = "Zertifikate";
			// 
			// gcZert
			// 
			this.gcZert.DataSource = this.bsZert;
			this.gcZert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcZert.Location = new System.Drawing.Point(2, 20);
			this.gcZert.MainView = this.gvZert;
			this.gcZert.Name = "gcZert";
			this.gcZert.Size = new System.Drawing.Size(433, 128);
			this.gcZert.TabIndex = 0;
			this.gcZert.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZert});
			// 
			// bsZert
			// 
			this.bsZert.DataSource = typeof(Pin.Pelnelix.Edifact.Dakota.DakotaZertifikat);
			// 
			// gvZert
			// 
			this.gvZert.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIkNummer,
            this.colAnzeigeName,
            this.colGueltigAb,
            this.colGueltigBis});
			this.gvZert.GridControl = this.gcZert;
			this.gvZert.Name = "gvZert";
			this.gvZert.OptionsBehavior.Editable = false;
			this.gvZert.OptionsCustomization.AllowGroup = false;
			this.gvZert.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvZert.OptionsView.ShowGroupPanel = false;
			// 
			// colIkNummer
			// 
			this.colIkNummer.FieldName = "IkNummer";
			this.colIkNummer.Name = "colIkNummer";
			this.colIkNummer.Visible = true;
			this.colIkNummer.VisibleIndex = 0;
			// 
			// colAnzeigeName
			// 
			this.colAnzeigeName.FieldName = "AnzeigeName";
			this.colAnzeigeName.Name = "colAnzeigeName";
			this.colAnzeigeName.Visible = true;
			this.colAnzeigeName.VisibleIndex = 1;
			// 
			// colGueltigAb
			// 
			this.colGueltigAb.FieldName = "GueltigAb";
			this.colGueltigAb.Name = "colGueltigAb";
			this.colGueltigAb.Visible = true;
			this.colGueltigAb.VisibleIndex = 2;
			// 
			// colGueltigBis
			// 
			this.colGueltigBis.FieldName = "GueltigBis";
			this.colGueltigBis.Name = "colGueltigBis";
			this.colGueltigBis.Visible = true;
			this.colGueltigBis.VisibleIndex = 3;
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.pbDakUpdate);
			this.groupControl2.Controls.Add(this.lbLetztesUpdate);
			this.groupControl2.Controls.Add(this.pbDakSichern);
			this.groupControl2.Controls.Add(this.labelControl12);
			this.groupControl2.Controls.Add(this.lbLetzteSicherung);
			this.groupControl2.Controls.Add(this.labelControl11);
			this.groupControl2.Location = new System.Drawing.Point(4, 117);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(437, 100);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "Funktionen";
			// 
			// pbDakUpdate
			// 
			this.pbDakUpdate.Location = new System.Drawing.Point(238, 59);
			this.pbDakUpdate.Name = "pbDakUpdate";
			this.pbDakUpdate.Size = new System.Drawing.Size(104, 23);
			this.pbDakUpdate.TabIndex = 2;
			this.pbDakUpdate.Text = "Jetzt aktualisieren";
			// 
			// lbLetztesUpdate
			// 
			this.lbLetztesUpdate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbLetztesUpdate.Appearance.Options.UseFont = true;
			this.lbLetztesUpdate.Location = new System.Drawing.Point(161, 64);
			this.lbLetztesUpdate.Name = "lbLetztesUpdate";
			this.lbLetztesUpdate.Size = new System.Drawing.Size(62, 13);
			this.lbLetztesUpdate.TabIndex = 1;
			this.lbLetztesUpdate.Text = "01.01.2000";
			// 
			// pbDakSichern
			// 
			this.pbDakSichern.Location = new System.Drawing.Point(238, 30);
			this.pbDakSichern.Name = "pbDakSichern";
			this.pbDakSichern.Size = new System.Drawing.Size(104, 23);
			this.pbDakSichern.TabIndex = 2;
			this.pbDakSichern.Text = "Jetzt sichern";
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(5, 64);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(137, 13);
			this.labelControl12.TabIndex = 0;
			this.labelControl12.Text = "Letztes Stammdaten-Update";
			// 
			// lbLetzteSicherung
			// 
			this.lbLetzteSicherung.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbLetzteSicherung.Appearance.Options.UseFont = true;
			this.lbLetzteSicherung.Location = new System.Drawing.Point(161, 35);
			this.lbLetzteSicherung.Name = "lbLetzteSicherung";
			this.lbLetzteSicherung.Size = new System.Drawing.Size(62, 13);
			this.lbLetzteSicherung.TabIndex = 1;
			this.lbLetzteSicherung.Text = "01.01.2000";
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(5, 35);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(112, 13);
			this.labelControl11.TabIndex = 0;
			this.labelControl11.Text = "Letzte Datensicherung:";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.cbCheckDakota);
			this.groupControl1.Location = new System.Drawing.Point(3, 39);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(438, 71);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Optionen";
			// 
			// cbCheckDakota
			// 
			this.cbCheckDakota.Location = new System.Drawing.Point(5, 24);
			this.cbCheckDakota.Name = "cbCheckDakota";
			this.cbCheckDakota.Properties.Caption = "Nur Datenannahmestellen verwenden, für die ein Zertifikat vorliegt (empfohlen)";
			this.cbCheckDakota.Size = new System.Drawing.Size(428, 19);
			this.cbCheckDakota.TabIndex = 0;
			// 
			// tabErweitert
			// 
			this.tabErweitert.Controls.Add(this.labelControl43);
			this.tabErweitert.Controls.Add(this.labelControl42);
			this.tabErweitert.Controls.Add(this.dfMaxScanSizeMb);
			this.tabErweitert.Controls.Add(this.labelControl41);
			this.tabErweitert.Controls.Add(this.cbKundeImmerSpeichern);
			this.tabErweitert.Controls.Add(this.cbKeineRezeptWarnung);
			this.tabErweitert.Controls.Add(this.cbKeineRezeptNummer);
			this.tabErweitert.Controls.Add(this.cbRechNrManuell);
			this.tabErweitert.Controls.Add(this.cbZZImmerManuell);
			this.tabErweitert.Controls.Add(this.cbConvertArtikelMwst);
			this.tabErweitert.Controls.Add(this.cbEkvSingle);
			this.tabErweitert.Controls.Add(this.cbCheckStatus);
			this.tabErweitert.Controls.Add(this.cbVdekZweithaar);
			this.tabErweitert.Controls.Add(this.cbMehr);
			this.tabErweitert.Controls.Add(this.cbEigenZuh);
			this.tabErweitert.Controls.Add(this.labelControl33);
			this.tabErweitert.Name = "tabErweitert";
			this.tabErweitert.Size = new System.Drawing.Size(444, 249);
			this.tabErweitert.Text = "Erweitert";
			// 
			// labelControl43
			// 
			this.labelControl43.Location = new System.Drawing.Point(32, 226);
			this.labelControl43.Name = "labelControl43";
			this.labelControl43.Size = new System.Drawing.Size(440, 13);
			this.labelControl43.TabIndex = 13;
			this.labelControl43.Text = "(Bei Bitmap (.bmp) Dateien wird die Umwandlung unabhängig von der Größe vorgeschla" +
    "gen)";
			// 
			// labelControl42
			// 
			this.labelControl42.Location = new System.Drawing.Point(138, 202);
			this.labelControl42.Name = "labelControl42";
			this.labelControl42.Size = new System.Drawing.Size(14, 13);
			this.labelControl42.TabIndex = 12;
			this.labelControl42.Text = "MB";
			// 
			// dfMaxScanSizeMb
			// 
			this.dfMaxScanSizeMb.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dfMaxScanSizeMb.Location = new System.Drawing.Point(32, 199);
			this.dfMaxScanSizeMb.Name = "dfMaxScanSizeMb";
			this.dfMaxScanSizeMb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dfMaxScanSizeMb.Properties.IsFloatValue = false;
			this.dfMaxScanSizeMb.Properties.Mask.EditMask = "N00";
			this.dfMaxScanSizeMb.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.dfMaxScanSizeMb.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dfMaxScanSizeMb.Size = new System.Drawing.Size(100, 20);
			this.dfMaxScanSizeMb.TabIndex = 11;
			// 
			// labelControl41
			// 
			this.labelControl41.Location = new System.Drawing.Point(17, 180);
			this.labelControl41.Name = "labelControl41";
			this.labelControl41.Size = new System.Drawing.Size(371, 13);
			this.labelControl41.TabIndex = 10;
			this.labelControl41.Text = "Dateigröße, ab der beim Scannen die Umwandlung in ein PDF empfohlen wird:";
			// 
			// cbKundeImmerSpeichern
			// 
			this.cbKundeImmerSpeichern.Location = new System.Drawing.Point(17, 467);
			this.cbKundeImmerSpeichern.Name = "cbKundeImmerSpeichern";
			this.cbKundeImmerSpeichern.Properties.Caption = "Kunden immer automatisch im Kundenstamm speichern";
			this.cbKundeImmerSpeichern.Size = new System.Drawing.Size(474, 19);
			this.cbKundeImmerSpeichern.TabIndex = 9;
			this.cbKundeImmerSpeichern.ToolTip = "Beim Speichern eines Rezepts mit einem neu erfassten Kunden \r\nfragt das Programm n" +
    "icht mehr nach, ob der Kunde im \r\nKundenstamm gespeichert werden soll, sondern s" +
    "peichert diesen\r\nimmer automatisch.";
			// 
			// cbKeineRezeptWarnung
			// 
			this.cbKeineRezeptWarnung.Location = new System.Drawing.Point(17, 433);
			this.cbKeineRezeptWarnung.Name = "cbKeineRezeptWarnung";
			this.cbKeineRezeptWarnung.Properties.Caption = "Beim Speichern von Rezepten keine Warnung vor unvollständigen Daten zeigen";
			this.cbKeineRezeptWarnung.Size = new System.Drawing.Size(474, 19);
			this.cbKeineRezeptWarnung.TabIndex = 9;
			// 
			// cbKeineRezeptNummer
			// 
			this.cbKeineRezeptNummer.Location = new System.Drawing.Point(17, 399);
			this.cbKeineRezeptNummer.Name = "cbKeineRezeptNummer";
			this.cbKeineRezeptNummer.Properties.Caption = "Rezeptnummer beim Speichern NICHT anzeigen";
			this.cbKeineRezeptNummer.Size = new System.Drawing.Size(474, 19);
			this.cbKeineRezeptNummer.TabIndex = 9;
			this.cbKeineRezeptNummer.ToolTip = "Der Dialog mit dem Hinweis zum Beschriften des Rezepts wird nicht mehr angezeigt." +
    "";
			// 
			// cbRechNrManuell
			// 
			this.cbRechNrManuell.Location = new System.Drawing.Point(17, 365);
			this.cbRechNrManuell.Name = "cbRechNrManuell";
			this.cbRechNrManuell.Properties.Caption = "Rechnungsnummer bei Kassenrechnung immer manuell vergeben (keine aut. Zählung)";
			this.cbRechNrManuell.Size = new System.Drawing.Size(474, 19);
			this.cbRechNrManuell.TabIndex = 9;
			// 
			// cbZZImmerManuell
			// 
			this.cbZZImmerManuell.Location = new System.Drawing.Point(17, 331);
			this.cbZZImmerManuell.Name = "cbZZImmerManuell";
			this.cbZZImmerManuell.Properties.Caption = "bei neuen Rezepten immer \"manuelle Zuzahlungsberechnung\" vorgeben und ZZ auf Nul" +
    "l setzen";
			this.cbZZImmerManuell.Size = new System.Drawing.Size(474, 19);
			this.cbZZImmerManuell.TabIndex = 9;
			// 
			// cbConvertArtikelMwst
			// 
			this.cbConvertArtikelMwst.Location = new System.Drawing.Point(17, 297);
			this.cbConvertArtikelMwst.Name = "cbConvertArtikelMwst";
			this.cbConvertArtikelMwst.Properties.Caption = "beim nächsten Programmstart Mwst-Feld im Artikel konvertieren";
			this.cbConvertArtikelMwst.Size = new System.Drawing.Size(474, 19);
			this.cbConvertArtikelMwst.TabIndex = 9;
			this.cbConvertArtikelMwst.ToolTip = resources.GetString("cbConvertArtikelMwst.ToolTip");
			// 
			// cbEkvSingle
			// 
			this.cbEkvSingle.Location = new System.Drawing.Point(17, 263);
			this.cbEkvSingle.Name = "cbEkvSingle";
			this.cbEkvSingle.Properties.Caption = "eKVs einzeln übertragen (bei Internetproblemen oder Verbindungsabbrüchen)";
			this.cbEkvSingle.Size = new System.Drawing.Size(474, 19);
			this.cbEkvSingle.TabIndex = 9;
			// 
			// cbCheckStatus
			// 
			this.cbCheckStatus.Location = new System.Drawing.Point(17, 141);
			this.cbCheckStatus.Name = "cbCheckStatus";
			this.cbCheckStatus.Properties.Caption = "Versichertenstatus auf Gültigkeit prüfen";
			this.cbCheckStatus.Size = new System.Drawing.Size(474, 19);
			this.cbCheckStatus.TabIndex = 9;
			// 
			// cbVdekZweithaar
			// 
			this.cbVdekZweithaar.Location = new System.Drawing.Point(17, 107);
			this.cbVdekZweithaar.Name = "cbVdekZweithaar";
			this.cbVdekZweithaar.Properties.Caption = "VDEK-Zweithaar-Antrag bearbeiten und drucken";
			this.cbVdekZweithaar.Size = new System.Drawing.Size(474, 19);
			this.cbVdekZweithaar.TabIndex = 9;
			// 
			// cbMehr
			// 
			this.cbMehr.Location = new System.Drawing.Point(17, 73);
			this.cbMehr.Name = "cbMehr";
			this.cbMehr.Properties.Caption = "Eingabefeld \"Eigenanteil\" als \"Mehrkosten\" ausweisen";
			this.cbMehr.Size = new System.Drawing.Size(474, 19);
			this.cbMehr.TabIndex = 9;
			// 
			// cbEigenZuh
			// 
			this.cbEigenZuh.Location = new System.Drawing.Point(17, 39);
			this.cbEigenZuh.Name = "cbEigenZuh";
			this.cbEigenZuh.Properties.Caption = "Eigenanteil im ZUH-Segment ausweisen";
			this.cbEigenZuh.Size = new System.Drawing.Size(474, 19);
			this.cbEigenZuh.TabIndex = 9;
			// 
			// labelControl33
			// 
			this.labelControl33.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl33.Appearance.Options.UseFont = true;
			this.labelControl33.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl33.Location = new System.Drawing.Point(0, 0);
			this.labelControl33.Name = "labelControl33";
			this.labelControl33.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl33.Size = new System.Drawing.Size(157, 24);
			this.labelControl33.TabIndex = 8;
			this.labelControl33.Text = "Erweiterte Einstellungen";
			// 
			// tabPrivRech
			// 
			this.tabPrivRech.Controls.Add(this.labelControl34);
			this.tabPrivRech.Controls.Add(this.groupControl7);
			this.tabPrivRech.Name = "tabPrivRech";
			this.tabPrivRech.Size = new System.Drawing.Size(444, 249);
			this.tabPrivRech.Text = "Privatrechnung";
			// 
			// labelControl34
			// 
			this.labelControl34.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl34.Appearance.Options.UseFont = true;
			this.labelControl34.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl34.Location = new System.Drawing.Point(0, 0);
			this.labelControl34.Name = "labelControl34";
			this.labelControl34.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl34.Size = new System.Drawing.Size(261, 24);
			this.labelControl34.TabIndex = 9;
			this.labelControl34.Text = "Optionen für Privatrechnungs-Erstellung";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.rgZzBerechnen);
			this.groupControl7.Location = new System.Drawing.Point(16, 45);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(489, 130);
			this.groupControl7.TabIndex = 0;
			this.groupControl7.Text = "Privat-Berechnen von Zuzahlung";
			// 
			// rgZzBerechnen
			// 
			this.rgZzBerechnen.Location = new System.Drawing.Point(15, 35);
			this.rgZzBerechnen.Name = "rgZzBerechnen";
			this.rgZzBerechnen.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "ZZ nicht privat berechnen, die Quittung reicht aus"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "ZZ als eigene Position auf Privatrechnung")});
			this.rgZzBerechnen.Size = new System.Drawing.Size(290, 72);
			this.rgZzBerechnen.TabIndex = 0;
			// 
			// tabSperren
			// 
			this.tabSperren.Controls.Add(this.labelControl40);
			this.tabSperren.Controls.Add(this.cbLockMandant);
			this.tabSperren.Controls.Add(this.cbLockVersicherung);
			this.tabSperren.Controls.Add(this.cbLockAuftrag);
			this.tabSperren.Controls.Add(this.cbLockRezept);
			this.tabSperren.Controls.Add(this.cbLockKunde);
			this.tabSperren.Controls.Add(this.cbLockArtikel);
			this.tabSperren.Name = "tabSperren";
			this.tabSperren.Size = new System.Drawing.Size(444, 249);
			this.tabSperren.Text = "Sperreinstellungen";
			// 
			// labelControl40
			// 
			this.labelControl40.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl40.Appearance.Options.UseFont = true;
			this.labelControl40.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl40.Location = new System.Drawing.Point(0, 0);
			this.labelControl40.Name = "labelControl40";
			this.labelControl40.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl40.Size = new System.Drawing.Size(195, 24);
			this.labelControl40.TabIndex = 6;
			this.labelControl40.Text = "Programmfunktionen sperren";
			// 
			// cbLockMandant
			// 
			this.cbLockMandant.Location = new System.Drawing.Point(33, 222);
			this.cbLockMandant.Name = "cbLockMandant";
			this.cbLockMandant.Properties.Caption = "Mandantenwechsel sperren";
			this.cbLockMandant.Size = new System.Drawing.Size(450, 19);
			this.cbLockMandant.TabIndex = 0;
			// 
			// cbLockVersicherung
			// 
			this.cbLockVersicherung.Location = new System.Drawing.Point(33, 178);
			this.cbLockVersicherung.Name = "cbLockVersicherung";
			this.cbLockVersicherung.Properties.Caption = "In der Rezeptmaske die Versicherungs-Daten (Kasse, Mitgliednummer, usw) sperren";
			this.cbLockVersicherung.Size = new System.Drawing.Size(450, 19);
			this.cbLockVersicherung.TabIndex = 0;
			// 
			// cbLockAuftrag
			// 
			this.cbLockAuftrag.Location = new System.Drawing.Point(33, 153);
			this.cbLockAuftrag.Name = "cbLockAuftrag";
			this.cbLockAuftrag.Properties.Caption = "Auftrag und Privatrechnung ausblenden";
			this.cbLockAuftrag.Size = new System.Drawing.Size(408, 19);
			this.cbLockAuftrag.TabIndex = 0;
			// 
			// cbLockRezept
			// 
			this.cbLockRezept.Location = new System.Drawing.Point(33, 128);
			this.cbLockRezept.Name = "cbLockRezept";
			this.cbLockRezept.Properties.Caption = "Bei der Rezepteingabe nur aus vorhandenen Kunden und Artikeln auswählen";
			this.cbLockRezept.Size = new System.Drawing.Size(408, 19);
			this.cbLockRezept.TabIndex = 0;
			// 
			// cbLockKunde
			// 
			this.cbLockKunde.Location = new System.Drawing.Point(33, 103);
			this.cbLockKunde.Name = "cbLockKunde";
			this.cbLockKunde.Properties.Caption = "Kundenstamm gegen Änderungen sperren";
			this.cbLockKunde.Size = new System.Drawing.Size(281, 19);
			this.cbLockKunde.TabIndex = 0;
			// 
			// cbLockArtikel
			// 
			this.cbLockArtikel.Location = new System.Drawing.Point(33, 78);
			this.cbLockArtikel.Name = "cbLockArtikel";
			this.cbLockArtikel.Properties.Caption = "Artikelstamm gegen Änderungen sperren";
			this.cbLockArtikel.Size = new System.Drawing.Size(281, 19);
			this.cbLockArtikel.TabIndex = 0;
			// 
			// tabSicherung
			// 
			this.tabSicherung.Controls.Add(this.dfAnzBackupFiles);
			this.tabSicherung.Controls.Add(this.labelControl46);
			this.tabSicherung.Controls.Add(this.lbZiel);
			this.tabSicherung.Controls.Add(this.dfBackupFile);
			this.tabSicherung.Controls.Add(this.cbAutoSaveDakota);
			this.tabSicherung.Controls.Add(this.cbAutoSaveDb);
			this.tabSicherung.Controls.Add(this.labelControl45);
			this.tabSicherung.Name = "tabSicherung";
			this.tabSicherung.Size = new System.Drawing.Size(444, 249);
			this.tabSicherung.Text = "Datensicherung";
			// 
			// dfAnzBackupFiles
			// 
			this.dfAnzBackupFiles.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dfAnzBackupFiles.Location = new System.Drawing.Point(322, 149);
			this.dfAnzBackupFiles.Name = "dfAnzBackupFiles";
			this.dfAnzBackupFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfAnzBackupFiles.Properties.Mask.EditMask = "f0";
			this.dfAnzBackupFiles.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.dfAnzBackupFiles.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dfAnzBackupFiles.Size = new System.Drawing.Size(45, 20);
			this.dfAnzBackupFiles.TabIndex = 7;
			// 
			// labelControl46
			// 
			this.labelControl46.Location = new System.Drawing.Point(102, 152);
			this.labelControl46.Name = "labelControl46";
			this.labelControl46.Size = new System.Drawing.Size(214, 13);
			this.labelControl46.TabIndex = 1;
			this.labelControl46.Text = "Anzahl der aufzubewahrenden Datenbanken";
			// 
			// lbZiel
			// 
			this.lbZiel.Location = new System.Drawing.Point(33, 103);
			this.lbZiel.Name = "lbZiel";
			this.lbZiel.Size = new System.Drawing.Size(102, 13);
			this.lbZiel.TabIndex = 1;
			this.lbZiel.Text = "Sichern in Verzeichnis";
			// 
			// dfBackupFile
			// 
			this.dfBackupFile.Location = new System.Drawing.Point(34, 123);
			this.dfBackupFile.Name = "dfBackupFile";
			this.dfBackupFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dfBackupFile.Size = new System.Drawing.Size(333, 20);
			this.dfBackupFile.TabIndex = 2;
			// 
			// cbAutoSaveDakota
			// 
			this.cbAutoSaveDakota.Location = new System.Drawing.Point(32, 205);
			this.cbAutoSaveDakota.Name = "cbAutoSaveDakota";
			this.cbAutoSaveDakota.Properties.Caption = "Dakota jedesmal bei Programmende sichern";
			this.cbAutoSaveDakota.Size = new System.Drawing.Size(343, 19);
			this.cbAutoSaveDakota.TabIndex = 3;
			// 
			// cbAutoSaveDb
			// 
			this.cbAutoSaveDb.Location = new System.Drawing.Point(32, 68);
			this.cbAutoSaveDb.Name = "cbAutoSaveDb";
			this.cbAutoSaveDb.Properties.Caption = "Datenbank jedesmal bei Programmende sichern";
			this.cbAutoSaveDb.Size = new System.Drawing.Size(343, 19);
			this.cbAutoSaveDb.TabIndex = 0;
			// 
			// labelControl45
			// 
			this.labelControl45.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl45.Appearance.Options.UseFont = true;
			this.labelControl45.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl45.Location = new System.Drawing.Point(0, 0);
			this.labelControl45.Name = "labelControl45";
			this.labelControl45.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl45.Size = new System.Drawing.Size(199, 24);
			this.labelControl45.TabIndex = 6;
			this.labelControl45.Text = "Automatische Datensicherung";
			// 
			// tabPlus
			// 
			this.tabPlus.Controls.Add(this.labelControl49);
			this.tabPlus.Controls.Add(this.cbPlusImmerAdmin);
			this.tabPlus.Controls.Add(this.labelControl48);
			this.tabPlus.Name = "tabPlus";
			this.tabPlus.Size = new System.Drawing.Size(444, 249);
			this.tabPlus.Text = "Einstellungen PLUS-Version";
			// 
			// labelControl49
			// 
			this.labelControl49.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl49.Location = new System.Drawing.Point(38, 126);
			this.labelControl49.Name = "labelControl49";
			this.labelControl49.Size = new System.Drawing.Size(352, 39);
			this.labelControl49.TabIndex = 14;
			this.labelControl49.Text = "(Wenn Sie den Haken entfernen, erscheint die Aufforderung für Programm- und Kosten" +
    "trägerupdates nur, wenn die Admin-Version gestartet wird.)";
			// 
			// cbPlusImmerAdmin
			// 
			this.cbPlusImmerAdmin.Location = new System.Drawing.Point(18, 101);
			this.cbPlusImmerAdmin.Name = "cbPlusImmerAdmin";
			this.cbPlusImmerAdmin.Properties.Caption = "Programmupdates sind auf allen Clients möglich";
			this.cbPlusImmerAdmin.Size = new System.Drawing.Size(343, 19);
			this.cbPlusImmerAdmin.TabIndex = 13;
			// 
			// labelControl48
			// 
			this.labelControl48.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl48.Appearance.Options.UseFont = true;
			this.labelControl48.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl48.Location = new System.Drawing.Point(0, 0);
			this.labelControl48.Name = "labelControl48";
			this.labelControl48.Padding = new System.Windows.Forms.Padding(3);
			this.labelControl48.Size = new System.Drawing.Size(264, 24);
			this.labelControl48.TabIndex = 12;
			this.labelControl48.Text = "Einstellungen für die Plus/Server-Version";
			// 
			// dfHimiPfad
			// 
			this.dfHimiPfad.Location = new System.Drawing.Point(239, 493);
			this.dfHimiPfad.Name = "dfHimiPfad";
			this.dfHimiPfad.Properties.ReadOnly = true;
			this.dfHimiPfad.Size = new System.Drawing.Size(251, 20);
			this.dfHimiPfad.TabIndex = 1;
			// 
			// ProgrammEinstellungenEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Controls.Add(this._lbTitel);
			this.Name = "ProgrammEinstellungenEdit";
			this.Size = new System.Drawing.Size(530, 613);
			this.Controls.SetChildIndex(this._lbTitel, 0);
			this.Controls.SetChildIndex(this._panel, 0);
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
			this._panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabUser.ResumeLayout(false);
			this.tabUser.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMandant)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tarifBereichDropDown1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.abrechnungsCodeDropDown1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bundeslandDropDown1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfUstId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfIk.Properties)).EndInit();
			this.tabDruck.ResumeLayout(false);
			this.tabDruck.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDruckeRezInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRechnungVerzugDrucken.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfKkBetreff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieKk.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopiePr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieMe.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieZz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzKopieKv.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbKkFormular.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormPr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormMe.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormZz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormKv.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
			this.groupControl8.ResumeLayout(false);
			this.groupControl8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrinters.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTaxierungKeineAbrechWarnung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRezTaxDrucken.Properties)).EndInit();
			this.tabLizenz.ResumeLayout(false);
			this.tabLizenz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbKtFreq.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMiniFreq.Properties)).EndInit();
			this.tabSettings.ResumeLayout(false);
			this.tabSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbMwst.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMwst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbEkvForceDoc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEkvPdf.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfCherryPfad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbNoMaskedDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKundenAdresseErsetzen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbNurGenehmigteAbrechnen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRezAenderung.Properties)).EndInit();
			this.tabDakota.ResumeLayout(false);
			this.tabDakota.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcZert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsZert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvZert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbCheckDakota.Properties)).EndInit();
			this.tabErweitert.ResumeLayout(false);
			this.tabErweitert.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfMaxScanSizeMb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKundeImmerSpeichern.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeineRezeptWarnung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeineRezeptNummer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRechNrManuell.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbZZImmerManuell.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConvertArtikelMwst.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEkvSingle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCheckStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbVdekZweithaar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMehr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEigenZuh.Properties)).EndInit();
			this.tabPrivRech.ResumeLayout(false);
			this.tabPrivRech.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rgZzBerechnen.Properties)).EndInit();
			this.tabSperren.ResumeLayout(false);
			this.tabSperren.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbLockMandant.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockVersicherung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockAuftrag.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockRezept.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockKunde.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLockArtikel.Properties)).EndInit();
			this.tabSicherung.ResumeLayout(false);
			this.tabSicherung.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dfAnzBackupFiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfBackupFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveDakota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveDb.Properties)).EndInit();
			this.tabPlus.ResumeLayout(false);
			this.tabPlus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPlusImmerAdmin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dfHimiPfad.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
