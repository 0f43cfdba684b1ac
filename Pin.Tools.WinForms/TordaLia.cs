/*
 * Starts the application and holds its shared static state: main window, IP client, window
 * control, configuration, ini, logger, access control, styles and database connections.
 * RunApplication runs the startup steps in a fixed order while showing progress on a splash
 * window. The steps are: create statics, read configuration, load the menu, test database
 * connections, set up permissions, and optionally connect to the IP server. A failed step goes to
 * CancelExecution, which aborts the thread before the next step. After a successful IP connection,
 * a timer sends heartbeats. The static constructor installs the UI-thread exception handler and
 * writes a start banner to the log.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Pin.IPServer;
using Pin.Tools.Anwendung;
using Pin.Tools.Resources;
using Pin.Tools.Security;

namespace Pin.Tools
{
    public static class TordaLia
    {
        // Komponenten

        private static System.Threading.Timer aliveTimer;
        /// <summary>
        /// 1000 * 200 = 200,000 ms, so heartbeats are sent every 200 seconds, starting 200 seconds
        /// after connecting.
        /// </summary>
        private const int aliveTimerInterval = 1000 * 200;

        // Properties

        private static TordaLiaProgressWindow progWin;
        private static PinMainWindow mainWindow;
        public static PinMainWindow MainWindow
        {
            get { return mainWindow; }
            set { mainWindow = value; }
        }

        private static IIpClient ipClient;
        public static IIpClient IpClient
        {
            get { return ipClient; }
            set { ipClient = value; }
        }

        private static IWinControl winCtl;
        public static IWinControl WinCtl
        {
            get { return winCtl; }
            set { winCtl = value; }
        }

        /// <summary>
        /// Starts as a default instance from InitializeStaticVars and is then replaced in
        /// ReadConfiguration by the section loaded from the exe configuration.
        /// </summary>
        private static PinAppConfig config;
        public static PinAppConfig Config
        {
            get { return config; }
        }

        private static IPinIni ini;
        public static IPinIni Ini
        {
            get { return ini; }
            set { ini = value; }
        }

        private static log4net.ILog logger = null;
        public static log4net.ILog Logger
        {
            // Created on first access. XmlConfigurator.Configure loads the log4net settings from
            // the application configuration, and the logger is named after the current AppDomain's
            // friendly name.
            get
            {
                if (logger == null)
                {
                    log4net.Config.XmlConfigurator.Configure();
                    logger = log4net.LogManager.GetLogger(AppDomain.CurrentDomain.FriendlyName);
                }
                return logger;
            }
        }

        private static IPinAccessControl _accessController;
        public static IPinAccessControl AccessController
        {
            get { return _accessController; }
            set { _accessController = value; }
        }

        private static PinMaskeStyles _maskeStyles = new PinMaskeStyles();
        public static PinMaskeStyles MaskeStyles
        {
            get { return _maskeStyles; }
        }

        /// <summary>
        /// Starts empty so count checks and loops work before LoadDatabaseConnectionStrings
        /// replaces it with the file's collection.
        /// </summary>
        public static ConnectionStringSettingsCollection DbConnections = new ConnectionStringSettingsCollection();

        /// <summary>
        /// Runs before the first use of any TordaLia member. Its Logger call also fills the logger
        /// field, which later code reads directly.
        /// </summary>
        static TordaLia()
        {
            // ThreadException receives exceptions that go unhandled on the Windows Forms UI
            // thread.
            Application.ThreadException += UnhandledExceptionHandler;

            Logger.Info("----------------------------");
            Logger.Info("Starte " + Application.ProductName + ", Version " + Application.ProductVersion);
        }

        /// <summary>
        /// The overloads default to showing the splash window, using no background picture and a
        /// LightYellow text colour.
        /// </summary>
        public static void RunApplication(PinMainWindow appWin, bool RunAsAdmin)
        {
            RunApplication(appWin, true, null, RunAsAdmin);
        }

        public static void RunApplication(PinMainWindow appWin, bool showProgressWindow, bool RunAsAdmin)
        {
            RunApplication(appWin, showProgressWindow, null, RunAsAdmin);
        }

        public static void RunApplication(PinMainWindow appWin, Image backGroundPicture, bool RunAsAdmin)
        {
            RunApplication(appWin, true, backGroundPicture, RunAsAdmin);
        }

        public static void RunApplication(PinMainWindow appWin, bool showProgressWindow, Image backGroundPicture, bool RunAsAdmin)
        {
            RunApplication(appWin, showProgressWindow, backGroundPicture, RunAsAdmin, Color.LightYellow);
        }

        /// <summary>
        /// The order matters. ReadConfiguration needs the config created by InitializeStaticVars.
        /// Permissions are set up after the menu is loaded, because the default access control
        /// reads the loaded applications. The IP connection needs the access controller's current
        /// user. Each failure ends in CancelExecution, so the later steps and Application.Run are
        /// not reached.
        /// </summary>
        public static void RunApplication(PinMainWindow appWin, bool showProgressWindow, Image backGroundPicture, bool RunAsAdmin, Color splashTextColor)
        {
            mainWindow = appWin;
            // The splash window is created even when it is hidden, so the progress helpers always
            // have a target during startup.
            progWin = new TordaLiaProgressWindow(backGroundPicture);
            progWin.TextColor = splashTextColor;

            if (showProgressWindow)
            {
                progWin.Show();
                // Invalidate and Update force an immediate repaint, because no message loop is
                // running yet to paint the splash window.
                progWin.Invalidate();
                progWin.Update();
            }
            else
            {
                progWin.Hide();
            }

            BeginProgressMessage(TordaLiaStrings.initialize + " Logger");
            Logger.Info("Start von " + mainWindow.ToString());
            AppendProgressMessage(" - Ok");

            try
            {
                InitializeStaticVars();
            }
            catch (Exception e)
            {
                CancelExecution(TordaLiaStrings.errorGeneral + " (InitializeStaticVars)", e);
            }

            try
            {
                ReadConfiguration();
            }
            catch (Exception e)
            {
                CancelExecution(TordaLiaStrings.errorGeneral + " (ReadConfiguration)", e);
            }

            try
            {
                InitializeMenuSystem();
            }
            catch (Exception e)
            {
                CancelExecution(TordaLiaStrings.errorGeneral + " (InitializeMenuSystem)", e);
            }

            SingleProgressMessage(TordaLiaStrings.connectDb);
            try
            {
                // Only SqlException and InvalidOperationException are turned into a cancel with a
                // message. Any other exception propagates out of RunApplication.
                CheckDatabaseConnections();
            }
            catch (SqlException e)
            {
                CancelExecution(TordaLiaStrings.errorDatabase, e);
            }
            catch (InvalidOperationException e)
            {
                CancelExecution(TordaLiaStrings.errorGeneral, e);
            }
            SingleProgressMessage(TordaLiaStrings.done);

            try
            {
                InitializePermissionManagement(RunAsAdmin);
            }
            catch (Exception e)
            {
                CancelExecution(TordaLiaStrings.errorGeneral + " (InitializePermissionManagement)", e);
            }

            // Uses the UseIpServer flag from the configuration loaded in ReadConfiguration.
            // Without a client, only a notice is shown.
            if (config.UseIpServer && ipClient != null)
            {
                progWin.BeginMessage(string.Format(TordaLiaStrings.connectIpServer, ipClient.ServerAddress));
                try
                {
                    ConnectToIpServer();
                }
                catch (PinIpServerNoConnectionException e)
                {
                    progWin.AppendMessage(TordaLiaStrings.fail);
                    CancelExecution(TordaLiaStrings.errorIpServer, e);
                }
                progWin.AppendMessage(" - Ok");
            }
            else
            {
                progWin.SingleMessage(TordaLiaStrings.ipServerNotUsed);
            }

            progWin.SingleMessage("--- " + TordaLiaStrings.appStart + " ---");
            // The splash window is closed, disposed and cleared before the main window runs, which
            // makes later progress calls do nothing.
            progWin.Close();
            progWin.Dispose();
            progWin = null;

            Logger.Debug("erstelle Main-Window");

            // Blocks and runs the message loop until the main window closes.
            Application.Run(appWin);
        }

        /// <summary>
        /// Logs the reason with the exception, shows it to the user, and then aborts the calling
        /// thread, so the rest of RunApplication does not run.
        /// </summary>
        private static void CancelExecution(string reason, Exception ex)
        {
            Logger.Error(string.Format("Anwendung konnte nicht gestartet werden: \"{0}\"", reason), ex);
            MessageBox.Show(string.Format(TordaLiaStrings.appCanceld, reason), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Thread.CurrentThread.Abort();
        }

        private static void InitializeStaticVars()
        {
            // The PinAppConfig created here holds default settings. ReadConfiguration writes them
            // to the file when the section is missing.
            BeginProgressMessage(TordaLiaStrings.initialize + " Statics");

            AppendProgressMessage(" (WinCtrl)");
            winCtl = new PinWinCtrl();

            AppendProgressMessage(" (AppConfig)");
            config = new PinAppConfig();

            AppendProgressMessage(" - Ok");
        }

        /// <summary>
        /// Berechtigungsmanagement initialisieren. Wird anderer AccessController verwendet, kann diese vor dem Aufruf von RunApplication initialisiert werden.
        /// </summary>
        /// <param name="RunAsAdmin"></param>
        private static void InitializePermissionManagement(bool RunAsAdmin)
        {
            AppendProgressMessage(" (Permissions)");

            if (_accessController == null)
            {
                // The default controller gets its own list copied from PinAnwendungen.Anwendungen,
                // which InitializeMenuSystem loaded earlier.
                _accessController = new PinAccessControl(new List<IPinAnwendung>(PinAnwendungen.Anwendungen));
            }

            // The flag is applied to a controller that was assigned beforehand as well as to a
            // newly created one.
            _accessController.RunAsAdmin = RunAsAdmin;

            AppendProgressMessage(" - Ok");
        }

        /// <summary>
        /// Loads the PinConfig section from the exe configuration, first writing the current
        /// defaults if the section is missing. It then loads the connection strings and lets the
        /// main window supply the IP client.
        /// </summary>
        public static void ReadConfiguration()
        {
            Logger.Debug("TordaLia.ReadConfiguration");

            BeginProgressMessage(TordaLiaStrings.openAppConfig);
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); // nicht PerUser verwenden, sonst wird automatisch ein Benutzer-Ordner erzeugt

            if (cfg.Sections["PinConfig"] == null)
            {
                AppendProgressMessage(" " + TordaLiaStrings.missingAppConfig);
                Logger.Warn("PinSettings fehlen, neue Konfiguration schreiben");

                // Einstellungen nicht vorhanden, Settings übernehmen
                cfg.Sections.Add("PinConfig", config);
                // ForceSave together with the Full save mode writes every property of the section,
                // not only values that differ from defaults.
                config.SectionInformation.ForceSave = true; // fehlende Einstellungen nachtragen
                cfg.Save(ConfigurationSaveMode.Full);
                // Drops the cached section, so the GetSection call below reads the file that was
                // just written.
                ConfigurationManager.RefreshSection("PinConfig");
            }
            AppendProgressMessage(" - Ok");

            // From here on, config is the section read from the file, not the default instance.
            config = (PinAppConfig)ConfigurationManager.GetSection("PinConfig");

            BeginProgressMessage(TordaLiaStrings.loadDbCon);
            LoadDatabaseConnectionStrings();
            AppendProgressMessage(" - Ok");

            if (mainWindow != null)
            {
                // The main window decides which IP client is used, and it may return null.
                ipClient = mainWindow.SetIpClient();
            }

            if (ipClient != null)
            {
                ipClient.UseServer = config.UseIpServer;
            }
            else
            {
                SingleProgressMessage(TordaLiaStrings.ipServerNoClient);
            }

            // Server messages are shown only when the server is enabled and a client exists.
            if (config.UseIpServer && ipClient != null)
            {
                ipClient.ShowMessages = true;
            }
        }

        public static void InitializeMenuSystem()
        {
            BeginProgressMessage(TordaLiaStrings.initialize + " " + TordaLiaStrings.menuSystem);
            // With an empty MenuFile, the error is logged and the progress line shows a failure,
            // but startup continues without a menu.
            if (config.MenuFile != "")
            {
                PinAnwendungen.LoadFromFile(config.MenuFile);
                AppendProgressMessage(" - Ok");
            }
            else
            {
                AppendProgressMessage(" - " + TordaLiaStrings.fail);
                Logger.Error("Menufile \"" + config.MenuFile + "\" fehlt");
            }
        }

        public static void ConnectToIpServer()
        {
            // Does nothing when the server is disabled in the configuration.
            if (!config.UseIpServer) return; // Abbruch!

            Logger.Debug(string.Format("Verbinde zu IP-Server {0}", ipClient.ServerAddress));
            bool tryConnect = true;
            int ctr = 0;

            while (tryConnect)
            {
                // The database name sent to the server is the Initial Catalog of the first
                // connection string. It stays empty when there are no connection strings.
                string dbName = "";

                if (DbConnections.Count > 0)
                {
                    SqlConnectionStringBuilder dbt = new SqlConnectionStringBuilder(DbConnections[0].ConnectionString);
                    dbName = dbt.InitialCatalog;
                }

                if (ipClient.Connect(Environment.MachineName, _accessController.CurrentUser.LoginName, dbName))
                {
                    tryConnect = false;
                }
                else
                {
                    // ctr counts failed attempts for the log, so the first failure is logged as 1.
                    ctr++;
                    Logger.Warn(string.Format(TordaLiaStrings.IpServerNoConnectionRetry, ipClient.ServerAddress, ctr.ToString()));
                    // The loop retries only while the user answers Yes. No leaves the loop without
                    // a connection.
                    tryConnect = MessageBox.Show(TordaLiaStrings.ipServerRetry, config.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
            }

            // The client's Connected state is checked here, because the loop can end either on
            // success or on the user's No.
            if (ipClient.Connected)
            {
                Logger.Debug("TordaLia.ReadConfiguration IpClient erfolgreich verbunden");
                // This constructor creates the timer without a schedule, and Change starts it with
                // the 200-second due time and period.
                aliveTimer = new System.Threading.Timer(new TimerCallback(IpClientHeartbeat));
                aliveTimer.Change(aliveTimerInterval, aliveTimerInterval);
            }
            else
            {
                if (MessageBox.Show(TordaLiaStrings.continueWithoutIpServer, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // RunApplication catches this exception and cancels startup with the IP server
                    // error.
                    throw new PinIpServerNoConnectionException(TordaLiaStrings.errorIpServer + ipClient.ServerAddress);
                }
                else
                {
                    // Yes lets the application start with the server turned off on the client.
                    ipClient.UseServer = false; // Server nicht benutzen und anwendung ohne Verbindung starten
                }
            }
        }

        /// <summary>
        /// Opens each connection whose provider is System.Data.SqlClient once, only to prove it can
        /// be reached, and closes it again. Entries with other providers are skipped.
        /// </summary>
        public static void CheckDatabaseConnections()
        {
            foreach (ConnectionStringSettings cs in DbConnections)
            {
                if (cs.ProviderName == "System.Data.SqlClient")
                {
                    using (SqlConnection sqlDbConnection = new SqlConnection())
                    {
                        sqlDbConnection.ConnectionString = cs.ConnectionString;


                        // Database and DataSource are taken from the connection string, so they
                        // are available before Open.
                        BeginProgressMessage(string.Format(TordaLiaStrings.connectDbServer, sqlDbConnection.Database, sqlDbConnection.DataSource));
                        Logger.Debug(string.Format("Verbinde mit Datenbank {0} auf Server {1}", sqlDbConnection.Database, sqlDbConnection.DataSource));

                        try
                        {
                            sqlDbConnection.Open();
                        }
                        catch (SqlException e)
                        {
                            // The logger field is already set, because the static constructor used
                            // the Logger property.
                            logger.Error(string.Format("SQL-Fehler bei Verbindung von Datenbank {0} auf Server {1}", sqlDbConnection.Database, sqlDbConnection.DataSource), e);
                            AppendProgressMessage(" - " + TordaLiaStrings.fail);
                            // Rethrown, so RunApplication can choose the message that matches the
                            // exception type.
                            throw;
                        }
                        catch (InvalidOperationException e)
                        {
                            logger.Error(string.Format("Allgemeiner Fehler bei Verbindung von Datenbank {0} auf Server {1}", sqlDbConnection.Database, sqlDbConnection.DataSource), e);
                            AppendProgressMessage(" - " + TordaLiaStrings.fail);
                            throw;
                        }
                        finally
                        {
                            sqlDbConnection.Close();
                        }
                    }
                }
            }
        }

        private static void UnhandledExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            Logger.Fatal("unbehandelte Ausnahme", e.Exception);
            // An exact type match. In that case a short database message is shown before the
            // general error dialog.
            if (e.Exception.GetType() == typeof(SqlException))
            {
                UnhandledSQLException((SqlException)e.Exception);
            }
            PinErrorDialog errDialog = new PinErrorDialog(e.Exception);
            errDialog.ShowDialog();
            // After the error dialog, a message box shows the exception message, target site,
            // source and stack trace.
            MessageBox.Show("Die Anwendung muss aufgrund eines unerwarteten Fehlers beendet werden!\nFehler:" + e.Exception.Message + "\nOrt:" + e.Exception.TargetSite + "\n:" + e.Exception.Source + "\n:" + e.Exception.StackTrace, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void UnhandledSQLException(SqlException e)
        {
            MessageBox.Show("Ein Fehler in der Datenbankverbindung ist aufgetreten.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void LoadDatabaseConnectionStrings()
        {
            Logger.Debug("LoadDatabaseConnectionStrings");
            Configuration configCurUser = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Replaces the whole collection with the exe configuration's connection strings, read
            // at the same level as ReadConfiguration.
            DbConnections = configCurUser.ConnectionStrings.ConnectionStrings;
        }

        /// <summary>
        /// Called by the timer on a thread-pool thread, not on the UI thread.
        /// </summary>
        private static void IpClientHeartbeat(object state)
        {
            if (ipClient != null)
            {
                ipClient.HeartBeat();
            }
        }

        public static void SingleProgressMessage(string msg)
        {
            if (progWin != null)
            {
                progWin.SingleMessage(msg);
            }
        }

        /// <summary>
        /// Starts a progress line. AppendProgressMessage adds suffixes to it, such as " - Ok".
        /// </summary>
        public static void BeginProgressMessage(string msg)
        {
            if (progWin != null)
            {
                progWin.BeginMessage(msg);
            }
        }

        public static void AppendProgressMessage(string msg)
        {
            if (progWin != null)
            {
                progWin.AppendMessage(msg);
            }
        }

    }
}
