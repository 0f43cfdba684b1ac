/*
 * Builds the application's main form, with a menu strip, a status bar and a split layout that
 * holds an info panel, a window list and a work area. On load it restores the stored skin and
 * connects these panels to the window controller `TordaLia.WinCtl`. It then calls the `ShowLogin`
 * hook and adds the Settings, Window and Help menus after the application's own menu items. The
 * flag `_closeWithoutPrompt` is the state shared between `LastWindowClosed` and `OnClosing`, so
 * quitting asks only once. Ctrl+Tab steps backwards through the open windows, and closing the form
 * saves the ini cache and disconnects the IP client.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Pin.IPServer;
using Pin.Tools.Anwendung;
using Pin.Tools.Helpers.WinForms;
using Pin.Tools.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Pin.Tools
{
    /// <summary>
    /// Eine Mainwindow, die leere Elemente für die standard-Typen Information und Mainmenu und Status bereit hält.
    /// </summary>
    public class PinMainWindow : XtraForm
    {
        #region Felder

        /// <summary>
        /// The top-level Window item. Its drop-down is rebuilt on every opening, so the position of
        /// each window entry matches its index in `WinCtl.GetWindowList()`.
        /// </summary>
        private ToolStripMenuItem _windowMenue;

        /// <summary>
        /// The application's own top-level item whose text, without '&amp;', equals
        /// `sysMenSettings`, or a new item if none matches. The skin submenu is added to it.
        /// </summary>
        private ToolStripMenuItem _settingsMenue;

        /// <summary>
        /// The top-level Help item. Its manual and mail entries appear only when the matching ini
        /// values are set.
        /// </summary>
        private ToolStripMenuItem _helpMenue;

        /// <summary>
        /// Steuert, ob beim Beenden des Programms (<see cref="OnClosing"/>) ein Sicherheits-Dialog
        /// angezeigt wird.
        /// </summary>
        private bool _closeWithoutPrompt;
        /// <summary>
        /// Designer container for components. It is disposed in `Dispose(bool)`.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// Das Haupt-Menü
        /// </summary>
        private PinAnwendungMenuStrip mainMenuStrip;

        /// <summary>
        /// Statusleiste am unteren Bildschirmrand.
        /// </summary>
        public ToolStripStatusLabel statusLabel;

        /// <summary>
        /// Die Liste der geöffneten Fenster.
        /// </summary>
        private PinFensterAuswahl fensterListe;

        /// <summary>
        /// Der Container von Info-Container und Maskenbereich.
        /// </summary>
        protected SplitContainerControl infoWorkContainer;

        /// <summary>
        /// Der Container der Fensterliste und des Info-Bereichs der Masken.
        /// </summary>
        protected SplitContainerControl infoContainter;

        /// <summary>
        /// Der Container der Statuszeile.
        /// </summary>
        protected StatusStrip status;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public PinMainWindow()
        {
            // Only builds the controls. Everything that touches `TordaLia` happens later in
            // `OnLoad`, behind the `DesignMode` check.
            InitializeComponent();
        }

        /// <summary>
        /// Steuert, dass nach den Laden des Programms Darstellung, Fensterverwaltung,
        /// Login und Menü initialisiert werden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the `Load` event first, so `Load` subscribers run before the
            // wiring below.
            base.OnLoad(e);
            // In the designer, skip everything that needs `TordaLia`'s runtime services.
            if (!DesignMode)
            {

                PinStatus.SetStatusText("Anwendung laden");
                // Reads the user-dependent key Einstellungen/Skin, defaulting to "Standard".
                // `SystemMenue_Look_Skin_Click` writes the same key, so the last chosen skin comes
                // back on the next start.
                SetDisplaySkin(TordaLia.Ini.GetIniValue(IniType.UserDependent,
                                                         "Einstellungen", "Skin", "Standard"));

                // WinCtl initialisieren
                PinStatus.SetStatusText("Maske initialiseren");
                // The window list shows the controller's windows. `fensterListe` sits in the lower
                // panel of `infoContainter`.
                fensterListe.WinControl = TordaLia.WinCtl;
                // Masks are placed in the right-hand panel of `infoWorkContainer`. The left panel
                // holds `infoContainter`.
                TordaLia.WinCtl.MaskePanel = this.infoWorkContainer.Panel2;
                // `infoContainter` is split vertically (`Horizontal` = false), so `Panel1` is the
                // upper area above the window list.
                TordaLia.WinCtl.InfoPanel = this.infoContainter.Panel1;
                // This handler is detached again in `OnClosing` before `CloseAllWindows` runs
                // there.
                TordaLia.WinCtl.LastWindowClosed += LastWindowClosed;

                this.Text = TordaLia.Config.AppName + " (" + Application.ProductVersion + ")";

                // Virtual hook. It runs after the window controller is set up and before any menu
                // exists.
                ShowLogin();

                // Menue
                PinStatus.SetStatusText("Menü initialiseren");
                // The application's items must exist first, because `CreateSystemMenues` searches
                // them for a Settings item and appends the system menus after them.
                mainMenuStrip.CreateMenu();
                // Adds Settings, Window and Help to the strip in that order.
                CreateSystemMenues();


                // Subscribed only after loading. Texts set before this line do not reach the label
                // through this handler.
                PinStatus.StatusChanged += StatusMeldung;
                PinStatus.SetStatusText("Warte auf Eingabe");
            }
            // Runs in design mode as well.
            this.Activate();
        }

        /// <summary>
        /// Login beim Start der Anwendung.
        /// Die Standard-Implementierung fragt nur ab, ob die Anwendung als Admin läuft.
        /// </summary>
        protected virtual void ShowLogin()
        {
            bool runAsAdmin = TordaLia.AccessController.RunAsAdmin;
        }

        /// <summary>
        /// Menü aufbauen.
        /// </summary>
        private void CreateSystemMenues()
        {
            // Becomes true only when an existing Settings item is reused, so a separator divides
            // its own entries from the skin submenu. A new item gets no separator.
            bool doInsertSeperator = false;
            foreach (ToolStripMenuItem item in mainMenuStrip.Items)
            {
                var part = item.Text;
                // Drops the mnemonic markers before comparing. For example, "&Einstellungen"
                // becomes "Einstellungen".
                var filtered = part.Where(t => t != '&').ToArray();
                var cleared = new string(filtered);
                if (cleared == PinMaskeStrings.sysMenSettings)//"Einstellungen")
                {
                    _settingsMenue = item;
                    doInsertSeperator = true;
                    break;
                }
            }
            // No match was found, so a fresh Settings item is created.
            if (_settingsMenue == null)
            {
                _settingsMenue = new ToolStripMenuItem(PinMaskeStrings.sysMenSettings);//"Einstellungen");
            }
            //Eigenschaften
            // Darstellung
            ToolStripMenuItem displayProperties = new ToolStripMenuItem(PinMaskeStrings.sysMenDisplay);//"Darstellung");
            // The first entry is tagged "Standard", which `SetDisplaySkin` treats as the Windows
            // theme rather than as a skin name.
            ToolStripMenuItem displayPropertiesStd = new ToolStripMenuItem("Standard");
            displayPropertiesStd.Tag = ("Standard");
            displayPropertiesStd.Click += SystemMenue_Look_Skin_Click;
            displayProperties.DropDownItems.Add(displayPropertiesStd);
            // One entry per skin registered with the skin manager. The Tag carries the skin name,
            // which the click handler applies and stores.
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                ToolStripMenuItem itemSkin = new ToolStripMenuItem(skin.SkinName);
                itemSkin.Tag = skin.SkinName;
                itemSkin.Click += SystemMenue_Look_Skin_Click;
                displayProperties.DropDownItems.Add(itemSkin);
            }
            //< Menüstruktur >
            if (doInsertSeperator)
            {
                _settingsMenue.DropDownItems.Add(new ToolStripSeparator());
            }
            _settingsMenue.DropDownItems.Add(displayProperties);
            // Menü als Teil des Hauptmenüs einfügen
            mainMenuStrip.Items.Add(_settingsMenue);

            //Fenster-Menü
            _windowMenue = new ToolStripMenuItem(PinMaskeStrings.pm_Menue_Windows);
            // Rebuilding on each opening keeps the list in step with the currently open windows
            // and history.
            _windowMenue.DropDownOpening += SystemMenueClick_DropDownOpening;
            _windowMenue.Name = "_windowMenue";
            mainMenuStrip.Items.Add(_windowMenue);

            //Hilfe-Menü
            _helpMenue = new ToolStripMenuItem(PinMaskeStrings.sysMenHelp);//"Hilfe");
            // The item's `Name` is the same localized text as its caption.
            _helpMenue.Name = PinMaskeStrings.sysMenHelp;//"Hilfe";
            var url = TordaLia.Ini.GetIniValue(IniType.Common, "Hilfe", "HandbuchUrl", "");
            var logFile = TordaLia.Ini.GetIniValue(IniType.Common, "Hilfe", "LogFileName", "");
            var supportEmail = TordaLia.Ini.GetIniValue(IniType.Common, "Hilfe", "SupportMailAdress", "");
            // The manual entry is offered only for a non-blank URL. `ShowManual` reads the URL
            // again at click time.
            if (!string.IsNullOrWhiteSpace(url))
            {
                _helpMenue.DropDownItems.Add(PinMaskeStrings.sysMenSettingsManual, null, ShowManual);//"Handbuch (im Web-Browser)"
            }
            // The mail entry is offered only when a support address is configured.
            if (!string.IsNullOrWhiteSpace(supportEmail))
            {
                _helpMenue.DropDownItems.Add(PinMaskeStrings.sysMenSettingsMail, null, SendSupportMail);//"Support-Mail versenden"
            }
            // The log viewer entry is always added, whatever the ini contains.
            ToolStripMenuItem viewLogFile =
                new ToolStripMenuItem("Anwendungsprotokoll anzeigen",
                                      Resources.PinStandardIcons.application_view_detail,
                                      ShowLogFile);
            viewLogFile.ToolTipText = "Zeigt das Anwendungsprotokoll an";
            _helpMenue.DropDownItems.Add(viewLogFile);

            // Window and Help come after the application's own items.
            mainMenuStrip.Items.Add(_helpMenue);
        }



        /// <summary>
        /// Das Handbuch im Browser anzeigen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ShowManual(object sender, EventArgs e)
        {
            // Handbuch im Browser anzeigen
            try
            {
                // Starting a URL opens it with the system's default handler. Any failure,
                // including an empty value, ends in the message box below.
                var url = TordaLia.Ini.GetIniValue(IniType.Common, "Hilfe", "HandbuchUrl", "");
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Fehler beim Aufruf des Web-Browsers:\n{0}\nDie Adresse für dsa Handbuch wurde nicht gesetzt.", ex.Message),
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Support-Mailprogramm mit Betreff und vorformatierter Mail aus dem Anwendungsprotokoll starten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SendSupportMail(object sender, EventArgs e)
        {
            // Any failure goes to the message box below, such as an empty or wrong log file name,
            // an unreadable file or no mail handler.
            try
            {
                string protocol = "";
                // Das Lesen aus einem Filestream funktioniert auch bei gesperrten logs
                // aber der gesperrten Datei
                var source = new FileStream(TordaLia.Ini.GetIniValue(IniType.Common,"Hilfe", "LogFileName",""),
                                                                     FileMode.Open,
                                                                     FileAccess.Read,
                                                                     FileShare.ReadWrite);
                // The whole log is read into memory and becomes part of the mail body.
                using (TextReader reader = new StreamReader(source))
                {
                    protocol = reader.ReadToEnd();
                }
                // The body holds a placeholder for the user's description, the product version and
                // then the complete log.
                var body=new StringBuilder();
                body.AppendLine("Fehlerbeschreibung:");
                body.AppendLine("(bitte geben Sie hier eine kurze Beschreibung des Fehlers an)");
                body.AppendLine("");
                body.AppendLine("");
                body.AppendLine("Version "+Application.ProductVersion);
                body.AppendLine("------------------------");
                body.AppendLine("-- Fehler-Protokoll --");
                body.AppendLine("------------------------");
                body.AppendLine(protocol);
                // Only the body is URL-encoded, where a space becomes '+' and a line break becomes
                // %0D%0A. Address and subject are inserted unchanged.
                string mail = string.Format("mailto:{0}?subject={1}&body={2}",
                                            TordaLia.Ini.GetIniValue(IniType.Common, "Hilfe", "SupportMailAdress", ""),
                                            "Fehler in " + Application.ProductName,
                                            System.Web.HttpUtility.UrlEncode(body.ToString()));
                source.Dispose();
                // Starting a mailto URI opens the default mail client with the address, subject
                // and body filled in.
                System.Diagnostics.Process.Start(mail);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Fehler beim Aufruf des Mail-Programms:\n{0}", ex.Message),
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Zeigt das Anwendungsprotokoll an.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowLogFile(object sender, EventArgs e)
        {
            // Shown modally and disposed as soon as it closes.
            using (ShowLogFileDlg dlg = new ShowLogFileDlg())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Das Menü "Fenster" wurde ausgewählt, d.h. die "DropDownOpening" wurde aufgerufen.
        /// Es werden alle Fenster der WindowListe bzw. der Elemente noch mal aufgelistet
        /// und mit der Maskenbezeichnung ausgegeben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemMenueClick_DropDownOpening(object sender, EventArgs e)
        {
            // Only window entries are added before the optional history submenu, so entries 0..n-1
            // line up with `GetWindowList()`. `SystemMenue_ActiveWindowItem_Click` depends on that
            // order.
            _windowMenue.DropDownItems.Clear();
            Int32 counter = 0;
            foreach (PinWindowListElement listElement in TordaLia.WinCtl.GetWindowList())
            {
                counter++;
                // The leading '&' makes the counter the access key. For example, the third window
                // "Kunden" shows as "3 Kunden" with the 3 underlined.
                ToolStripMenuItem counterItem = new ToolStripMenuItem("&" + counter.ToString() + " " + listElement.Maske.TitleCaption);
                counterItem.Click += SystemMenue_ActiveWindowItem_Click;
                _windowMenue.DropDownItems.Add(counterItem);
            }
            // The history submenu appears only when there is history. Its numbering starts again
            // at 1.
            if (TordaLia.WinCtl.GetHistoryList().Count > 0)
            {
                counter = 0;
                ToolStripMenuItem historyMenu = new ToolStripMenuItem(PinMaskeStrings.pm_Menue_History);
                foreach (PinWindowHistoryElement histElement in TordaLia.WinCtl.GetHistoryList())
                {
                    counter++;
                    ToolStripMenuItem counterItem = new ToolStripMenuItem("&" + counter.ToString() + " " + histElement.MaskeTitel);
                    // The click handler reads the history element back from the Tag.
                    counterItem.Tag = histElement;
                    counterItem.Click += SystemMenue_HistoryWindowItem_Click;
                    historyMenu.DropDownItems.Add(counterItem);
                }
                _windowMenue.DropDownItems.Add(historyMenu);
            }
        }

        /// <summary>
        /// Ein Element in der Fensterliste wurde ausgewählt.
        /// Das Fenster wird im richtige Layer geholt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemMenue_ActiveWindowItem_Click(object sender, EventArgs e)
        {
            // Maps the clicked entry to a window by its position in the drop-down. This works
            // because window entries come first, in list order.
            Int32 index = _windowMenue.DropDownItems.IndexOf((ToolStripMenuItem)sender);
            TordaLia.WinCtl.BringPanelToFront(TordaLia.WinCtl.GetWindowList()[index]);
        }

        /// <summary>
        /// Ein Element in der Historieliste wurde ausgewählt.
        /// Die Maske wird aufgerufen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemMenue_HistoryWindowItem_Click(object sender, EventArgs e)
        {
            // Reopens the mask from the stored panel delegate, menu ID and number, passing
            // `IntPtr.Zero` as the last argument.
            PinWindowHistoryElement histElement = (PinWindowHistoryElement)((ToolStripMenuItem)sender).Tag;
            TordaLia.WinCtl.AddOrShowPanel(histElement.PanelDelegate, histElement.MenueID,
                                            histElement.IntNo,IntPtr.Zero);
        }

        /// <summary>
        /// Ein Skin im Anzeigenmenue wurde geklickt.
        /// Die neue Darstellung wird gesetzt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemMenue_Look_Skin_Click(object sender, EventArgs e)
        {
            // The Tag is either "Standard" or a skin name, as set in `CreateSystemMenues`.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            SetDisplaySkin(item.Tag.ToString());
            // Saved under the same key that `OnLoad` reads at startup.
            TordaLia.Ini.SetIniValue(IniType.UserDependent,"Einstellungen", "Skin", item.Tag.ToString());
        }


        /// <summary>
        /// Setzen der Anzeige-Darstellung.
        /// (DxSkin-Library)
        /// </summary>
        /// <param name="skinName"></param>
        private void SetDisplaySkin(String skinName)
        {
            // "Standard" switches to the Windows theme. Any other value is used as a skin name.
            if (skinName == "Standard")
            {
                new DefaultLookAndFeel().LookAndFeel.UseWindowsXPTheme = true;
            }
            else
            {
                DefaultLookAndFeel lookAndFeel = new DefaultLookAndFeel();
                lookAndFeel.LookAndFeel.UseWindowsXPTheme = false;
                lookAndFeel.LookAndFeel.SkinName = skinName;
            }
        }

        /// <summary>Aufruf der benutzerdefinierten Fenster.<br></br>
        ///       Uebergeben wird die MenueId eines Master- oder Kinddatenfensters.</summary>
        /// <param name="e"></param>
        protected void MenueIdSelected(object sender, PinMenueIdEventArgs e)
        {
            // Reached through the menu strip's `MenueIdSelected` event, wired up in
            // `InitializeComponent`. The number passed is always 0.
            CreateWindows(e, 0);
        }

        /// <summary>
        /// Raised by the window controller. Answering No leaves the application running with no
        /// windows open.
        /// </summary>
        private void LastWindowClosed(object sender, EventArgs e)
        {
            // Bei schließen des letzten Fensters, nachfragen, ob das Programm
            // beendet werden soll.
            if (MessageBox.Show(PinMaskeStrings.pm_Q_Quit,
                                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The form closes only if every window agreed to close.
                if (TordaLia.WinCtl.CloseAllWindows())
                {
                    // Lets `OnClosing` skip its own prompt, since the user has already confirmed.
                    _closeWithoutPrompt = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Statt sich überall um das Freigeben des LockStatus zu kümmern, wird hierfür das Ereignis abgefangen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing is cancelled unless the user confirms (or the flag is set) and
            // `CloseAllWindows` succeeds. If the user answers No, `base.OnClosing` is not called,
            // so the `Closing` event is not raised.
            e.Cancel = true; // grundsätzlich sollte ja nix passieren
            // Wenn das closeWithoutPrompt True ist, dann wurde von der LastWindowClosed der Befehl zum Beenden
            // bereits von Anwender gegeben.
            if (_closeWithoutPrompt ||
                MessageBox.Show(PinMaskeStrings.pm_Q_Quit,
                                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Detached before the windows are closed, so this prompt path is not used during
                // shutdown.
                TordaLia.WinCtl.LastWindowClosed -= LastWindowClosed;

                // If `CloseAllWindows` returns false, `Cancel` stays true and the form remains
                // open.
                e.Cancel = TordaLia.WinCtl.CloseAllWindows() == false;

                // `Closing` subscribers see this `Cancel` value and can still change it.
                base.OnClosing(e);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Same design-mode guard as in `OnLoad`.
            if (!DesignMode)
            {
                // The ini cache is saved before the IP client disconnects.
                TordaLia.Ini.SaveCache();
                TordaLia.IpClient.Disconnect();
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Zeichnen der Oberfläche bei Größenänderungen beim Client nach Start des Resize verhindern
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
            // Layout stays suspended while the user drags. Each suspend is paired with the resume
            // in `OnResizeEnd`.
            this.SuspendLayout();
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            // Resumes the layout suspended in `OnResizeBegin`, so the form lays out once with the
            // final size.
            this.ResumeLayout();
        }

        private void StatusMeldung(object sender, EventArgs e)
        {
            // The text comes from `PinStatus.Text`, not from the event arguments. `Invalidate`
            // makes the label repaint.
            this.statusLabel.Text = PinStatus.Text;
            this.statusLabel.Invalidate();
        }

        /// <summary>
        /// Hier kommen die individuellen Element.
        /// </summary>
        public virtual void CreateWindows(PinMenueIdEventArgs e,  Int32 intNo)
        {

        }

        /// <summary>
        /// Derived windows can override this factory to supply another `IIpClient` implementation.
        /// </summary>
        public virtual IIpClient SetIpClient()
        {
            return new IpClient();
        }

        /// <summary>
        /// Strg+Tab wechselt zum vorherigen Fenster der Fensterliste.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Ctrl+Tab with at least one open window switches windows. All other keys go
            // straight to the base handler.
            if (keyData == (Keys.Control | Keys.Tab) && TordaLia.WinCtl.GetWindowList().Count > 0)
            {
                // Finds the active window's position. If it is not in the list, `IndexOf` gives -1
                // and the else branch picks the last window.
                int iIndex = TordaLia.WinCtl.GetWindowList().IndexOf(TordaLia.WinCtl.GetActiveWindow());
                // Steps back one window and wraps around. With three windows, an active index of 1
                // gives 0, and an active index of 0 gives 2.
                if (iIndex > 0)
                {
                    iIndex--;
                }
                else
                {
                    iIndex = TordaLia.WinCtl.GetWindowList().Count - 1;
                }
                TordaLia.WinCtl.BringPanelToFront(TordaLia.WinCtl.GetWindowList()[iIndex]);
            }
            // Called even after switching, so the key still goes through normal processing and its
            // result is returned.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only during explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.mainMenuStrip = new Pin.Tools.Anwendung.PinAnwendungMenuStrip(this.components);
            this.status = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.infoWorkContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.infoContainter = new DevExpress.XtraEditors.SplitContainerControl();
            this.fensterListe = new Pin.Tools.PinFensterAuswahl();
            this.status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoWorkContainer)).BeginInit();
            this.infoWorkContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoContainter)).BeginInit();
            this.infoContainter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(705, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "pinAnwendungMenuStrip1";
            this.mainMenuStrip.MenueIdSelected += new global::Pin.Tools.Anwendung.MenueIdSelectHandler(this.MenueIdSelected);
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.status.Location = new System.Drawing.Point(0, 468);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(705, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(118, 17);
            this.statusLabel.Text = "toolStripStatusLabel1";
            // 
            // infoWorkContainer
            // 
            this.infoWorkContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoWorkContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.infoWorkContainer.Location = new System.Drawing.Point(0, 24);
            this.infoWorkContainer.Name = "infoWorkContainer";
            // 
            // infoWorkContainer.Panel1
            // 
            this.infoWorkContainer.Panel1.Controls.Add(this.infoContainter);
            this.infoWorkContainer.Panel1.Text = "Panel1";
            this.infoWorkContainer.Panel2.Text = "Panel2";
            this.infoWorkContainer.Size = new System.Drawing.Size(705, 444);
            this.infoWorkContainer.SplitterPosition = 171;
            this.infoWorkContainer.TabIndex = 3;
            this.infoWorkContainer.Text = "splitContainerControl1";
            // 
            // infoContainter
            // 
            this.infoContainter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoContainter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.infoContainter.Horizontal = false;
            this.infoContainter.Location = new System.Drawing.Point(0, 0);
            this.infoContainter.Name = "infoContainter";
            this.infoContainter.Panel1.Text = "Panel1";
            this.infoContainter.Panel2.Controls.Add(this.fensterListe);
            this.infoContainter.Panel2.Text = "Panel2";
            this.infoContainter.Size = new System.Drawing.Size(171, 444);
            this.infoContainter.SplitterPosition = 172;
            this.infoContainter.TabIndex = 0;
            this.infoContainter.Text = "splitContainerControl1";
            // 
            // fensterListe
            // 
            this.fensterListe.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.fensterListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fensterListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.fensterListe.FullRowSelect = true;
            this.fensterListe.GridLines = true;
            this.fensterListe.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fensterListe.Location = new System.Drawing.Point(0, 0);
            this.fensterListe.MultiSelect = false;
            this.fensterListe.Name = "fensterListe";
            this.fensterListe.ShowItemToolTips = true;
            this.fensterListe.Size = new System.Drawing.Size(171, 267);
            this.fensterListe.TabIndex = 0;
            this.fensterListe.TabStop = false;
            this.fensterListe.UseCompatibleStateImageBehavior = false;
            this.fensterListe.View = System.Windows.Forms.View.Details;
            this.fensterListe.WinControl = null;
            // 
            // PinMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 490);
            this.Controls.Add(this.infoWorkContainer);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.status);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "PinMainWindow";
            this.Text = "PinMainWindow";
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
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
