/*
 * Hosts the application's main window, which wires menu commands to dialogs, workers and a
 * MainMenu panel, and handles backups on exit. OnLoad lays out the info panels by dialog mode,
 * creates the MainMenu and hides the menu entries the licence or settings do not allow.
 * CreateWindows then handles selected menu IDs itself or passes them on to the MainMenu, and
 * passes all other IDs to WindowCreator. OnClosing can offer an automatic backup to the configured
 * path, then deletes temporary files.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Anwendung;
using Pin.Tools.Security;

namespace Pin.Mini302.UI_Forms
{
	public class DummyMainWindow: PinMainWindow
	{
		/// <summary>
		/// Assigned only in OnLoad, so it is null until then; the command handlers that call it
		/// rely on the window having loaded.
		/// </summary>
		private MainMenu _mainMenu = null;

		private System.ComponentModel.IContainer components;

		public DummyMainWindow()
		{
			InitializeComponent();

			// Picks the window icon by product brand; any brand other than this one gets the
			// default icon.
			if (Pin.Mini302.Connect.Licensing.ProductOptions.ProductBrand == Pin.Mini302.Connect.Licensing.ProductBrand.NorvaBexSoftware)
				this.Icon = Pin.Mini302.Resources.Icons.NorvaBex;
			else
				this.Icon = Pin.Mini302.Resources.Icons.M302Icon;

			this.Activated += OnActivated;
		}

		private void OnActivated(object sender, EventArgs eventArgs)
		{
			// Null-conditional because activation can in principle happen while _mainMenu has not
			// been assigned yet.
			_mainMenu?.RefreshInfoPanel();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// In dialog mode both info areas are hidden and the splitter collapses to panel 2;
			// otherwise the window gets a fixed size of 1024 by 850.
			infoContainter.Visible = !GlobaleEinstellungen.DialogModus;
			infoWorkContainer.Panel1.Visible = !GlobaleEinstellungen.DialogModus;

			if (GlobaleEinstellungen.DialogModus)
			{
				infoWorkContainer.SplitterPosition = 0;
				infoWorkContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
			}
			else
			{
				this.Size = new System.Drawing.Size(1024, 850);
			}
	
			_mainMenu = new MainMenu();
			// The MainMenu instance is handed over through a factory delegate, so the same object
			// stays reachable from _mainMenu for the command handlers below.
			TordaLia.WinCtl.AddOrShowPanel(()=>
			{
				return _mainMenu;
			}, 0, 0, IntPtr.Zero);

			// Runs after the panel is shown, so menu entries are hidden only once the window has
			// loaded.
			RemoveMenueItems(); 
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// If a handler cancelled the close, no backup is offered and temporary files are kept.
			if (e.Cancel) return;

			if (GespeicherteEinstellungen.AutoSaveDakota | GespeicherteEinstellungen.AutoSaveDatabase)
			{
				string message = string.Empty;
				// Both flags set gives one combined question; exactly one set gives the matching
				// question. The outer check ensures message is never left empty.
				if (GespeicherteEinstellungen.AutoSaveDakota & GespeicherteEinstellungen.AutoSaveDatabase)
					message = $"Sollen die Mini302-Datenbank und die dakota-Daten jetzt nach \"{GespeicherteEinstellungen.AutoSavePath}\" gesichert werden?";
				else if (GespeicherteEinstellungen.AutoSaveDakota)
					message = $"Sollen die dakota-Daten jetzt nach \"{GespeicherteEinstellungen.AutoSavePath}\" gesichert werden?";
				else if (GespeicherteEinstellungen.AutoSaveDatabase)
					message = $"Soll die Mini302-Datenbank jetzt nach \"{GespeicherteEinstellungen.AutoSavePath}\" gesichert werden?";

				if (MessageBox.Show(message, Application.ProductName + " Datensicherung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Called before either backup runs.
					TordaLia.Ini.SaveCache();
					if (GespeicherteEinstellungen.AutoSaveDakota)
						DakotaAutosichern();
					if (GespeicherteEinstellungen.AutoSaveDatabase)
						DatenbankAutosichern();
				}
			}

			// Runs whether the user answered Yes or No.
			GlobaleEinstellungen.DeleteTempFiles();
		}
		private void RemoveMenueItems()
		{
			ToolStripMenuItem mnuNeu = TordaLia.MainWindow.MainMenuStrip.Items[M302Menue.Neu.ToString()] as ToolStripMenuItem;
			ToolStripMenuItem mnuDaten = TordaLia.MainWindow.MainMenuStrip.Items[M302Menue.Daten.ToString()] as ToolStripMenuItem;
			ToolStripMenuItem abrechnungMenu = TordaLia.MainWindow.MainMenuStrip.Items[M302Menue.Abrechnung.ToString()] as ToolStripMenuItem;
			ToolStripMenuItem mnuEinstellungen = TordaLia.MainWindow.MainMenuStrip.Items[M302Menue.Einstellungen.ToString()] as ToolStripMenuItem;

			// Each block hides entries when the feature is unlicensed or locked in the saved
			// settings. One lock setting hides both the order and the private invoice entries.
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.ArtikelStamm | Pin.Mini302.Einstellungen.GespeicherteEinstellungen.LockArtikelStamm)
			{
				DisableAndHideMenuItem(mnuNeu, M302Menue.Artikel_Edit);
				DisableAndHideMenuItem(mnuEinstellungen, M302Menue.Artikelgruppen_Edit);
			}
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.KundenStamm | Pin.Mini302.Einstellungen.GespeicherteEinstellungen.LockKundenStamm)
			{
				DisableAndHideMenuItem(mnuNeu, M302Menue.Kunde_Edit); 
			}
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.Auftrag | Pin.Mini302.Einstellungen.GespeicherteEinstellungen.LockAuftragPrivatRechnung)
			{
				DisableAndHideMenuItem(mnuNeu, M302Menue.Auftrag_Edit);
			}
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.PrivatRechnung | Pin.Mini302.Einstellungen.GespeicherteEinstellungen.LockAuftragPrivatRechnung)
			{
				DisableAndHideMenuItem(abrechnungMenu, M302Menue.Privatrechnungen_erstellen);
				// Checked here because the Formulare submenu is looked up on mnuEinstellungen
				// before the helper's own null check could apply.
				if (mnuEinstellungen != null)
					DisableAndHideMenuItem(mnuEinstellungen.DropDownItems[M302Menue.Formulare.ToString()] as ToolStripMenuItem, 
						M302Menue.Textbausteine_PrivRech_Edit);
			}
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.Ekv)
			{
				DisableAndHideMenuItem(mnuDaten, M302Menue.Ekv_Senden);
				DisableAndHideMenuItem(mnuEinstellungen, M302Menue.Zugangsdaten_Ekv);
				DisableAndHideMenuItem(mnuNeu, M302Menue.Rezept_aus_eKV_importieren);
			}
			// This reduces to "not licensed or not admin". For example, with MultiMandant licensed
			// and UserIsAdmin false, the second term is true, so client selection and user editing
			// are hidden.
			if (!Pin.Mini302.Connect.Licensing.ProductOptions.MultiMandant | 
				Pin.Mini302.Connect.Licensing.ProductOptions.MultiMandant & !Pin.Mini302.Datenbank.Einstellungen.GlobaleEinstellungen.UserIsAdmin)
			{
				DisableAndHideMenuItem(mnuDaten, M302Menue.Mandanten_Select);
				DisableAndHideMenuItem(mnuEinstellungen, M302Menue.Programmbenutzer_Edit); 
			}

			if (Pin.Mini302.Connect.Licensing.ProductOptions.ProductType == Pin.Mini302.Connect.Licensing.ProductType.CashBox)
			{
				DisableAndHideMenuItem(mnuEinstellungen, M302Menue.SichernWiederherstellen);
			}
		}
		/// <summary>
		/// Looks up the child by the enum name as item key. A null parent is ignored silently,
		/// while a missing child is only logged, so a renamed menu item fails without an exception.
		/// </summary>
		private void DisableAndHideMenuItem(ToolStripMenuItem parentMenu, M302Menue menuItem)
		{
			if (parentMenu != null)
			{
				ToolStripItem item = parentMenu.DropDownItems[menuItem.ToString()];
				if (item != null)
				{
					item.Visible = false;
					item.Enabled = false;
				}
				else TordaLia.Logger.Error($"Menuitem {menuItem.ToString()} int Menü {parentMenu.Name} nicht gefunden.");
			}
		}
		public override void CreateWindows(PinMenueIdEventArgs e, int intNo)
		{
			// Each listed ID is handled here and returns early; only IDs not matched fall through
			// to WindowCreator with intNo and the MainMenu.
			if (e.Anwendung.MenueID == (int)M302Menue.Kostentraeger_aktualisieren)
			{
				KtLesen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.HimiKatalog_aktualisieren)
			{
				HimiKatalogLesen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Kostentraeger_freischalten)
			{
				KtFreischalten();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Ekv_Senden)
			{
				_mainMenu.EkvSendenEmpfangen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Rezepte_Abrechnen)
			{
				_mainMenu.RezepteAbrechnen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Privatrechnungen_erstellen)
			{
				_mainMenu.PrivatRechnungenErstellen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Kassenvertraege_Select)
			{
				_mainMenu.KassenVetraegeBearbeiten();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Mandanten_Select)
			{
				_mainMenu.MandantenBearbeiten();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Annahmestellen_ueberschreiben_Select)
			{
				_mainMenu.AnnahemstellenBearbeiten();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Uebertragungsnummern_Edit)
			{
				_mainMenu.UebertragunsNummernBearbeiten();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Rezept_kopieren)
			{
				_mainMenu.RezeptKopieren();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Datenbank_sichern)
			{
				DatenbankSichern();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Datenbank_wiederherstellen)
			{
				DatenbankWiederherstellen();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.CSV_Import)
			{
				this.CsvImport();
				return;
			}
			if (e.Anwendung.MenueID == (int)M302Menue.Rezept_aus_eKV_importieren)
			{
				RezeptImport();
				return;
			}
			
			WindowCreator.CreateWindow(e.Anwendung.MenueID, intNo, _mainMenu);
		}

		private void RezeptImport()
		{
			Pin.Mini302.Worker.EkvWorker ekvWorker = new EkvWorker();
			// A null result means the import failed; on success the imported record is opened in
			// the prescription edit window.
			Pin.Mini302.Datenbank.Daten.Kopf expliziteRezeptMitEkv = ekvWorker.ImportEkv();
			if (expliziteRezeptMitEkv == null)
			{
				MessageBox.Show("Der eKV konnte nicht importiert werden.", Application.ProductName,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			WindowCreator.CreateWindow((int)M302Menue.Rezept_Edit, expliziteRezeptMitEkv, _mainMenu);
		}

		private void CsvImport()
		{
			string message =
				"Mit dieser Funktion können Sie Kunden- oder Artikeldaten aus anderen Programmen in Mini302 importieren. Sie sollten vor dem Import eine Datensicherung anlegen.";
			
			// The key "csvimport" is passed to the warning dialog; only Cancel aborts, and any
			// other result continues to the import dialog.
			using (Pin.Mini302.UI_Dialogs.BaseDismissableWarningDlg splashDialog = new Pin.Mini302.UI_Dialogs.BaseDismissableWarningDlg("CSV-Import", message, "csvimport"))
			{
				if (splashDialog.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
			}
			using(Pin.Mini302.UI_Dialogs.CsvImportDlg csvImportDlg = new Pin.Mini302.UI_Dialogs.CsvImportDlg())
			{
				csvImportDlg.ShowDialog(this);
			}
		}
		private void DatenbankWiederherstellen()
		{
			DatenSicherungsWorker dbWorker = new DatenSicherungsWorker();
			// Passes false to Wiederherstellen, as the shown code does for every restore started
			// from the menu.
			dbWorker.Wiederherstellen(false); 
		}

		private void DatenbankSichern()
		{
			DatenSicherungsWorker dbWorker = new DatenSicherungsWorker();
			dbWorker.Sichern();
		}
		private bool DatenbankAutosichern()
		{
			// An empty or whitespace path stops the backup with an error message and returns
			// false; the caller in OnClosing ignores the result.
			if (string.IsNullOrWhiteSpace(GespeicherteEinstellungen.AutoSavePath))
			{
				MessageBox.Show("Der Pfad für die automatische Sicherung ist nicht eingestellt. \r\nStellen Sie den Pfad in den Programmeinstellungen unter \"Sicherung\" ein.",
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			DatenSicherungsWorker dbWorker = new DatenSicherungsWorker();
			dbWorker.Autosave();
			return true; 
		}

		private static void DakotaAutosichern()
		{
			// A new backup is made only if the last one dates from before today; the existing
			// backup is copied to the configured path in either case.
			if (GespeicherteEinstellungen.LetzteSicherungDakota.Date < DateTime.Today)
			{
				DakotaWorker.Sicherung();
			}
			TordaLia.Logger.Info($"Automatische Sicherung dakota nach {GespeicherteEinstellungen.AutoSavePath}");
			DakotaWorker.CopySicherung(GespeicherteEinstellungen.AutoSavePath);
		}

		private void KtFreischalten()
		{
			using (Pin.Mini302.UI_Dialogs.KostentraegerNormalbetriebEditDlg kostentraegerEditDlg = new Pin.Mini302.UI_Dialogs.KostentraegerNormalbetriebEditDlg())
			{
				kostentraegerEditDlg.ShowDialog();
			}
		}

		private void KtLesen()
		{
			KostentraegerEinleseWorker worker = new KostentraegerEinleseWorker();
			worker.Aktualisieren(false);
		}

		private void HimiKatalogLesen()
		{
			UpdateWorker.DownloadHilfsmittelKatalog();
		}
		
		/// <summary>
		/// The empty override replaces the base implementation, so calling ShowLogin on this window
		/// does nothing.
		/// </summary>
		protected override void ShowLogin()
		{

		}
		
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, before the base class
			// cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.infoWorkContainer)).BeginInit();
			this.infoWorkContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoContainter)).BeginInit();
			this.infoContainter.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoWorkContainer
			// 
			this.infoWorkContainer.Size = new System.Drawing.Size(709, 444);
			// 
			// infoContainter
			// 
			this.infoContainter.Size = new System.Drawing.Size(172, 444);
			// 
			// DummyMainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 490);
			this.Name = "DummyMainWindow";
			((System.ComponentModel.ISupportInitialize)(this.infoWorkContainer)).EndInit();
			this.infoWorkContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infoContainter)).EndInit();
			this.infoContainter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
