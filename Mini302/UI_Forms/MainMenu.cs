/*
 * Builds the application's start panel: a collapsible info panel of status messages on top, a tool
 * bar, and a tab control whose pages each host a select form that is created on first visit and
 * lists recipes, eKVs, invoices, orders, customers, articles or cost bearers. The constructor adds
 * entries to the host window's menu, fills the info panel and hides pages the product options
 * exclude; for admins it also starts three background checks whose completion handlers add
 * download messages and force the panel open. Every info message routes its click through
 * InfoClicked, which dispatches on the sender reference. Tool bar, table menu and print button act
 * on whichever BaseSelectForm sits on the selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Pin.Pelnelix.Edifact.Dakota;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SelectForms;
using Pin.Mini302.UI_SplashWait;
using Pin.Mini302.Worker;
using SellaRen;
using Pin.Tools;
using Pin.Tools.Helpers;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Forms
{
	public partial class MainMenu : PinPanelChildV2
	{
		/// <summary>
		/// Background workers exist only for admin users; for others these three fields stay null.
		/// </summary>
		private BackgroundWorker _ktBackgroundWorker;
		private BackgroundWorker _updateBackgroundWorker;
		private BackgroundWorker _himiKatalogBackgroundWorker;
		/// <summary>
		/// Written by the DoWork handler on a worker thread and read afterwards in the
		/// RunWorkerCompleted handler, so the value is set before it is checked.
		/// </summary>
		private bool _ktUpdateAvailable;
		private bool _himiKatalogUpdateAvailable;

		/// <summary>
		/// Holds two images per tab, the coloured one at index 2n and its grayscale copy at 2n+1,
		/// where n is the tab's position in TabPages.
		/// </summary>
		private readonly ImageList _tabPageImages = new ImageList();
		/// <summary>
		/// The select forms stay null until PopTabPage first shows their tab; after that they are
		/// reused and only reloaded.
		/// </summary>
		private RezeptSelectForm _rezeptSelectForm;
		private RechnungKasseSelectForm _rechnungKasseSelectForm;
		private VorgangPrivatSelectForm _rechnungPrivatSelectForm;
		private VorgangPrivatSelectForm _auftragSelectForm;
		private KundeSelectForm _kundeSelectForm;
		private ArtikelSelectForm _artikelSelectForm;
		private EkvSelectForm _ekvSelectForm;
		private KostenTraegerSelectForm _ktSelectForm;

		/// <summary>
		/// Info elements that the product options or the current state do not call for are never
		/// created and stay null; InfoClicked then never matches them.
		/// </summary>
		private MainInfoElement _ikNummerInfo;
		private MainInfoElement _ekvVersandInfo;
		private MainInfoElement _dakotaInfo;
		private MainInfoElement _ktDownloadInfo;
		private MainInfoElement _himiKatalogDownloadInfo;
		private MainInfoElement _miniDownloadInfo;
		private MainInfoElement _dakotaDownloadInfo;
		private MainInfoElement _wvAbgelaufenInfo;
		private MainInfoElement _mandantInfo;
		private MainInfoElement _databaseSizeInfo;
		private MainInfoElement _dakotaSicherungInfo;
		private MainInfoElement _dakotaUpdateInfo;

		/// <summary>
		/// Splitter position for the expanded info panel, recalculated whenever an element is
		/// added; OpenCloseInfoPanel restores it when expanding.
		/// </summary>
		private int _infoPanelHeightOpen;

		private ToolStripMenuItem _menuTabelleMain;
		private ToolStripMenuItem _menuTabelleGroup;
		private ToolStripMenuItem _menuTabelleFind;
		private ToolStripMenuItem _menuTabelleFilter;
		private ToolStripMenuItem _menuTabelleShowDeleted;
		private ToolStripMenuItem _menuTabelleSaveLayout;
		private ToolStripMenuItem _druckVorschau;
		private ToolStripMenuItem _druckGleich;
		private ToolStripMenuItem _hilfeUeber;
		private ToolStripMenuItem _hilfeVersionsHistory;
		private ToolStripMenuItem _quickSupport;
		private ToolStripMenuItem _analyseDatei;
		private PrintButton _printButton;
		/// <summary>
		/// Finished OCR results waiting to be turned into recipes; being a stack, the most recent
		/// scan is handled first.
		/// </summary>
		private readonly Stack<OcrResultEventArgs> _ocrRezepte = new Stack<OcrResultEventArgs>();
		private MainInfoElement _ocrScan;
		/// <summary>
		/// Scans started but not yet reported back by OcrWorker; incremented in RezeptScannen and
		/// decremented when a result arrives.
		/// </summary>
		private int _ocrActiveScans = 0;

		public MainMenu()
		{
			InitializeComponent();

			// The start panel itself cannot be closed by the user through a close button.
			NoCloseButton = true;

			ShowTitle = true;
			ShowToolBar = false;
			TitleText = $"{ProductOptions.ProductBrand} {ProductOptions.ProductType} - {ProductOptions.GetProductDescription()}, Version {Application.ProductVersion}";
			// For every product type except Free the saved customer number is appended to the
			// title.
			if ( ProductOptions.ProductType != ProductType.Free )
				TitleText = $"{TitleText}, Kunde Nr. {GespeicherteEinstellungen.SystemKundeNummer}";

			// CreateInfoPanel must run before anything calls CalculateInfoPanelHeight or
			// OpenCloseInfoPanel, since it creates _ikNummerInfo and stores the open/closed flag
			// in pbDrop.Tag.
			CreateMenu();
			CreateInfoPanel();
			SetTabPageImages();
			HideTabPages();

			// The handler is attached before the first PopTabPage, and that first call fills the
			// tab the designer preselected, which is the recipe tab.
			tabCtlUebersicht.SelectedPageChanged += Tab_SelectedPageChanged;
			PopTabPage( tabCtlUebersicht.SelectedTabPage );


			if ( Datenbank.Einstellungen.GlobaleEinstellungen.UserIsAdmin )
			{
				// Each check runs on its own worker; its completion handler runs after DoWork has
				// finished and adds an info element only if an update was found.
				_ktBackgroundWorker = new BackgroundWorker();
				_ktBackgroundWorker.DoWork += CheckDownloadKtInfo;
				_ktBackgroundWorker.RunWorkerCompleted += KtBackgroundWorkerOnRunWorkerCompleted;

				_himiKatalogBackgroundWorker = new BackgroundWorker();
				_himiKatalogBackgroundWorker.DoWork += CheckDownloadHimiKatalogInfo;
				_himiKatalogBackgroundWorker.RunWorkerCompleted += HimiKatalogBackgroundWorkerOnRunWorkerCompleted;

				_updateBackgroundWorker = new BackgroundWorker();
				_updateBackgroundWorker.DoWork += CheckDownloadUpdateInfo;
				_updateBackgroundWorker.RunWorkerCompleted += UpdateBackgroundWorkerOnRunWorkerCompleted;

				_ktBackgroundWorker.RunWorkerAsync();
				_himiKatalogBackgroundWorker.RunWorkerAsync();
				_updateBackgroundWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// The result of this call is not stored; the completion handler asks UpdateWorker
		/// separately whether a new program or Dakota version exists.
		/// </summary>
		private void CheckDownloadUpdateInfo( object sender, DoWorkEventArgs e )
		{
			UpdateWorker.CheckDownloadKundenInfoNecessary( false );
		}

		public override void OnFirstActivatePanel()
		{
			base.OnFirstActivatePanel();

			// The tool bar and the print button are built on first activation, not in the
			// constructor, so _printButton is null until this has run.
			CreateMainToolBar();
			// From here on each finished OCR scan is pushed onto _ocrRezepte through
			// OcrWorkerOnOcrResultReady.
			OcrWorker.OcrResultReady += OcrWorkerOnOcrResultReady;
		}

		public override bool Close()
		{
			// Layouts of all tabs that have a select form are written before the base class closes
			// the panel.
			SaveTableLayout();
			return base.Close();
		}

		#region ------ Info Panel ---

		private void CheckDownloadKtInfo( object sender, DoWorkEventArgs doWorkEventArgs )
		{
			_ktUpdateAvailable = UpdateWorker.CheckDownloadKostentraegerNecessary( false );
		}

		private void CheckDownloadHimiKatalogInfo( object sender, DoWorkEventArgs doWorkEventArgs )
		{
			_himiKatalogUpdateAvailable = UpdateWorker.CheckDownloadHimiKatalogNecessary( false );
		}

		// ReSharper disable once UnusedParameter.Local
		private void KtBackgroundWorkerOnRunWorkerCompleted( object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs )
		{
			// Only when the background check found new cost bearers is a severity-2 message added
			// and wired to InfoClicked.
			if ( _ktUpdateAvailable )
			{
				_ktDownloadInfo = new MainInfoElement( "Neue Kostenträger verfügbar", 2, "Klicken Sie hier, um die neuen Kostenträger herunterzuladen" );
				AddInfoElement( _ktDownloadInfo );
				_ktDownloadInfo.InfoClicked += InfoClicked;
				ForceOpenInfoPanel();
			}
		}

		// ReSharper disable once UnusedParameter.Local
		private void HimiKatalogBackgroundWorkerOnRunWorkerCompleted( object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs )
		{
			if (_himiKatalogUpdateAvailable)
			{
				_himiKatalogDownloadInfo = new MainInfoElement("Neues Hilfsmittelverzeichnis verfügbar", 2, "Klicken Sie hier, um das neue Verzeichnis herunterzuladen");
				AddInfoElement(_himiKatalogDownloadInfo);
				_himiKatalogDownloadInfo.InfoClicked += InfoClicked;
				ForceOpenInfoPanel();
			}
		}

		private void UpdateBackgroundWorkerOnRunWorkerCompleted( object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs )
		{
			// Both checks are independent, so a new program version and a new Dakota version can
			// each add their own message.
			if (UpdateWorker.IsNewMiniAvailable())
			{
				_miniDownloadInfo = new MainInfoElement( "Neue Mini302-Version verfügbar", 1, "Klicken Sie hier, um die neue Version herunterzuladen." );
				AddInfoElement( _miniDownloadInfo );
				_miniDownloadInfo.InfoClicked += InfoClicked;
				ForceOpenInfoPanel();
			}
			if(UpdateWorker.IsNewDakotaAvailable())
			{
				_dakotaDownloadInfo = new MainInfoElement("Neue Dakota-Version verfügbar", 1, "Klicken Sie hier, um die neue Version herunterzuladen.");
				AddInfoElement(_dakotaDownloadInfo);
				_dakotaDownloadInfo.InfoClicked += InfoClicked;
				ForceOpenInfoPanel();
			}
		}

		/// <summary>
		/// Recomputes the height first so the newly added element fits, then expands the panel only
		/// if it is currently collapsed; an already open panel keeps its state.
		/// </summary>
		private void ForceOpenInfoPanel()
		{
			CalculateInfoPanelHeight();
			// pbDrop.Tag holds true while the panel is expanded; it is set in CreateInfoPanel, so
			// this unboxing relies on that having run.
			if ( ( bool )pbDrop.Tag == false )
				OpenCloseInfoPanel();
		}

		private void CreateMainToolBar()
		{
			toolMain.GripStyle = ToolStripGripStyle.Hidden;
			toolMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			//Kassenrezepte
			ToolStripDropDownButton rezeptDropDownButton =
				new ToolStripDropDownButton( "Neues Rezept", Pin.Mini302.Resources.Icons.rezept, MainToolClick, "REZEPTDROP" )
				{
					DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
					TextImageRelation = TextImageRelation.ImageAboveText,
					ImageAlign = ContentAlignment.TopCenter,
					TextAlign = ContentAlignment.BottomCenter
				};
			toolMain.Items.Add( rezeptDropDownButton );

			// The OCR entry is always created but only added to the drop-down when the OCR option
			// is licensed.
			ToolStripMenuItem ocrScannenToolItem = new ToolStripMenuItem( "Neues Rezept von Scanner oder Foto", Pin.Mini302.Resources.Icons.image_star, MainToolClick, "REZEPTOCR" );
			ToolStripMenuItem rezeptCopyToolItem = new ToolStripMenuItem( "Markiertes Rezept kopieren", Pin.Mini302.Resources.Icons.rezept, MainToolClick, "REZEPTCOPY" );
			ToolStripMenuItem rezeptNewToolItem = new ToolStripMenuItem( "Neues Rezept", Pin.Mini302.Resources.Icons.rezept, MainToolClick, "REZEPT" );
			rezeptDropDownButton.DropDownItems.AddRange( new ToolStripItem[] { rezeptNewToolItem, rezeptCopyToolItem });

			if ( ProductOptions.Ocr ) rezeptDropDownButton.DropDownItems.Add( ocrScannenToolItem );

			//eKV senden/abholen
			if ( ProductOptions.Ekv ) toolMain.Items.Add( new ToolStripButton( "eKV senden/empf.", Pin.Mini302.Resources.Icons.mail__arrow, MainToolClick, "EKVSEND" ) );

			//Rezepte abrechnen
			toolMain.Items.Add( new ToolStripButton( "Rez. abrech.", Pin.Mini302.Resources.Icons.money_euro, MainToolClick, "RECHNUNGKASSE" ) );

			//Neuer Auftrag
			if ( ProductOptions.Auftrag & !GespeicherteEinstellungen.LockAuftragPrivatRechnung )
				toolMain.Items.Add( new ToolStripButton( "Neuer Auftrag", Pin.Mini302.Resources.Icons.page_white_edit, MainToolClick, "AUFTRAG" ) );

			//RechnungPrivat
			if ( ProductOptions.PrivatRechnung & !GespeicherteEinstellungen.LockAuftragPrivatRechnung )
				toolMain.Items.Add( new ToolStripButton( "Auftr. abrech.", Pin.Mini302.Resources.Icons.rechnung_priv, MainToolClick, "RECHNUNGPRIVAT" ) );

			//Neuer Kunde
			if ( ProductOptions.KundenStamm & !GespeicherteEinstellungen.LockKundenStamm )
				toolMain.Items.Add( new ToolStripButton( "Neuer Kunde", Pin.Mini302.Resources.Icons.user_add, MainToolClick, "KUNDE" ) );

			//Neuer Artikel
			if ( ProductOptions.ArtikelStamm & !GespeicherteEinstellungen.LockArtikelStamm )
				toolMain.Items.Add( new ToolStripButton( "Neuer Artikel", Pin.Mini302.Resources.Icons.package_add, MainToolClick, "ARTIKEL" ) );

			// Tooltips are attached by name; names that are not present as top-level tool bar
			// items, such as buttons excluded by the options above, are simply skipped.
			AddMainToolTip( "REZEPT", "Neues Rezept erfassen" );
			AddMainToolTip( "EKVSEND", "eKVs versenden und empfangen" );
			AddMainToolTip( "AUFTRAG", "Neuen Privatauftrag erfassen");
			AddMainToolTip( "RECHNUNGKASSE", "Rezepte abrechnen");
			AddMainToolTip( "RECHNUNGPRIVAT", "Privatrechnungen erstellen" );
			AddMainToolTip( "KUNDE", "Neuen Kunden anlegen" );
			AddMainToolTip( "ARTIKEL", "Neuen Artikel anlegen" );

			// The print button's menu is rebuilt on every opening by PrintButton_PopDropDown to
			// match the selected tab.
			_printButton = new PrintButton();
			toolMain.Items.Add( _printButton );
			_printButton.PrintClick += PrintButton_PrintClick;
			_printButton.DropDownOpening += PrintButton_PopDropDown;

		}

		private void PrintButton_PrintClick( object sender, PrintButtonEventArgs args )
		{
			// An id of 0 means no select form on the tab or no row selected, and nothing is
			// printed.
			var selectedId = GetSelectedIdOnCurrentTab();
			if ( selectedId == 0 ) return;

			PrintWorker.PrintOrShowVorgang( selectedId, args.Formular );
		}

		private int GetSelectedIdOnCurrentTab()
		{
			// Takes the first BaseSelectForm among the page's controls; pages not yet visited have
			// none and yield 0.
			var selectForm = tabCtlUebersicht.SelectedTabPage.Controls.OfType<BaseSelectForm>().FirstOrDefault();
			if ( selectForm is null ) return 0;

			return selectForm.GetCurrentId();
		}

		private void PrintButton_PopDropDown( object sender, EventArgs e )
		{
			// Cleared first so entries from the previously selected tab never remain; tabs not
			// listed below end with an empty menu.
			_printButton.DropDownItems.Clear();
			if ( tabCtlUebersicht.SelectedTabPage == tabRezept )
			{
				_printButton.SetPrintFunctions( PrintWorker.DruckVorgang.Rezept );
				return;
			}
			if ( tabCtlUebersicht.SelectedTabPage == tabKassenRechnung )
			{
				_printButton.SetPrintFunctions( PrintWorker.DruckVorgang.Kassenrechnung );
				return;
			}
			if ( tabCtlUebersicht.SelectedTabPage == tabPrivatRechnung )
			{
				_printButton.SetPrintFunctions( PrintWorker.DruckVorgang.Privatrechnung );
				return;
			}
			if ( tabCtlUebersicht.SelectedTabPage == tabKunden )
			{
				// The customer and eKV tabs pass their own handlers instead of the default print
				// path for the selected id.
				_printButton.SetPrintFunctions( PrintWorker.DruckVorgang.BeratungsBogen, ( a, b ) => DruckeBeratungsBogen( a ) );
				return;
			}
			if ( tabCtlUebersicht.SelectedTabPage == tabKostenVoranschlag )
			{
				_printButton.SetPrintFunctions( PrintWorker.DruckVorgang.KvGenehmigung, ( a, b ) => ZeigeGenehmigungsSchreiben() );
				return;
			}
		}

		private void DruckeBeratungsBogen( object sender )
		{
			// Expects the clicked menu item's Tag to carry a bool that selects the fillable
			// variant of the form.
			var ausfuellbar = ( bool )( ( ToolStripMenuItem )sender ).Tag;
			PrintWorker.PrintOrShowBeratungsBogen( GetSelectedIdOnCurrentTab(), ausfuellbar );
		}

		private void ZeigeGenehmigungsSchreiben()
		{
			// Each missing piece (no selection, no eKV, no approval letter flagged, no document
			// record) ends the method silently without a message.
			var ekvId = GetSelectedIdOnCurrentTab();
			if ( ekvId == 0 ) return;

			using ( var context = new Mini302Context( false ) )
			{
				var ekv = context.Ekvs.Find( ekvId );
				if ( ekv == null ) return;
				if ( !ekv.GenehmigungsSchreibenVorhanden ) return;
                // A null document id becomes 0 through GetValueOrDefault, and the lookup is then
                // handled by the null check below.
                var document = context.Dokumente.Find( ekv.GenehmigungsDokumentId.GetValueOrDefault() );
				if ( document == null ) return;

				DokumentWorker.OpenDocument(document);
			}
		}

		/// <summary>
		/// Hidden pages remain in TabPages, so the index-based image arithmetic in SetTabPageImages
		/// and PopTabPage stays valid for all eight pages.
		/// </summary>
		private void HideTabPages()
		{
			if ( !ProductOptions.ArtikelStamm )
				tabArtikel.PageVisible = false;
			// The non-short-circuit | evaluates both sides; the page is hidden when the option is
			// off or when the lock setting is on.
			if ( !ProductOptions.Auftrag | GespeicherteEinstellungen.LockAuftragPrivatRechnung )
				tabAuftraege.PageVisible = false;
			if ( !ProductOptions.KundenStamm )
				tabKunden.PageVisible = false;
			if ( !ProductOptions.PrivatRechnung | GespeicherteEinstellungen.LockAuftragPrivatRechnung )
				tabPrivatRechnung.PageVisible = false;

		}

		private void CreateMenu()
		{
			//Fenster-Menü nur im Windows-Modus
			if ( GespeicherteEinstellungen.DialogModus )
				Pin.Tools.TordaLia.MainWindow.MainMenuStrip.Items.RemoveByKey( "_windowMenue" );

			//Tabelleneinstellungen
			_menuTabelleMain = new ToolStripMenuItem( "Tabelle" );
			// Each option item starts with its saved value and writes all five options back
			// whenever any of them is toggled.
			_menuTabelleGroup = CreateTableOptionItem( "Gruppierungsbereich anzeigen", GespeicherteEinstellungen.TabelleShowGroupPanel );
			_menuTabelleFind = CreateTableOptionItem( "Suche einblenden", GespeicherteEinstellungen.TabelleShowFindPanel );
			_menuTabelleFilter = CreateTableOptionItem( "Filterzeile anzeigen", GespeicherteEinstellungen.TabelleShowAutoFilter );
			_menuTabelleShowDeleted = CreateTableOptionItem( "Gelöschte Daten zeigen", GespeicherteEinstellungen.TabelleShowDeletedData );
			_menuTabelleSaveLayout = CreateTableOptionItem( "Layout speichern (Sortierung und Reihenfolge der Spalten)", GespeicherteEinstellungen.TabelleLayoutSpeichern );
			_menuTabelleSaveLayout.ToolTipText = "Wenn diese Option aktiv ist, merkt sich Mini302 die Sortierung und Anordnung aller Tabellenspalten.";

			_menuTabelleMain.DropDownItems.Add( _menuTabelleGroup );
			_menuTabelleMain.DropDownItems.Add( _menuTabelleFind );
			_menuTabelleMain.DropDownItems.Add( _menuTabelleFilter );
			_menuTabelleMain.DropDownItems.Add( new ToolStripSeparator() );

			_menuTabelleMain.DropDownItems.Add( "Excel-Export", Pin.Tools.Resources.PinStandardIcons.table_excel, ExcelExport_Click );
			_menuTabelleMain.DropDownItems.Add( "Tabelle drucken", Pin.Tools.Resources.PinStandardIcons.table_print, TablePrint_Click );
			_menuTabelleMain.DropDownItems.Add( new ToolStripSeparator() );

			_menuTabelleMain.DropDownItems.Add( _menuTabelleShowDeleted );
			_menuTabelleMain.DropDownItems.Add( new ToolStripSeparator() );
			_menuTabelleMain.DropDownItems.Add( _menuTabelleSaveLayout );
			_menuTabelleMain.DropDownItems.Add( new ToolStripMenuItem( "Layout auf Standard zurücksetzen", Pin.Mini302.Resources.Icons.arrow_undo, ResetAllTableLayouts ) );

			// The table menu is appended to the host window's main menu strip, not to this panel.
			Pin.Tools.TordaLia.MainWindow.MainMenuStrip.Items.Add( _menuTabelleMain );

			//Hilfe-Untermenues
			if ( !Pin.Tools.TordaLia.MainWindow.MainMenuStrip.Items.ContainsKey( PinMaskeStrings.sysMenHelp ) )
			{
				ToolStripMenuItem mh = new ToolStripMenuItem( PinMaskeStrings.sysMenHelp );
				mh.Name = PinMaskeStrings.sysMenHelp;
				Pin.Tools.TordaLia.MainWindow.MainMenuStrip.Items.Add( mh );
			}

			foreach ( ToolStripMenuItem item in Pin.Tools.TordaLia.MainWindow.MainMenuStrip.Items )
			{
				// Every top-level item whose text contains this word receives the preview/print
				// pair, which acts like two radio buttons.
				if ( item.Text.Contains( "Einstellungen" ) )
				{
					_druckVorschau = new ToolStripMenuItem( "Druckvorschau zeigen" );
					_druckGleich = new ToolStripMenuItem( "Sofort drucken" );
					_druckVorschau.Checked = GespeicherteEinstellungen.DruckVorschau;
					_druckGleich.Checked = !_druckVorschau.Checked;
					_druckVorschau.Click += ChangeDruckVorschau;
					_druckGleich.Click += ChangeDruckVorschau;

					item.DropDownItems.Add( new ToolStripSeparator() );
					item.DropDownItems.Add( _druckVorschau );
					item.DropDownItems.Add( _druckGleich );
				}

				// The help menu is matched case-insensitively by its text, not by its key.
				if ( item.Text.Equals( "Hilfe", StringComparison.InvariantCultureIgnoreCase ) )
				{
					_hilfeUeber = new ToolStripMenuItem( "Über " + Application.ProductName );
					_hilfeUeber.ToolTipText = "Zeigt einen Dialog mit Informationen über " + Application.ProductName + " an.";
					_hilfeVersionsHistory = new ToolStripMenuItem( "Versionshistory" );
					_hilfeVersionsHistory.ToolTipText = "Zeigt im Internt-Browser Informationen über die Änderungen in " + Application.ProductName;
					_hilfeUeber.Click += HilfeUeberOnClick;
					_hilfeVersionsHistory.Click += HilfeVersionsHistoryOnClick;
					item.DropDownItems.Add( _hilfeUeber );
					item.DropDownItems.Add( _hilfeVersionsHistory );
					// The remote support and log sender entries appear only if their executables
					// exist beside the application.
					if ( System.IO.File.Exists( GetQuicksupportFilePath() ) )
					{
						_quickSupport = new ToolStripMenuItem( "Fernwartung starten" );
						_quickSupport.ToolTipText = "Starten TeamViewer, damit sich der " + Application.ProductName + "-Support mit Ihrem PC verbinden kann.";
						_quickSupport.Click += StartQuickSupport;
						item.DropDownItems.Add( _quickSupport );
					}
					if ( System.IO.File.Exists( GetLogFileSenderFilePath() ) )
					{
						_analyseDatei = new ToolStripMenuItem( "Hilfe anfordern oder Fehler melden" );
						_analyseDatei.ToolTipText = "Öffnet eine Mail in Ihrem Standard-Mailprogramm und hängt die " + Application.ProductName + "-Protokolldateien an, um bei der Fehlersuche zu helfen.";
						_analyseDatei.Click += MakeAnalyseDatei;
						_analyseDatei.Image = Pin.Mini302.Resources.Icons.bug;
						item.DropDownItems.Add( _analyseDatei );
					}
					// Uses the same condition as the Dakota info elements in CreateInfoPanel.
					if (ProductOptions.Dakota && GespeicherteEinstellungen.AbrechnungsVersandziel != 3)
					{
						var item2 = new ToolStripMenuItem("dakota-Verarbeitungsprotokoll anzeigen", Pin.Mini302.Resources.Icons.script_gear, ShowDakotaLogFile);
						item2.ToolTipText = "Startet dakota und zeigt das Verarbeitungsprotokoll an";
						item.DropDownItems.Add(new ToolStripSeparator());
						item.DropDownItems.Add(item2);
					}

				}

			}

		}
		
		private void ShowDakotaLogFile( object sender, EventArgs e )
		{
			try
			{
				// A PelnelixGeneralException from Dakota is shown to the user; other exception
				// types are not caught here.
				Dakota.StartDakotaKurzprotokoll();
			}
			catch( PelnelixGeneralException ex )
			{
				MessageBox.Show( $"Beim Aufruf von dakota ist folgender Fehler aufgetreten:\n\r{ex.Message}",  Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
		}



		private void MakeAnalyseDatei( object sender, EventArgs e )
		{
			// Passes the configured mail sender, the path of the running executable and the
			// customer number as command-line arguments to the log sender.
			var commandLineArgs = $"/sender:\"{GespeicherteEinstellungen.MailOwnAdress}\" /caller:\"{Application.ExecutablePath}\" /kdnr:{GespeicherteEinstellungen.SystemKundeNummer}";
			Process.Start( new ProcessStartInfo( GetLogFileSenderFilePath(), commandLineArgs ) );
		}

		private static string GetQuicksupportFilePath()
		{
			// The support folder depends on the product brand; the executable name inside it is
			// the same for both.
			string quicksupportFolder = ProductOptions.ProductBrand == ProductBrand.Mini302 ? "Mini302 Quicksupport" : "astax Quicksupport";
			return System.IO.Path.Combine( Application.StartupPath, quicksupportFolder, "TeamViewerQS_de.exe" );
		}

		private static string GetLogFileSenderFilePath()
		{
			return System.IO.Path.Combine( Application.StartupPath, "MiniLogFileSender.exe" );
		}

		private void StartQuickSupport( object sender, EventArgs e )
		{

			MessageBox.Show( $"Das Teamviewer-Modul für die Fernwartung wird in einem neuen Fenster gestartet.", Application.ProductName );
			Process.Start( new ProcessStartInfo( GetQuicksupportFilePath() ) );
		}

		private void HilfeVersionsHistoryOnClick( object sender, EventArgs eventArgs )
		{
			Process.Start( GespeicherteEinstellungen.SystemVersionsHistoryUrl );
		}

		private void HilfeUeberOnClick( object sender, EventArgs eventArgs )
		{
			using ( var dlg = new AboutMini302Dlg() )
			{
				dlg.ShowDialog();
			}
		}

		private void ChangeDruckVorschau( object sender, EventArgs e )
		{
			// Both menu items share this handler; the clicked one decides whether preview is on,
			// and the other is unchecked so exactly one stays checked.
			var tmp = sender == _druckVorschau;
			_druckVorschau.Checked = tmp;
			_druckGleich.Checked = !tmp;
			GespeicherteEinstellungen.DruckVorschau = tmp;
		}

		private void TablePrint_Click( object sender, EventArgs eventArgs )
		{
			var selectForm = tabCtlUebersicht.SelectedTabPage.Controls.OfType<BaseSelectForm>().FirstOrDefault();
			if ( selectForm is null ) return;

			selectForm.Drucken();
		}

		private void ExcelExport_Click( object sender, EventArgs eventArgs )
		{
			var selectForm = tabCtlUebersicht.SelectedTabPage.Controls.OfType<BaseSelectForm>().FirstOrDefault();
			if ( selectForm is null ) return;

			selectForm.ExcelExport();
		}

		private ToolStripMenuItem CreateTableOptionItem( string text, bool chkd )
		{
			// Checked is set in the initializer before the handler is attached, so building the
			// menu does not write any setting.
			ToolStripMenuItem retVal = new ToolStripMenuItem( text ) { Checked = chkd };
			retVal.CheckedChanged += TabellenOption_CheckChange;
			// CheckOnClick makes each click toggle the item, which raises CheckedChanged and saves
			// the options.
			retVal.CheckOnClick = true;
			return retVal;
		}

		private void TabellenOption_CheckChange( object sender, EventArgs e )
		{
			SaveAndSetOptionsTabelle();
			// Only the deleted-data option changes which rows are loaded, so only it triggers a
			// reload of the current list; the other options take effect through SetOptionsTabelle.
			if ( sender == _menuTabelleShowDeleted )
			{
				var selectForm = tabCtlUebersicht.SelectedTabPage.Controls.OfType<BaseSelectForm>().FirstOrDefault();
				if ( selectForm is null ) return;

				selectForm.Pop();
			}
		}

		private void SaveAndSetOptionsTabelle()
		{
			// All five options are saved together regardless of which one changed; this also runs
			// on every tab switch so the newly shown grid gets the current options.
			GespeicherteEinstellungen.TabelleShowGroupPanel = _menuTabelleGroup.Checked;
			GespeicherteEinstellungen.TabelleShowFindPanel = _menuTabelleFind.Checked;
			GespeicherteEinstellungen.TabelleShowAutoFilter = _menuTabelleFilter.Checked;
			GespeicherteEinstellungen.TabelleShowDeletedData = _menuTabelleShowDeleted.Checked;
			GespeicherteEinstellungen.TabelleLayoutSpeichern = _menuTabelleSaveLayout.Checked;

			var selectForm = tabCtlUebersicht.SelectedTabPage.Controls.OfType<BaseSelectForm>().FirstOrDefault();
			if ( selectForm is null ) return;

			selectForm.SetOptionsTabelle();
		}

		private void SaveTableLayout()
		{
			// Pages never visited have no select form and are skipped, so only their existing
			// layout files remain untouched.
			foreach ( XtraTabPage page in tabCtlUebersicht.TabPages )
			{
				var selectForm = page.Controls.OfType<BaseSelectForm>().FirstOrDefault();
				if ( selectForm is null ) continue;

				selectForm.SaveLayoutToIni();
			}
		}

		private void ResetAllTableLayouts( object sender, EventArgs e )
		{
			// Answering No aborts before anything is deleted.
			if ( MessageBox.Show( "Alle Tabellenlayouts werden auf das Standardlayout zurückgesetzt. Die Änderung wird beim nächsten Start von " + Application.ProductName + " aktiv.\r\nWollen Sie das Layout jetzt zurücksetzen?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) ==
				DialogResult.No )
				return;

			SplashScreenManager.ShowForm( typeof( WaitEkvSendenEmpfangen ) );
			SplashScreenManager.Default.SetWaitFormDescription( "Setze Layouts zurück..." );
			foreach ( XtraTabPage page in tabCtlUebersicht.TabPages )
			{
				// Progress text counts all pages, visited or not; for example the third of eight
				// pages shows "3 von 8".
				SplashScreenManager.Default.SetWaitFormDescription( $"Setze Layouts zurück {tabCtlUebersicht.TabPages.IndexOf( page ) + 1} von {tabCtlUebersicht.TabPages.Count}..." );
				page.Show();

				var selectForm = page.Controls.OfType<BaseSelectForm>().FirstOrDefault();
				if ( selectForm is null ) continue;

				selectForm.DeleteLayoutFromIni();
			}

			// Layout saving is switched off and the option greyed out for the rest of the session;
			// as the message says, the reset takes effect on the next start.
			_menuTabelleSaveLayout.Enabled = false;
			// Setting Checked here raises CheckedChanged, so SaveAndSetOptionsTabelle also runs
			// and writes the options.
			_menuTabelleSaveLayout.Checked = false;
			GespeicherteEinstellungen.TabelleLayoutSpeichern = false;

			SplashScreenManager.CloseForm( false );

			MessageBox.Show( "Alle Tabellenlayouts wurden zurückgesetzt. Die Änderung wird beim nächsten Start von " + Application.ProductName + " aktiv.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
		}

		#endregion

		private void InfoPanelOpenClose_Click( object sender, EventArgs e )
		{
			OpenCloseInfoPanel();
		}

		private void OpenCloseInfoPanel()
		{
			// Collapsing shrinks the splitter to just fit the toggle button: with its top at 6,
			// height 23 and padding 3, that is 6 + 23 + 3 * 2 = 35.
			if ( ( bool )pbDrop.Tag )
			{
				pbDrop.Tag = false;
				splitControl.SplitterPosition = pbDrop.Top + pbDrop.Height + splitControl.Panel1.Padding.All * 2;
				pbDrop.Image = Icons.bullet_arrow_down;
				// The count subtracts one because pbDrop itself is among Panel1's controls; with
				// pbDrop plus four messages the tooltip reads "4 Meldungen anzeigen".
				pbDrop.ToolTip = $"{splitControl.Panel1.Controls.Count - 1} Meldungen anzeigen";
			}
			else
			{
				pbDrop.Tag = true;
				splitControl.SplitterPosition = _infoPanelHeightOpen;
				pbDrop.Image = Icons.bullet_arrow_up;
				pbDrop.ToolTip = "Meldungen ausblenden";
			}
		}

		private void CreateInfoPanel()
		{
			// Layout is suspended while elements are created and stacked, and resumed at the end.
			SuspendLayout();

			pbDrop.Text = "";
			pbDrop.Image = Icons.bullet_arrow_up;
			pbDrop.ImageLocation = ImageLocation.MiddleCenter;
			// The panel starts in the expanded state; the check at the end may collapse it.
			pbDrop.Tag = true;
			pbDrop.Click += InfoPanelOpenClose_Click;

			if ( ProductOptions.MultiMandant )
			{
				// The order of the AddInfoElement calls below fixes the vertical order of the
				// messages, since each is placed below the ones already added.
				_mandantInfo = new MainInfoElement( "", 0, "" );
				FillInfoElementMandant();
				AddInfoElement( _mandantInfo );
				_mandantInfo.InfoClicked += InfoClicked;
			}

			_ikNummerInfo = new MainInfoElement( "", 0, "" );
			// The IK element is always created; CalculateInfoPanelHeight uses its height for every
			// row.
			FillInfoElementIkNummer();
			AddInfoElement( _ikNummerInfo );
			_ikNummerInfo.InfoClicked += InfoClicked;

			if (ProductOptions.Dakota && GespeicherteEinstellungen.AbrechnungsVersandziel != 3)
			{
				_dakotaInfo = new MainInfoElement("", 0, "");
				FillInfoElementDakota();
				AddInfoElement(_dakotaInfo);
				_dakotaInfo.InfoClicked += InfoClicked;
			}

			// The eKV element is created and filled even when eKVs are not licensed, because
			// FillInfoElementEkv, called from RefreshInfoPanel, the mandant switch and
			// EkvSendenEmpfangen, writes to it unconditionally.
			_ekvVersandInfo = new MainInfoElement( "", 0, "" );
			FillInfoElementEkv();
			if ( ProductOptions.Ekv )
			{
				AddInfoElement( _ekvVersandInfo );
				_ekvVersandInfo.InfoClicked += InfoClicked;
			}

			if (ProductOptions.Dakota && GespeicherteEinstellungen.AbrechnungsVersandziel != 3)
			{
				_dakotaSicherungInfo = new MainInfoElement("", 0, "");
				FillInfoElementDakotaSicherung();
				AddInfoElement(_dakotaSicherungInfo);
				_dakotaSicherungInfo.InfoClicked += InfoClicked;

				_dakotaUpdateInfo = new MainInfoElement("", 0, "");
				FillInfoElementDakotaStammUpdate();
				AddInfoElement(_dakotaUpdateInfo);
				_dakotaUpdateInfo.InfoClicked += InfoClicked;
			}

			// The maintenance-contract message is added only for paid product types whose contract
			// is no longer valid.
			if ( ProductOptions.ProductType != ProductType.Free && !LicenseWorker.IsWvGueltig() )
			{
				_wvAbgelaufenInfo = new MainInfoElement( String.Format( "Wartungsvertrag abgelaufen am {0:d}", GespeicherteEinstellungen.SystemWvGueltigBis ), 1, "Neuen WV bestellen." );
				AddInfoElement( _wvAbgelaufenInfo );
				_wvAbgelaufenInfo.InfoClicked += InfoClicked;
			}

			using ( var context = new Datenbank.Mini302Context( false ) )
			{
				// The size check applies only to SQL Server Compact databases; other connection
				// types skip it.
				if ( context.Database.Connection is System.Data.SqlServerCe.SqlCeConnection )
				{
					var fi = new System.IO.FileInfo( ( ( System.Data.SqlServerCe.SqlCeConnection )context.Database.Connection ).Database );
					// Bytes become megabytes; above 2800 MB a warning shows the size in gigabytes
					// with one decimal, for example 3000 MB gives about 2.9.
					double size = fi.Length / 1048576.0;
					if ( size > 2800 )
					{
						_databaseSizeInfo = new MainInfoElement( string.Format( "Maximale Dateigröße fast erreicht. ({0:f1} von 3.5 GB)", size/1024.0 ), 2, "Dokument- und Datenbank-Komprimierung starten." );
						AddInfoElement( _databaseSizeInfo );
						// This element bypasses InfoClicked and opens the document and database
						// compression window directly.
						_databaseSizeInfo.InfoClicked += ( sender, args ) => WindowCreator.CreateWindow( (int)M302Menue.Dokumente_Komprimieren, 0, this );
					}
				}
			}
			if ( ProductOptions.Ocr )
			{
				_ocrScan = new MainInfoElement("Keine aktiven Rezeptscans", 0, "");
				AddInfoElement(_ocrScan);
				// The OCR element also bypasses InfoClicked; its text is kept up to date by
				// UpdateRezeptScanInfo.
				_ocrScan.InfoClicked += ( sender, args ) => OcrScanClicked();
			}

			CalculateInfoPanelHeight();

			//Wenn alle Meldungen im Info-Panel Severity 0 sind:
			// Panel zuklappen
			if ( splitControl.Panel1.Controls.OfType<MainInfoElement>().All( m => m.Severity == 0 ) )
			{
				OpenCloseInfoPanel();
			}

			ResumeLayout();
		}

		private void CalculateInfoPanelHeight()
		{
			// One row per info element plus 10 pixels; the minus one excludes pbDrop. With pbDrop
			// and five messages of height h the open height is 5h + 10, and all elements are
			// assumed to share _ikNummerInfo's height.
			_infoPanelHeightOpen = ( splitControl.Panel1.Controls.Count - 1 ) * _ikNummerInfo.Height + 10;
			splitControl.Panel1.Height = _infoPanelHeightOpen;
			splitControl.SplitterPosition = _infoPanelHeightOpen;
		}

		private void InfoClicked( object sender, EventArgs e )
		{
			// Dispatches on the sender reference; each branch returns, so at most one action runs
			// per click.
			if ( sender == _ikNummerInfo )
			{
				WindowCreator.CreateWindow( (int)M302Menue.Programmeinstellungen, 0, this ); return;
			}
			if ( sender == _dakotaInfo )
			{
				DakotaWorker.StartDakotaInteraktiv(); return;
			}
			if ( sender == _dakotaSicherungInfo )
			{
				// The Dakota backup and master data texts are refreshed only when the Dakota
				// action reports success.
				if ( DakotaWorker.Sicherung() )
				{
					FillInfoElementDakotaSicherung();
				}
				return;
			}
			if ( sender == _dakotaUpdateInfo )
			{
				if ( DakotaWorker.StammdatenUpdate() ) 
				{
					FillInfoElementDakotaStammUpdate(); 
				}
				return;
			}
			if ( sender == _ekvVersandInfo )
			{
				// With severity 0 there is nothing pending, and clicking does nothing.
				if ( _ekvVersandInfo.Severity > 0 )
					EkvSendenEmpfangen();
				return;
			}
			if ( sender == _ktDownloadInfo )
			{
				var helper = new KostentraegerEinleseWorker();
				// The cost-bearer message is cleared and disabled only if the update succeeded;
				// otherwise it stays clickable for another try.
				if ( helper.Aktualisieren(false) )
				{
					_ktDownloadInfo.Severity = 0;
					_ktDownloadInfo.Enabled = false;
				}
				return;
			}
			if (sender == _himiKatalogDownloadInfo)
			{
				// For the catalogue, program and Dakota downloads the message is cleared and
				// disabled right after the call, whatever the download's outcome.
				UpdateWorker.DownloadHilfsmittelKatalog();
				_himiKatalogDownloadInfo.Severity = 0;
				_himiKatalogDownloadInfo.Enabled = false;
				return;
			}
			if ( sender == _miniDownloadInfo )
			{
				UpdateWorker.DownloadMini302Setup();
				_miniDownloadInfo.Severity = 0;
				_miniDownloadInfo.Enabled = false;
				return;
			}
			if (sender == _dakotaDownloadInfo)
			{
				UpdateWorker.DownloadDakotaSetup();
				_dakotaDownloadInfo.Severity = 0;
				_dakotaDownloadInfo.Enabled = false;
				return;
			}
			if ( sender == _wvAbgelaufenInfo )
			{
				if ( LicenseWorker.BeantrageWartungsvertrag() )
				{
					_wvAbgelaufenInfo.Severity = 0;
					_wvAbgelaufenInfo.ButtonText = "Wartungsvertrag bestellt.";
				}
				return;
			}
			if ( sender == _mandantInfo )
			{
				// When mandant switching is locked, clicking the mandant message does nothing.
				if ( GespeicherteEinstellungen.LockMandantWechsel ) return;
				using ( var dlg = new ChangeMandantDlg() )
				{
					if ( dlg.ShowDialog( this ) == DialogResult.OK )
					{
						// The settings cache is saved before the ini file is switched to the new
						// mandant id, then the mandant-dependent messages and the current tab are
						// refreshed.
						TordaLia.Ini.SaveCache();
						TordaLia.Ini.SetMandantName( Datenbank.Einstellungen.GlobaleEinstellungen.CurrentMandantId.ToString() );
						FillInfoElementMandant();
						FillInfoElementIkNummer();
						FillInfoElementEkv();
						PopTabPage( tabCtlUebersicht.SelectedTabPage );
					}
				}
				return;
			}


		}

		private void AddInfoElement( MainInfoElement mie )
		{
			mie.Left = 0;
			// Placed directly below the elements already in the panel: with only pbDrop present
			// the first gets top 0, the second h, and so on.
			mie.Top = ( splitControl.Panel1.Controls.Count - 1 ) * mie.Height;
			splitControl.Panel1.Controls.Add( mie );
		}

		private void FillInfoElementMandant()
		{
			// Shows the current mandant's own IK and name on the button.
			_mandantInfo.ButtonText = $"{MandantWorker.GetCurrentMandant().EigeneIk} - {MandantWorker.GetCurrentMandant().Name}";
			_mandantInfo.ButtonTooltip = "Klicken um den Mandanten zu wechseln";
		}

		private void FillInfoElementIkNummer()
		{
			int eigeneIk = MandantWorker.GetCurrentMandant().EigeneIk;
			// An IK of 0 counts as not set and yields an empty string.
			string ikNummer = eigeneIk == 0 ? "" : eigeneIk.ToString();
			string infoText = "";
			if ( string.IsNullOrWhiteSpace( ikNummer ) )
			{
				infoText = "Eigene IK-Nummer nicht gesetzt.";
			}
			else
			{
				infoText = "IK-Nummer: " + ikNummer;
			}
			// Missing IK gives severity 2 with a hint tooltip; a set IK gives severity 0 and no
			// tooltip.
			int severity = ( string.IsNullOrWhiteSpace( ikNummer ) ) ? 2 : 0;
			string info = "";
			if ( severity > 0 ) info = "IK-Nummer einstellen";

			_ikNummerInfo.Severity = severity;
			_ikNummerInfo.ButtonText = infoText;
			_ikNummerInfo.ButtonTooltip = info;
		}

		private void FillInfoElementDakota()
		{
			DateTime zertGueltigBis = DateTime.MinValue;
			string infoText = "";
			int curIkNr = MandantWorker.GetCurrentMandant().EigeneIk;

			try
			{
				// A returned DateTime.MinValue is read as a certificate that has been applied for
				// but not yet issued.
				zertGueltigBis = Dakota.ZertifikatGueltigBis( curIkNr );
				if ( zertGueltigBis == DateTime.MinValue )
				{
					infoText = "dakota.le-Zertifikat beantragt";
				}
				else
				{
					infoText = String.Format( "dakota.le-Zertifikat gültig bis {0:d}", zertGueltigBis );
				}
			}
			catch ( PelnelixGeneralException e )
			{
				// nicht konfiguriert
				TordaLia.Logger.Warn( "FillInfoElementDakota: Fehler beim Auslesen der Dakota-Zertifikate", e );
				// If the lookup throws, zertGueltigBis keeps DateTime.MinValue, so the difference
				// below is far negative and the severity ends at 2.
				infoText = String.Format( "Dakota ist noch nicht für die IK {0} konfiguriert.", curIkNr );
			}
			TimeSpan tdif = zertGueltigBis - DateTime.Now;
			int severity = 0;
			// Both checks use the same limit, so any certificate expiring within 30 days, already
			// expired, or unknown ends with severity 2; only more than 30 remaining days gives 0.
			if ( tdif.Days <= 30 ) severity = 1;
			if ( tdif.Days <= 30 ) severity = 2;
			string info = "";
			if ( severity > 0 ) 
				info = "Neues Zertifikat beantragen";

			_dakotaInfo.Severity = severity;
			_dakotaInfo.ButtonText = infoText;
			_dakotaInfo.ButtonTooltip = info;
		}

		private void FillInfoElementDakotaSicherung()
		{
			DateTime? lastBackup = Dakota.ProgrammInfo.LetzteSicherung;
			if ( lastBackup != null )
			{
				// Only calendar dates are compared, so a backup late yesterday counts as 1 day; 14
				// days or more gives severity 2, 13 days still 0.
				TimeSpan tdif = DateTime.Now.Date - lastBackup.Value.Date;
				_dakotaSicherungInfo.Severity = tdif.Days > 13 ? 2 : 0;
                _dakotaSicherungInfo.ButtonText = tdif.Days == 0 ? "Dakota wurde heute gesichert." : String.Format( "Dakota zuletzt vor {0} Tagen gesichert.", tdif.Days );
			}
			else
			{
				_dakotaSicherungInfo.ButtonText = "Dakota wurde noch nie gesichert.";
				_dakotaSicherungInfo.Severity = 2;
			}
			_dakotaSicherungInfo.ButtonTooltip = "Datensicherung ausführen";
		}

		private void FillInfoElementDakotaStammUpdate()
		{
			DateTime? lastDakotaUpdate = Dakota.ProgrammInfo.LetztesStammUpdate;
			if (lastDakotaUpdate != null)
			{
				// Same calendar-day rule as the backup message: more than 13 days since the last
				// master data update raises severity 2.
				TimeSpan tdif = DateTime.Now.Date - lastDakotaUpdate.Value.Date;
				_dakotaUpdateInfo.Severity = tdif.Days > 13 ? 2 : 0;
                _dakotaUpdateInfo.ButtonText = tdif.Days == 0 ? "Dakota-Stammdaten wurden heute aktualisiert." : String.Format("Dakota-Stammdaten zuletzt vor {0} Tagen aktualisiert.", tdif.Days);
			}
			else
			{
				_dakotaUpdateInfo.ButtonText = "Dakota-Stammdaten wurden noch nie aktualisiert.";
				_dakotaUpdateInfo.Severity = 2;
			}
			_dakotaUpdateInfo.ButtonTooltip = "Dakota-Stammdaten-Update ausführen";
		}

		private void FillInfoElementEkv()
		{
			string infoText = "Keine eKVs zu versenden oder empfangen";
			int count = 0;
			using ( var context = new Mini302Context( false ) )
			{
				var ekvWorker = new EkvWorker();
				// Count() runs inside the using block so the query executes before the context is
				// disposed.
				count = ekvWorker.GetOffeneEkvs( context ).Count();
			}
			// Any open eKV raises severity to 1, which also makes the message clickable in
			// InfoClicked.
			if ( count > 0 ) infoText = $"{count} ekVs zu verarbeiten.";

			string info = "";
			int severity = 0;
			if ( count > 0 )
			{
				severity = 1;
				info = "eKvs senden/empfangen";
			}

			_ekvVersandInfo.Severity = severity;
			_ekvVersandInfo.ButtonText = infoText;
			_ekvVersandInfo.ButtonTooltip = info;



		}

		#region ---- Menú Statusleiste ----

		public void EkvSendenEmpfangen()
		{
			var ekvWorker = new EkvWorker();
			// Retries the send as long as credentials are missing; each pass shows the login
			// dialog and stores what was entered, and Cancel leaves the loop.
			while ( ekvWorker.VersandStarten() == EkvWorkerResult.MissingCredentials )
			{
				using ( var dlgLogin = new EkvEgekoLoginFormDlg() )
				{
					if ( dlgLogin.ShowDialog() == DialogResult.Cancel )
					{
						break;
					}
					GespeicherteEinstellungen.EgekoUser = dlgLogin.User;
					GespeicherteEinstellungen.EgekoPwd = dlgLogin.Pass;
				}
			}

			// The current tab and the eKV message are refreshed however the send ended, including
			// after Cancel.
			RefreshCurrentPage();
			FillInfoElementEkv();
		}

		public void RezepteAbrechnen()
		{
			using ( RezepteAbrechnenDlg dlgR = new RezepteAbrechnenDlg() )
			{
				dlgR.ShowDialog();
				// The current tab is reloaded after the dialog closes, whatever the dialog result.
				PopTabPage( tabCtlUebersicht.SelectedTabPage );
			}
		}

		public void PrivatRechnungenErstellen()
		{
			var preselectedKundenId = 0;
			// On the customer tab the selected customer is handed to the dialog; otherwise 0 is
			// passed, meaning no preselection.
			if ( tabCtlUebersicht.SelectedTabPage == tabKunden )
			{
				// _kundeSelectForm is non-null here because selecting the customer tab already ran
				// PopTabPage, which creates it.
				Person kunde = _kundeSelectForm.GetSelectedKunde();
				if ( kunde != null )
				{
					preselectedKundenId = kunde.PersonId;
				}
			}
			using ( PrivatRechnungErstellenDlg dlgP = new PrivatRechnungErstellenDlg( preselectedKundenId ) )
			{
				dlgP.ShowDialog();
				PopTabPage( tabCtlUebersicht.SelectedTabPage );
			}
		}

		public void KassenVetraegeBearbeiten()
		{
			using ( var dlgR = new KassenVertragSelectDlg() )
			{
				dlgR.ShowDialog( this );
            }
		}

		public void MandantenBearbeiten()
		{
			using ( var dlgR = new MandantSelectDlg() )
			{
				dlgR.ShowDialog( this );
			}
		}

		public void AnnahemstellenBearbeiten()
		{
			using ( var dlgR = new AnnahmestellenUeberschreibungSelectDlg() )
			{
				dlgR.ShowDialog( this );
			}
		}

		public void UebertragunsNummernBearbeiten()
		{
			using (var dlgR = new UebertragungsNummernEditDlg())
			{
				dlgR.ShowDialog(this);
			}
		}

		private void AddMainToolTip( string name, string text )
		{
			ToolStripItem item;
			if ( toolMain.Items.ContainsKey( name ) )
			{
				item = toolMain.Items[name];
				item.ToolTipText = text;
				// Only plain buttons get the image-above-text layout here; the recipe drop-down
				// sets its own layout when created.
				if ( item is ToolStripButton button )
				{
					button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					button.ImageAlign = ContentAlignment.BottomCenter;
					button.TextAlign = ContentAlignment.TopCenter;
					button.TextImageRelation = TextImageRelation.ImageAboveText;
				}
			}
		}

		private void MainToolClick( object sender, EventArgs e )
		{
			var tag = sender as ToolStripItem;
			if ( tag == null ) return;

			// Clicking the drop-down itself only updates whether the copy entry is enabled;
			// newWindowFormular stays 0 and no window opens.
			if ( tag.Name == "REZEPTDROP" )
				( ( ToolStripDropDownButton )tag ).DropDownItems["REZEPTCOPY"].Enabled = tabCtlUebersicht.SelectedTabPage == tabRezept;

			// Stays 0 for actions handled directly (eKV, invoicing, OCR); a positive value names
			// the edit window to open at the end.
			int newWindowFormular = 0;
			if ( tag.Name == "REZEPT" || tag.Name == "REZEPTCOPY" )
			{
				newWindowFormular = (int)M302Menue.Rezept_Edit;
			}
			else if ( tag.Name == "EKVSEND" )
			{
				EkvSendenEmpfangen();
			}
			else if ( tag.Name == "AUFTRAG" )
			{
				newWindowFormular = (int)M302Menue.Auftrag_Edit;
			}
			else if ( tag.Name == "RECHNUNGKASSE" )
			{
				RezepteAbrechnen();
			}
			else if ( tag.Name == "RECHNUNGPRIVAT" )
			{
				PrivatRechnungenErstellen();
			}
			else if ( tag.Name == "KUNDE" )
			{
				newWindowFormular = (int)M302Menue.Kunde_Edit;
			}
			else if ( tag.Name == "ARTIKEL" )
			{
				newWindowFormular = (int)M302Menue.Artikel_Edit;
			}
			// On the customer tab a new recipe or order can be prefilled with the selected
			// customer; answering No or having no selection falls through to an empty window.
			if ( ( tabCtlUebersicht.SelectedTabPage == tabKunden ) & ( newWindowFormular == (int)M302Menue.Rezept_Edit | newWindowFormular == (int)M302Menue.Auftrag_Edit ) )
			{
				Person person = _kundeSelectForm.GetSelectedKunde();
				string neu = ( newWindowFormular == (int)M302Menue.Rezept_Edit ) ? "das neue Rezept" : "der neue Auftrag";
				if ( person != null && DialogResult.Yes == MessageBox.Show( $"Soll {neu} für den Kunden \r\n{person} \r\nangelegt werden?\r\nWenn Sie auf \"Nein\" klicken, werden in der Maske keine Kundendaten vorbelegt.", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
				{
					WindowCreator.CreateNewWindowWithInitializerId( newWindowFormular, person.PersonId, this );
					return;
				}
			}

			// RezeptKopieren returns true when it handled the click (copy opened or cancelled); on
			// false, for example when the user answers No, execution continues and a blank new
			// recipe window opens.
			if ( tag.Name.Equals( "REZEPTCOPY" ) && RezeptKopieren() ) return;
			if ( tag.Name.Equals( "REZEPTOCR" ) ) RezeptScannen();


			if ( newWindowFormular > 0 )
				WindowCreator.CreateWindow( newWindowFormular, 0, this );


		}

		public bool RezeptKopieren()
		{
			// Copying works only from the recipe tab; elsewhere false lets the caller open a blank
			// recipe.
			if ( tabCtlUebersicht.SelectedTabPage != tabRezept ) return false;

			var rezeptView = _rezeptSelectForm.GetSelectedRezeptView();
			if ( rezeptView == null )
			{
				MessageBox.Show( "Es wurde kein Rezept zum Kopieren ausgewählt.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			var r = MessageBox.Show( $"Soll das neue Rezept als Kopie des Rezepts Nr. {rezeptView.RezeptNr}, Versicherter \"{rezeptView.Versicherter}\" angelegt werden?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
			// Cancel counts as handled so no window opens; No returns false and the caller opens a
			// blank recipe instead.
			if ( r == DialogResult.Cancel ) return true;
			if ( r == DialogResult.Yes )
			{
				var copyGenNumber = MessageBox.Show( "Sollen Genehmigungsnummer und -datum kopiert werden?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
				// The new Kopf is created from the selected recipe's KopfId, optionally with the
				// approval number and date, and then opened for editing.
				var newKopf = KopfWorker.CreateRezeptFromCopy( rezeptView.KopfId, 3, copyGenNumber == DialogResult.Yes );
				WindowCreator.CreateWindow( (int)M302Menue.Rezept_Edit, newKopf, this );
				return true;
			}
			return false;
		}

		private void RezeptScannen()
		{
			// The counter rises only when the scan was actually started.
			if ( OcrWorker.RezeptVonImage() )
			{
				_ocrActiveScans++;
				UpdateRezeptScanInfo();
			}
		}

		private void OcrWorkerOnOcrResultReady( object sender, OcrResultEventArgs e )
		{
			// Each reported result, successful or failed, moves one scan from active to ready.
			_ocrRezepte.Push( e );
			_ocrActiveScans--;
			UpdateRezeptScanInfo();
		}

		private void OcrScanClicked()
		{
			// With nothing ready the user is told so and may start a new scan instead.
			if ( _ocrRezepte.Count == 0 )
			{
				MessageBox.Show( "Es sind aktuell keine gescannten Rezepte verfügbar. Klicken Sie auf \"Neues Rezept aus Scanner oder Foto\" um ein neues Rezept aus einem Scan zu erstellen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
				if ( MessageBox.Show( "Möchten Sie jetzt ein Rezept aus einem Scan erstellen?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
					RezeptScannen();
				return;
			}

			// Each click consumes one result, even if it turns out to be an error or the dialog is
			// cancelled later.
			var ocrRezVorlage = _ocrRezepte.Pop();
			UpdateRezeptScanInfo();

			if ( ocrRezVorlage.Error != null )
			{
				var ex = ocrRezVorlage.Error;
				// On a failed analysis the error is logged and shown, and no recipe is created.
				string msg = $"Bei der OCR-Analyse vom Rezept aus Datei \"{ocrRezVorlage.Result.SourceFile}\" ist ein Fehler aufgetreten:\"{ex.Message}\" ";
				TordaLia.Logger.Warn( msg, ex );
				MessageBox.Show( msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			var ocrRezept = ocrRezVorlage.Result;

			TordaLia.Logger.Info( $"Versuche Rezept aus OCR-Daten zu erstellen:\"{ocrRezept.KostenTraegerNummer}, {ocrRezept.KassenName}\" " );
			// Builds a new recipe Kopf from the OCR data with the default VAT id; a null result is
			// only logged.
			var newKopf = KopfWorker.CreateRezeptFromScanResult( ocrRezept, GespeicherteEinstellungen.MwstStandardId );

			if ( newKopf != null )
			{
				TordaLia.Logger.Info( "Rezept aus OCR-Daten erstellt." );
				newKopf.AddImportFile( ocrRezept.SourceFile, "Rezept" );

				// The edit window opens only if the user confirms the OCR result dialog with OK.
				if ( ShowOcrErgebnis( newKopf ) )
					WindowCreator.CreateWindow( (int)M302Menue.Rezept_Edit, newKopf, this );
			}
			else
			{
				TordaLia.Logger.Warn( "KEIN Rezept aus OCR-Daten erstellt." );
			}
		}

		private bool ShowOcrErgebnis(Kopf rezept)
		{
			using (var dlg = new ShowEditOcrRezeptErgebnisDlg(rezept))
				return dlg.ShowDialog(this) == DialogResult.OK;
		}

		private void UpdateRezeptScanInfo()
		{
			// Both counts must be zero for the idle text; the non-short-circuit & evaluates both
			// operands.
			if ( _ocrRezepte.Count == 0 & _ocrActiveScans == 0 )
			{
				_ocrScan.ButtonText = "Keine aktiven Rezeptscans";
				_ocrScan.Severity = 0;
				return;
			}
			// Shows ready versus total scans: with 2 results waiting and 1 still running it reads
			// "2 von 3".
			_ocrScan.ButtonText =$"{_ocrRezepte.Count} von {_ocrActiveScans + _ocrRezepte.Count} Rezeptscans bereit zur Bearbeitung";
			_ocrScan.ButtonTooltip = "Klicken Sie, um aus den Scans Rezept anzulegen.";
			_ocrScan.Severity = 1;
		}

		#endregion

		public void RefreshCurrentPage()
		{
			PopTabPage( tabCtlUebersicht.SelectedTabPage );
		}

		public override void OnActivatePanel()
		{
			// Reloads the current list whenever the panel is activated again, before the base
			// activation runs.
			PopTabPage( tabCtlUebersicht.SelectedTabPage );
			base.OnActivatePanel();
		}

		#region ---- Tabs ----

		private void SetTabPageImages()
		{
			_tabPageImages.Images.Add( Icons.rezept );
			_tabPageImages.Images.Add( Icons.rezept.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.mail__arrow );
			_tabPageImages.Images.Add( Icons.mail__arrow.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.money_euro );
			_tabPageImages.Images.Add( Icons.money_euro.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.page_white_edit );
			_tabPageImages.Images.Add( Icons.page_white_edit.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.rechnung_priv );
			_tabPageImages.Images.Add( Icons.rechnung_priv.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.user );
			_tabPageImages.Images.Add( Icons.user.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.package );
			_tabPageImages.Images.Add( Icons.package.MakeGrayscale() );
			_tabPageImages.Images.Add( Icons.book );
			_tabPageImages.Images.Add( Icons.book.MakeGrayscale() );

			tabCtlUebersicht.Images = _tabPageImages;
			foreach ( XtraTabPage tab in tabCtlUebersicht.TabPages )
			{
				// All tabs start with their grayscale image; for example the customer tab at
				// position 5 gets index 11, and 10 when it becomes active.
				tab.ImageIndex = tabCtlUebersicht.TabPages.IndexOf( tab ) * 2 + 1;
			}
		}

		private void Tab_SelectedPageChanged( object sender, TabPageChangedEventArgs e )
		{
			// The page left behind returns to grayscale and the new page gets its coloured image.
			e.PrevPage.ImageIndex = tabCtlUebersicht.TabPages.IndexOf( e.PrevPage ) * 2 + 1;
			e.Page.ImageIndex = tabCtlUebersicht.TabPages.IndexOf( e.Page ) * 2;
			PopTabPage( e.Page );
			// Reapplies the saved table options to the form just shown, then updates the print
			// button for the new tab.
			SaveAndSetOptionsTabelle();
			SetPrintButtonTooltip();
		}

		private void SetPrintButtonTooltip()
		{
			string toolTip = "";
			// The print button is enabled for the five tabs with a print function and disabled for
			// orders, articles and cost bearers.
			_printButton.Enabled = true;
			if ( tabCtlUebersicht.SelectedTabPage == tabRezept )
			{
				toolTip = "Kostenvoranschlag / ZZ-Quittung";
			}
			else if ( tabCtlUebersicht.SelectedTabPage == tabKassenRechnung )
			{
				toolTip = "Kassenrechnung / Begleitschein";
			}
			else if ( tabCtlUebersicht.SelectedTabPage == tabPrivatRechnung )
			{
				toolTip = "Privatrechnung";
			}
			else if ( tabCtlUebersicht.SelectedTabPage == tabKostenVoranschlag )
			{
				toolTip = "Genehmigung (wenn vorhanden)";
			}
			else if ( tabCtlUebersicht.SelectedTabPage == tabKunden )
			{
				toolTip = "Beratungsformular";
			}
			else
			{
				_printButton.Enabled = false;
				return;
			}
			_printButton.ToolTipText = toolTip + " drucken";
		}

		private void PopTabPage( XtraTabPage page )
		{
			// Any page being filled is marked with its coloured image, including the one selected
			// at start-up.
			page.ImageIndex = tabCtlUebersicht.TabPages.IndexOf( page ) * 2;
			if ( page == tabRezept )
			{
				// Each Pop method creates its select form on first use, docks it into the page and
				// then reloads its data on every call.
				PopTabRezept();
			}
			else if ( page == tabKostenVoranschlag )
			{
				PopTabEkv();
			}
			else if ( page == tabKassenRechnung )
			{
				PopTabKassenRechnung();
			}
			else if ( page == tabPrivatRechnung )
			{
				PopTabPrivatRechnung();
			}
			else if ( page == tabAuftraege )
			{
				PopTabAuftrag();
			}
			else if ( page == tabKunden )
			{
				PopTabKunden();
			}
			else if ( page == tabArtikel )
			{
				PopTabArtikel();
			}
			else if ( page == tabKt )
			{
				PopTabKt();
			}
		}

		private void PopTabRezept()
		{
			if ( _rezeptSelectForm == null )
			{
				_rezeptSelectForm = new RezeptSelectForm();
				_rezeptSelectForm.Parent = tabRezept;
				_rezeptSelectForm.Dock = DockStyle.Fill;
			}
			_rezeptSelectForm.Pop();
		}

		private void PopTabKassenRechnung()
		{
			if ( _rechnungKasseSelectForm == null )
			{
				_rechnungKasseSelectForm = new RechnungKasseSelectForm();
				_rechnungKasseSelectForm.Parent = tabKassenRechnung;
				_rechnungKasseSelectForm.Dock = DockStyle.Fill;
			}
			_rechnungKasseSelectForm.Pop();
		}

		private void PopTabPrivatRechnung()
		{
			if ( _rechnungPrivatSelectForm == null )
			{
				// The same select form class serves both private invoices and orders,
				// distinguished by the KopfTyp passed in.
				_rechnungPrivatSelectForm = new VorgangPrivatSelectForm( KopfTyp.Rechnung_Privat );
				_rechnungPrivatSelectForm.Parent = tabPrivatRechnung;
				_rechnungPrivatSelectForm.Dock = DockStyle.Fill;
			}
			_rechnungPrivatSelectForm.Pop();
		}

		private void PopTabAuftrag()
		{
			if ( _auftragSelectForm == null )
			{
				_auftragSelectForm = new VorgangPrivatSelectForm( KopfTyp.Auftrag_Privat );
				_auftragSelectForm.Parent = tabAuftraege;
				_auftragSelectForm.Dock = DockStyle.Fill;
			}
			_auftragSelectForm.Pop();

		}

		private void PopTabEkv()
		{
			if ( _ekvSelectForm == null )
			{
				_ekvSelectForm = new EkvSelectForm();
				_ekvSelectForm.Parent = tabKostenVoranschlag;
				_ekvSelectForm.Dock = DockStyle.Fill;
			}
			_ekvSelectForm.Pop();
		}

		private void PopTabArtikel()
		{
			if ( _artikelSelectForm == null )
			{
				_artikelSelectForm = new ArtikelSelectForm();
				_artikelSelectForm.Parent = tabArtikel;
				_artikelSelectForm.Dock = DockStyle.Fill;
			}
			_artikelSelectForm.Pop();
		}

		private void PopTabKunden()
		{
			if ( _kundeSelectForm == null )
			{
				_kundeSelectForm = new KundeSelectForm();
				_kundeSelectForm.Parent = tabKunden;
				_kundeSelectForm.Dock = DockStyle.Fill;
			}
			_kundeSelectForm.Pop();
		}

		private void PopTabKt()
		{
			if ( _ktSelectForm == null )
			{
				_ktSelectForm = new KostenTraegerSelectForm();
				_ktSelectForm.Parent = tabKt;
				_ktSelectForm.Dock = DockStyle.Fill;
			}
			_ktSelectForm.Pop();
		}

		#endregion

		public void RefreshInfoPanel()
		{
			// Only the eKV message is refreshed here; the other info elements keep their current
			// state.
			FillInfoElementEkv();
		}

	}
}
