/*
 * Settings panel where the user edits program-wide options on separate tabs: company data,
 * printing and forms, update checks, licensing and maintenance contract, backups and the
 * certificate store of the external signature component. The constructor builds the controls,
 * attaches the button and editor handlers, fills the two update-frequency combos and then calls
 * LoadData. Some handlers are attached only after LoadData, so values loaded into the editors do
 * not trigger them. On first activation, tabs are removed according to ProductOptions,
 * GlobaleEinstellungen and the user's admin flag. The certificate grid is filled lazily, the first
 * time tabDakota is shown. Actions that change the license or the maintenance contract call
 * LoadData again so the displayed values match the new state.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pin.Pelnelix.Edifact.Dakota;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.Worker;
using Pin.Tools;

namespace Pin.Mini302.UI_Setup
{
	public partial class ProgrammEinstellungenEdit : PinPanelChildV2
	{
		#region Private Felder
		Mini302Context _con;
		Mandant _man;
		/// <summary>
		/// Set by PopDakota once it gets past the installation check, so later visits to the tab do
		/// not query the certificate store again. It stays false when the component is not
		/// installed, so every visit to the tab repeats that check.
		/// </summary>
		bool _dakotaLoaded;
		/// <summary>
		/// Certificates read from the signature component; this list is the data source of bsZert
		/// and therefore of the grid gcZert.
		/// </summary>
		List<DakotaZertifikat> _zertifikate;
		/// <summary>
		/// One list per form type, filled by PopForms. Each combo's SelectedIndex is taken from
		/// IndexOf on the matching list, so each combo's items must stay in the same order as its
		/// list.
		/// </summary>
		List<Formular> _kvFormulare, _zzFormulare, _prFormulare, _meFormulare;
		#endregion

		#region Steuerelemente
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabUser;
		private DevExpress.XtraTab.XtraTabPage tabSettings;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit dfIk;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private Pin.Mini302.UI_SelectFields.BundeslandDropDown bundeslandDropDown1;
		private DevExpress.XtraEditors.MemoEdit dfAnschrift;
		private DevExpress.XtraEditors.TextEdit dfOrt;
		private DevExpress.XtraEditors.TextEdit dfPlz;
		private DevExpress.XtraEditors.TextEdit dfUstId;
		private DevExpress.XtraEditors.TextEdit dfStrasse;
		private DevExpress.XtraEditors.TextEdit dfName;
		private System.Windows.Forms.BindingSource bsMandant;
		private DevExpress.XtraEditors.TextEdit textEdit1;
		private Pin.Mini302.UI_SelectFields.TarifBereichDropDown tarifBereichDropDown1;
		private Pin.Mini302.UI_SelectFields.AbrechnungsCodeDropDown abrechnungsCodeDropDown1;
		private DevExpress.XtraTab.XtraTabPage tabDakota;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.SimpleButton pbDakUpdate;
		private DevExpress.XtraEditors.LabelControl lbLetztesUpdate;
		private DevExpress.XtraEditors.SimpleButton pbDakSichern;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl lbLetzteSicherung;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit cbCheckDakota;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraGrid.GridControl gcZert;
		private DevExpress.XtraGrid.Views.Grid.GridView gvZert;
		private DevExpress.XtraEditors.LabelControl lbDakotaVersion;
		private System.Windows.Forms.BindingSource bsZert;
		private DevExpress.XtraGrid.Columns.GridColumn colIkNummer;
		private DevExpress.XtraGrid.Columns.GridColumn colAnzeigeName;
		private DevExpress.XtraGrid.Columns.GridColumn colGueltigAb;
		private DevExpress.XtraGrid.Columns.GridColumn colGueltigBis;
		private DevExpress.XtraTab.XtraTabPage tabDruck;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.ComboBoxEdit cmbFormKv;
		private DevExpress.XtraEditors.ComboBoxEdit cmbFormPr;
		private DevExpress.XtraEditors.ComboBoxEdit cmbFormZz;
		private DevExpress.XtraTab.XtraTabPage tabLizenz;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl dfProdLevel;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl dfProdSerial;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl dfProductCode;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.SimpleButton pbWvPruefen;
		private DevExpress.XtraEditors.SimpleButton pbEnterKey;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.LabelControl dfWvZuletztGeprueft;
		private DevExpress.XtraEditors.LabelControl dfWvGueltigBis;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.SimpleButton pbNeuenWvBestellen;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.ComboBoxEdit cmbKtFreq;
		private DevExpress.XtraEditors.ComboBoxEdit cmbMiniFreq;
		private DevExpress.XtraEditors.LabelControl labelControl29;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.SimpleButton pbUpdateKt;
		private DevExpress.XtraEditors.LabelControl labelControl28;
		private DevExpress.XtraEditors.SimpleButton pbCheckMini;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.SimpleButton pbDownloadDakota;
		private DevExpress.XtraEditors.SimpleButton pbDownloadMini;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private DevExpress.XtraEditors.LabelControl labelControl31;
		private DevExpress.XtraEditors.ButtonEdit dfCherryPfad;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private DevExpress.XtraEditors.LabelControl labelControl32;
		private DevExpress.XtraEditors.CheckEdit cbEkvPdf;
		private DevExpress.XtraEditors.CheckEdit cbRezAenderung;
		private DevExpress.XtraTab.XtraTabPage tabErweitert;
		private DevExpress.XtraEditors.CheckEdit cbEigenZuh;
		private DevExpress.XtraEditors.LabelControl labelControl33;
		private DevExpress.XtraTab.XtraTabPage tabPrivRech;
		private DevExpress.XtraEditors.LabelControl labelControl34;
		private DevExpress.XtraEditors.GroupControl groupControl7;
		private DevExpress.XtraEditors.RadioGroup rgZzBerechnen;
		private DevExpress.XtraEditors.TextEdit dfKkBetreff;
		private DevExpress.XtraEditors.SpinEdit dfAnzKopieKk;
		private DevExpress.XtraEditors.SpinEdit dfAnzKopiePr;
		private DevExpress.XtraEditors.SpinEdit dfAnzKopieZz;
		private DevExpress.XtraEditors.SpinEdit dfAnzKopieKv;
		private DevExpress.XtraEditors.LabelControl labelControl35;
		private DevExpress.XtraEditors.ComboBoxEdit cmbKkFormular;
		private DevExpress.XtraEditors.LabelControl labelControl38;
		private DevExpress.XtraEditors.LabelControl labelControl37;
		private DevExpress.XtraEditors.LabelControl labelControl36;
		private DevExpress.XtraEditors.CheckEdit cbVdekZweithaar;
		private DevExpress.XtraEditors.LabelControl labelControl39;
		private DevExpress.XtraEditors.CheckEdit cbEkvForceDoc;
		private DevExpress.XtraTab.XtraTabPage tabSperren;
		private DevExpress.XtraEditors.CheckEdit cbLockRezept;
		private DevExpress.XtraEditors.CheckEdit cbLockKunde;
		private DevExpress.XtraEditors.CheckEdit cbLockArtikel;
		private DevExpress.XtraEditors.CheckEdit cbLockAuftrag;
		private DevExpress.XtraEditors.LabelControl labelControl40;
		private DevExpress.XtraEditors.CheckEdit cbLockVersicherung;
		private DevExpress.XtraEditors.CheckEdit cbLockMandant;
		private DevExpress.XtraEditors.LabelControl labelControl43;
		private DevExpress.XtraEditors.LabelControl labelControl42;
		private DevExpress.XtraEditors.SpinEdit dfMaxScanSizeMb;
		private DevExpress.XtraEditors.LabelControl labelControl41;
		private DevExpress.XtraEditors.CheckEdit cbNurGenehmigteAbrechnen;
		private DevExpress.XtraEditors.CheckEdit cbRechnungVerzugDrucken;
		private DevExpress.XtraEditors.CheckEdit cbCheckStatus;
		private DevExpress.XtraEditors.CheckEdit cbKundenAdresseErsetzen;
		private DevExpress.XtraEditors.CheckEdit cbMehr;
		private DevExpress.XtraEditors.CheckEdit cbDruckeRezInfo;
		private DevExpress.XtraEditors.SpinEdit dfAnzKopieMe;
		private DevExpress.XtraEditors.ComboBoxEdit cmbFormMe;
		private DevExpress.XtraEditors.LabelControl labelControl44;
		private DevExpress.XtraTab.XtraTabPage tabSicherung;
		private DevExpress.XtraEditors.CheckEdit cbAutoSaveDb;
		private DevExpress.XtraEditors.LabelControl labelControl45;
		private DevExpress.XtraEditors.CheckEdit cbAutoSaveDakota;
		private DevExpress.XtraEditors.LabelControl lbZiel;
		private DevExpress.XtraEditors.ButtonEdit dfBackupFile;
		private DevExpress.XtraEditors.SpinEdit dfAnzBackupFiles;
		private DevExpress.XtraEditors.LabelControl labelControl46;
		private DevExpress.XtraEditors.CheckEdit cbNoMaskedDateEdit;
		private DevExpress.XtraEditors.CheckEdit cbEkvSingle;
		private DevExpress.XtraEditors.GroupControl groupControl8;
		private DevExpress.XtraEditors.CheckEdit cbRezTaxDrucken;
		private DevExpress.XtraEditors.LabelControl labelControl47;
		private DevExpress.XtraEditors.ComboBoxEdit cmbPrinters;
		private System.Windows.Forms.BindingSource bsMwst;
		private DevExpress.XtraEditors.LookUpEdit cmbMwst;
		private DevExpress.XtraEditors.CheckEdit cbConvertArtikelMwst;
		private DevExpress.XtraEditors.CheckEdit cbZZImmerManuell;
		private DevExpress.XtraEditors.CheckEdit cbTaxierungKeineAbrechWarnung;
		private DevExpress.XtraEditors.CheckEdit cbRechNrManuell;
		private DevExpress.XtraEditors.CheckEdit cbKundeImmerSpeichern;
		private DevExpress.XtraEditors.CheckEdit cbKeineRezeptWarnung;
		private DevExpress.XtraEditors.CheckEdit cbKeineRezeptNummer;
		private DevExpress.XtraEditors.LabelControl labelControl30;
		private DevExpress.XtraTab.XtraTabPage tabPlus;
		private DevExpress.XtraEditors.LabelControl labelControl49;
		private DevExpress.XtraEditors.CheckEdit cbPlusImmerAdmin;
		private DevExpress.XtraEditors.LabelControl labelControl48;
		private DevExpress.XtraEditors.TextEdit dfHimiPfad;
		#endregion

		#region CTOR
		/// <summary>
		/// CTOR
		/// </summary>
		public ProgrammEinstellungenEdit()
			: this(0)
		{
		}

		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="menueId"></param>
		public ProgrammEinstellungenEdit(int menueId)
			: base(menueId)
		{
			CreateStandardButtons = false;

			ShowToolBar = true;
			ShowTitle = true;
			TitleText = FensterTitel.Programmeinstellungen;
			MaskeIcon = Resources.Icons.script_gear;
			SetToolStripButtons();

			InitializeComponent();

			Disposed += ProgrammEinstellungenEdit_Disposed;
			// Without this product option the Dakota actions are only disabled here.
			// OnFirstActivatePanel then also removes the whole tabDakota page, so these controls
			// are never reachable.
			if (!ProductOptions.Dakota)
			{
				pbDakSichern.Enabled = false;
				pbDakUpdate.Enabled = false;
				cbAutoSaveDakota.Enabled = false;
			}

			#region Feldoptionen initialisieren...
			// Noch nicht verwendet: Datenabgleich für Kassen & Versicherung...
			cbKundenAdresseErsetzen.Visible = false;
			#endregion

			#region Initaliisieren
			pbDakSichern.Click += DakotaSichern;
			pbDakUpdate.Click += DakotaUpdate;
			pbEnterKey.Click += EnterNewProductKey;
			pbWvPruefen.Click += CheckWartungsVertrag;
			pbNeuenWvBestellen.Click += BestelleWartungsVertrag;
			// Both download buttons start hidden, but their Click handlers are attached
			// regardless, so making a button visible is enough to make it work.
			pbDownloadMini.Visible = false;
			pbDownloadDakota.Visible = false;
			pbDownloadMini.Click += PbDownloadMiniOnClick;
			pbDownloadDakota.Click += PbDownloadDakotaOnClick;
			pbCheckMini.Click += CheckMiniUpdate;
			pbUpdateKt.Click += CheckUpdateKostenTraeger;
			dfCherryPfad.ButtonClick += DfCherryPfadOnButtonClick;
			
			// The items must exist before SetUpdateFrequency selects one by its text, so the
			// combos are filled ahead of LoadData.
			PopulateFrequency( cmbKtFreq );
			PopulateFrequency( cmbMiniFreq );

			LoadData();
			// Attached after LoadData so the initial load does not run the page-change logic,
			// which would fill the certificate grid before the user opens that tab.
			tabControl.SelectedPageChanged += SelectedPageChanged;
			dfName.Validated += DfNameOnValidated;

			dfBackupFile.ButtonClick += DfBackupFileOnButtonClick;
			// Attached after LoadData, so a stored "checked" value does not open the SQL CE check
			// and its message box while the panel is being built.
			cbAutoSaveDb.CheckedChanged += CbAutoSaveDb_CheckedChanged;

			cmbPrinters.ButtonClick += CmbPrinters_ButtonClick;
			#endregion

			// The download button gets a brand-specific caption. The other captions keep their
			// designer text.
			if (ProductOptions.ProductBrand == ProductBrand.asTax) {
				pbDownloadMini.Text = "Neue asTax-Version herunterladen...";
			}
			
		}
		#endregion

		#region Event-Handling

		#region Event-Handling Druck
		/// <summary>
		/// Only the predefined Delete button is acted on. It clears the printer name text rather
		/// than choosing another list entry.
		/// </summary>
		void CmbPrinters_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			if( e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete ) {
				cmbPrinters.Text = "";
			}
		}
		#endregion

		#region Event-Handling Sichern
		/// <summary>
		/// Only runs its check when the box becomes checked. A short-lived context is opened just
		/// to inspect the connection type. If it is not an SqlCeConnection, the user is told and
		/// the box is unchecked again. That unchecking raises this handler a second time, but with
		/// Checked false it does nothing, so no loop occurs.
		/// </summary>
		void CbAutoSaveDb_CheckedChanged(object sender, EventArgs e) {
			if (cbAutoSaveDb.Checked) {
				using (var c = new Mini302Context(false)) {
					if (!(c.Database.Connection is System.Data.SqlServerCe.SqlCeConnection)) {
						MessageBox.Show("Die Sicherung kann nur für SQL-CE-Datenbanken benutzt werden. " +
										"SQL-Server-Datenbanken können Sie direkt auf dem Datenbank-Server sichern.",
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						cbAutoSaveDb.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// The field holds a directory chosen here, despite its name. Dirty is set only on OK, so a
		/// cancelled dialog leaves both the text and the unsaved-changes state untouched.
		/// </summary>
		void DfBackupFileOnButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			using (var dlg = new FolderBrowserDialog()) {
				dlg.Description = "Verzeichnis für Mini302-Sicherung auswählen";
				if (dlg.ShowDialog() == DialogResult.OK) {
					dfBackupFile.Text = dlg.SelectedPath;
					Dirty = true;
				}
			}
		}
		#endregion

		#region Event-HAndling privat...
		/// <summary>
		/// Runs once per panel, and removed pages stay gone for the panel's lifetime. tabPlus
		/// survives only when ProductType is Dummy; every other tab is removed when its option is
		/// off. LockAdminFunctions runs last and may remove tabLizenz as well.
		/// </summary>
		public override void OnFirstActivatePanel()
		{
			base.OnFirstActivatePanel();
			if (!ProductOptions.PrivatRechnung) {
				tabControl.TabPages.Remove(tabPrivRech);
			}
			if (!ProductOptions.Dakota) {
				tabControl.TabPages.Remove(tabDakota);
			}
			if (ProductOptions.ProductType != ProductType.Dummy) {
				tabControl.TabPages.Remove(tabPlus);
			}
			if (!GlobaleEinstellungen.ZeigeSperrEinstellungen) {
				tabControl.TabPages.Remove(tabSperren);
			}
			LockAdminFunctions();
		}

		/// <summary>
		/// The license tab is hidden only when both conditions hold: multi-mandant mode and a
		/// non-admin user. In single-mandant setups every user keeps the tab.
		/// </summary>
		void LockAdminFunctions() {
			if (ProductOptions.MultiMandant && !GlobaleEinstellungen.UserIsAdmin)
			{
				tabControl.TabPages.Remove(tabLizenz);
			}
		}

		/// <summary>
		/// A folder is accepted only if ReadEgk32.exe exists directly inside it. Otherwise an error
		/// naming the folder is shown and the field keeps its previous text. The dialog starts at
		/// the current path and cannot create new folders.
		/// </summary>
		void DfCherryPfadOnButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs buttonPressedEventArgs)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.SelectedPath = dfCherryPfad.Text;
				dlg.ShowNewFolderButton = false;
				dlg.Description = @"Pfad zum Programm ""ReadEgk32.exe"" auswählen";
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					if (System.IO.File.Exists(System.IO.Path.Combine(dlg.SelectedPath, "ReadEgk32.exe")))
					{
						dfCherryPfad.Text = dlg.SelectedPath;
					}
					else
					{
						MessageBox.Show("Im ausgewählten Verzeichnis \"" + dlg.SelectedPath + "\" wurde die Datei " + "\"ReadEgk32.exe\" nicht gefunden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Unlike the card-reader path, any folder is accepted here, and the user may create a new
		/// one from the dialog. Cancelling leaves the field unchanged.
		/// </summary>
		void DfHimiPfadOnButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			using (FolderBrowserDialog dlg = new FolderBrowserDialog()) {
				dlg.SelectedPath = dfHimiPfad.Text;
				dlg.ShowNewFolderButton = true;
				dlg.Description = @"Verzeichnis zum Download des Hilfsmittelkatalogs";
				if (dlg.ShowDialog() == DialogResult.OK) {
					dfHimiPfad.Text = dlg.SelectedPath;
				}
			}
		}

		/// <summary>
		/// The download itself, and any feedback to the user, is left entirely to UpdateWorker.
		/// </summary>
		void PbDownloadMiniOnClick(object sender, EventArgs eventArgs)
		{
			UpdateWorker.DownloadMini302Setup();
		}

		void PbDownloadDakotaOnClick(object sender, EventArgs eventArgs)
		{
			UpdateWorker.DownloadDakotaSetup();
		}

		/// <summary>
		/// Data is reloaded only when the request reports success, so a cancelled or failed request
		/// leaves the displayed contract state as it was.
		/// </summary>
		void BestelleWartungsVertrag(object sender, EventArgs e)
		{
			if (LicenseWorker.BeantrageWartungsvertrag())
			{
				LoadData();
			}
		}

		void CheckWartungsVertrag(object sender, EventArgs e)
		{
			// A null result means nothing was read, so the panel stays as it is and no message
			// appears. Otherwise the reload comes before the message, so the new validity dates
			// are already visible when the user confirms.
			var t = LicenseWorker.ReadLicenseFileToIni(false);
			if (t != null)
			{
				LoadData();
				MessageBox.Show(Resources.Meldungen.WvAktualisiert, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void CheckMiniUpdate(object sender, EventArgs e)
		{
			// When the info check returns false, the method ends silently without any message.
			if (UpdateWorker.CheckDownloadKundenInfoNecessary(true))
			{
				var sb = new StringBuilder();
				sb.AppendLine("Prüfung auf neue Updates abgeschlossen.");
				// The non-short-circuit | evaluates both availability checks, and each check is
				// called again below to choose the message lines. For example, if only a new
				// Mini302 version exists, the message holds the completion line plus "Neue
				// Mini302-Version verfügbar."
				if (UpdateWorker.IsNewMiniAvailable() | UpdateWorker.IsNewDakotaAvailable())
				{
					if (UpdateWorker.IsNewMiniAvailable())
					{
						sb.AppendLine("Neue Mini302-Version verfügbar.");
					}
					if (UpdateWorker.IsNewDakotaAvailable())
					{
						sb.AppendLine("Neue dakota.el-Version verfügbar.");
					}
				}
				else
				{
					sb.AppendLine("Keine Softwareupdates verfügbar.");
				}
				MessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void CheckUpdateKostenTraeger(object sender, EventArgs e)
		{
			// Either branch shows an informational message; this handler does not start a download
			// itself.
			if (UpdateWorker.CheckDownloadKostentraegerNecessary(true))
			{
				MessageBox.Show("Neue Kostenträger können heruntergeladen werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("Kostenträger sind bereits aktuell", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The dialog handles entering the key. LoadData refreshes the license labels only after
		/// OK.
		/// </summary>
		void EnterNewProductKey(object sender, EventArgs e)
		{
			using (var d = new EnterSerialNumberDlg())
			{
				if (d.ShowDialog() == DialogResult.OK)
				{
					LoadData();
				}
			}
		}

		/// <summary>
		/// The label is taken from the stored setting, not from the return value, and is updated
		/// only when the update reports success.
		/// </summary>
		void DakotaUpdate(object sender, EventArgs e)
		{
			if (DakotaWorker.StammdatenUpdate())
			{
				lbLetztesUpdate.Text = GespeicherteEinstellungen.LetztesUpdateDakota.ToShortDateString();
			}
		}

		/// <summary>
		/// Same pattern as DakotaUpdate: the displayed date changes only after a successful backup,
		/// read back from GespeicherteEinstellungen.
		/// </summary>
		void DakotaSichern(object sender, EventArgs e)
		{
			if (DakotaWorker.Sicherung())
			{
				lbLetzteSicherung.Text = GespeicherteEinstellungen.LetzteSicherungDakota.ToShortDateString();
			}
		}

		/// <summary>
		/// Only tabDakota triggers work here. PopDakota guards itself with _dakotaLoaded, so
		/// repeated switches to the tab are cheap once loading has finished.
		/// </summary>
		void SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (e.Page == tabDakota)
			{
				PopDakota();
			}
		}

		/// <summary>
		/// Rebuilds the four form lists, fills the matching combos through one shared lambda, then
		/// sets the fixed three-entry combo for health-insurance invoices. Each combo is cleared
		/// before AddRange, so repeated calls do not duplicate entries.
		/// </summary>
		void PopForms() {
			_kvFormulare = GetAllForms(FormularTyp.FormularKv);
			_prFormulare = GetAllForms(FormularTyp.FormularBelegR);
			_zzFormulare = GetAllForms(FormularTyp.FormularZzRe);
			_meFormulare = GetAllForms(FormularTyp.FormularBruecheMeldung);
			var items = new Action<List<Formular>, DevExpress.XtraEditors.ComboBoxEdit>((t, c) =>
				{
					c.Properties.Items.Clear();
					c.Properties.Items.AddRange(t);
				});
			items(_kvFormulare, cmbFormKv);
			items(_prFormulare, cmbFormPr);
			items(_zzFormulare, cmbFormZz);
			items(_meFormulare, cmbFormMe);
			cmbKkFormular.Properties.Items.Clear();
			cmbKkFormular.Properties.Items.AddRange(new object[] { "Einzelaufstellung mit Versichertennamen", "Einzelaufstellung ohne Versichertennamen", "Sammelabrechnung" });
			// The stored number is cast to FormularTyp and mapped to a fixed combo position. For
			// example, a stored FormularAbrechnungKkLsSammel gives index 2. Any other value,
			// including an unknown one, falls back to index 0.
			switch ((FormularTyp)GespeicherteEinstellungen.StandardKkRechnungsFormular) {
				case FormularTyp.FormularAbrechnungKk: cmbKkFormular.SelectedIndex = 0; break;
				case FormularTyp.FormularAbrechnungKkLsEinzel: cmbKkFormular.SelectedIndex = 1; break;
				case FormularTyp.FormularAbrechnungKkLsSammel: cmbKkFormular.SelectedIndex = 2; break;
				default: cmbKkFormular.SelectedIndex = 0; break;
			}
			// If the configured form returned by FormularWorker is not found by IndexOf in the
			// list, the index is -1 and no entry is selected.
			cmbFormKv.SelectedIndex = _kvFormulare.IndexOf(FormularWorker.GetEingestelltesFormular(FormularTyp.FormularKv, _kvFormulare));
			cmbFormPr.SelectedIndex = _prFormulare.IndexOf(FormularWorker.GetEingestelltesFormular(FormularTyp.FormularBelegR, _prFormulare));
			cmbFormZz.SelectedIndex = _zzFormulare.IndexOf(FormularWorker.GetEingestelltesFormular(FormularTyp.FormularZzRe, _zzFormulare));
			cmbFormMe.SelectedIndex = _meFormulare.IndexOf(FormularWorker.GetEingestelltesFormular(FormularTyp.FormularBruecheMeldung, _meFormulare));
		}

		/// <summary>
		/// The standard form is appended to the stored forms, and the result is sorted by Name, so
		/// the combo shows it in alphabetical position rather than last. ToList returns a new list,
		/// which PopForms keeps in the fields.
		/// </summary>
		List<Formular> GetAllForms(FormularTyp formularTyp) {
			var forms = FormularWorker.GetAlleFormulare(formularTyp);
			forms.Add(FormularWorker.GetStandardFormular(formularTyp));
			return forms.OrderBy(f => f.Name).ToList();
		}

		/// <summary>
		/// Items are the enum names in the order Nie, Tag, Monat. SetUpdateFrequency selects by the
		/// same ToString text, so this text must stay in step with the enum.
		/// </summary>
		void PopulateFrequency(DevExpress.XtraEditors.ComboBoxEdit cmb)
		{
			cmb.Properties.Items.Clear();
			cmb.Properties.Items.Add(UpdateWorker.Frequenz.Nie.ToString());
			cmb.Properties.Items.Add(UpdateWorker.Frequenz.Tag.ToString());
			cmb.Properties.Items.Add(UpdateWorker.Frequenz.Monat.ToString());
		}

		/// <summary>
		/// Flow: return if already loaded; show an error text and return if the component is not
		/// installed; show the version; load the certificates into the grid; then mark the tab as
		/// loaded.
		/// </summary>
		void PopDakota()
		{
			if (_dakotaLoaded) return;

			DakotaProgrammInfo info = Dakota.ProgrammInfo;
			if (!info.IstInstalliert)
			{
				lbDakotaVersion.Text = "Fehler: dakota ist nicht installiert";
				return;
			}
			// BuildText is preferred when it is non-empty. Otherwise the label is made from a
			// fixed prefix and DakotaVersion, and both cases end with " installiert".
			lbDakotaVersion.Text = (string.IsNullOrEmpty(info.BuildText) ? "dakota.le Version " + info.DakotaVersion : info.BuildText) + " installiert";

			// A PelnelixGeneralException only shows a warning. _dakotaLoaded is still set
			// afterwards, so the warning appears once and the grid keeps its earlier data source
			// on later visits.
			try
			{
				// Zertifikate laden...
				_zertifikate = Dakota.GetBenutzerZertifikate();
				bsZert.DataSource = _zertifikate;
			}
			catch (PelnelixGeneralException)
			{
				MessageBox.Show("Auf die dakota-Zertifikate kann nicht zugegriffen werden. Prüfen Sie, ob" + " dakota richtig installiert ist.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			_dakotaLoaded = true;
		}

		/// <summary>
		/// Each call sets the bounds to 1 and 99 before it assigns the value.
		/// </summary>
		void SetSpinField(DevExpress.XtraEditors.SpinEdit spinEdit, int wert)
		{
			spinEdit.Properties.MinValue = Convert.ToDecimal(1);
			spinEdit.Properties.MaxValue = Convert.ToDecimal(99);
			spinEdit.Value = wert;
		}

		/// <summary>
		/// The selection is made by text, not by index, so it depends on PopulateFrequency having
		/// added the same enum names first.
		/// </summary>
		void SetUpdateFrequency(DevExpress.XtraEditors.ComboBoxEdit cmb,
			UpdateWorker.Frequenz frequenz)
		{
			cmb.SelectedItem = frequenz.ToString();
		}
		#endregion
		#endregion
	}
}
