/*
 * Starts the desktop application: it sets the product brand, logs version and screen size, turns
 * off Entity Framework database auto-creation, and makes sure a database exists before converting,
 * checking and updating it. Each required setup step that fails ends the process with exit code
 * 99. After the database is ready it applies a stored product key, sets skins and the global
 * session settings, and, for multi-client products, shows a login dialog and reads command-line
 * switches. Finally it picks a logo, logs the Dakota installation state and hands control to
 * TordaLia.RunApplication with a placeholder main window.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs.Login;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Worker;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Resources;
using Pin.Tools;
using Pin.Tools.Database.EF;
using System;
using System.Configuration;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;
using Pin.Pelnelix.Edifact.Dakota;

namespace Pin.Mini302
{
  static class Program
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for dialogs and clipboard or COM-based
    /// controls.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Set product type
      ProductOptions.ProductBrand = ProductBrand.VALVIVEXMini302;

      TordaLia.Logger.Info($@"{Application.ProductName} Version {Application.ProductVersion} ({ProductOptions.ProductBrand}) in ""{Application.ExecutablePath}""");
      TordaLia.Logger.Info($@"Hauptdisplay Arbeitsbereich {Screen.PrimaryScreen.WorkingArea.Width} x {Screen.PrimaryScreen.WorkingArea.Height}");

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // Trick, um Datenbank auf keinen Fall auto-zu-erstellen
      try
      {
        // A null initializer stops Entity Framework from creating or migrating the database for
        // these contexts when they are first used.
        Database.SetInitializer<Mini302Context>(null);
        Database.SetInitializer<PinIniContext>(null);
      }
      catch (Exception unhandledException)
      {
        TordaLia.Logger.Fatal(@"FEHLER beim Start von " + Application.ProductName, unhandledException);
        MessageBox.Show(
          $@"Beim Initialiseren der Datenbank oder beim Lesen der Konfiguration ist ein Fehler aufgetreten." +
          Environment.NewLine + @"Der Fehler wurde im Anwendungsprotokoll aufgezeichnet." + Environment.NewLine + @"Fehlertext: " +
          unhandledException.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Rethrowing after the message box ends startup; the user sees the error text and the full
        // exception is in the log.
        throw;
      }

      ReplacePinToolsInConfig();

      // The ABDA free type is a placeholder here, so the product-key check further down only
      // applies a key if a step in between changed this value.
      ProductOptions.ProductType = ProductType.FreieVersionABDA;  // Keine Produktversion, wird DANACH mit der Datenbank initialisiert
      using (var context = new Mini302Context(false))
      {
        // For SQL Server Compact the settings store gets the resolved connection string; otherwise
        // it is given the connection name to look up in the configuration file.
        if (context.Database.Connection is System.Data.SqlServerCe.SqlCeConnection)
        {
          TordaLia.Ini = new PinIniEf(context.Database.Connection.ConnectionString);
        }
        else
        {
          TordaLia.Ini = new PinIniEf("Mini302Context");
        }
      }

      // The setup wizard runs only when no database file exists; if it fails or is cancelled the
      // process exits.
      if (!EinrichtungsAssistent.ExistsDatabaseFile() && !EinrichtungsAssistent.ErsteinrichtungDatenbank())
      {
        Environment.Exit(99);
      }

      var dcw = new DatabaseConversionWorker();

      dcw.ConvertDb(false); // Datenbank vor dem Zugriff auf Mini302Context (durch Check) konvertieren

      if (!DatenSicherungsWorker.CheckDatabase())
      {
        Environment.Exit(99);
      }

      // The single & evaluates both operands; a key is applied only when one is stored and the
      // type is no longer the placeholder.
      if (ProductOptions.ProductType != ProductType.FreieVersionABDA & !string.IsNullOrWhiteSpace(GespeicherteEinstellungen.SystemProductKey))
      {
        ProductOptions.SetProductBrandAndTypeFromProductKey(GespeicherteEinstellungen.SystemProductKey);
      }

      if (!EinrichtungsAssistent.EinrichtungAbschliessen())
      {
        Environment.Exit(99);
      }

      var dbupw = new DatabaseUpdateWorker();
      dbupw.UpdateToLatestVersion();

      dcw.CreateAndConvertMwst();

      if (ProductOptions.ProductType == ProductType.FreieVersionABDA)
      {
        EinrichtungsAssistent.CheckDemoLimitations();
      }

      // Mehr Stylings... 
      BonusSkins.Register();
      var def = new DefaultLookAndFeel();
      def.LookAndFeel.UseDefaultLookAndFeel = true;
      SkinManager.EnableFormSkins();

      //Programm läuft jetzt
      TordaLia.Ini.SetCacheGlobals(true);

      //Mini302Context NICHT verwenden - initialisiert nur defaults
      MandantWorker.CheckOrCreateMandant();
      //  erster Mandant, falls vorhanden
      GlobaleEinstellungen.DialogModus = GespeicherteEinstellungen.DialogModus;
      GlobaleEinstellungen.CurrentMandantId = GespeicherteEinstellungen.HauptMandantId;
      // Single-client defaults: one client and admin rights, overwritten below for multi-client
      // products.
      GlobaleEinstellungen.MaxAnzahlMandanten = 1;
      GlobaleEinstellungen.UserIsAdmin = true;
      GlobaleEinstellungen.ZuzahlungManuellVorgeben = GespeicherteEinstellungen.ZuzahlungManuellVorgeben;
      if (ProductOptions.MultiMandant)
      {
        // The permitted client count comes from the stored client license passed as a string.
        GlobaleEinstellungen.MaxAnzahlMandanten = new Serial().AnzahlMandantenFromLicense(GespeicherteEinstellungen.MandantenLizenz.ToString());
        using (var lf = new LoginDlg())
        {
          lf.ShowDialog();
        }

        TordaLia.Ini.SetMandantName(GlobaleEinstellungen.CurrentMandantId.ToString());

        //Commandline-Aufruf: /admin, /bsv
        var cmw = new CommandLineWorker();
        // Admin rights need the admin switch or the always-admin setting; without either the user
        // is not admin.
        GlobaleEinstellungen.UserIsAdmin = cmw.IsParameterSet("admin") || GespeicherteEinstellungen.ImmerAdminBeiPlus;
        if (cmw.IsParameterSet("bsv"))
        {
          GlobaleEinstellungen.ZeigeSperrEinstellungen = true;
        }
      }

      // Default logo, replaced only for the ASTax30 brand.
      Image img = Icons.LogoNeu_low;

      if (ProductOptions.ProductBrand == ProductBrand.ASTax30)
      {
        img = Icons.Logo_AS_Tax3_0;
      }

      if (ProductOptions.Dakota)
      {
        if (GespeicherteEinstellungen.AbrechnungsVersandziel == (int)VersandZiel.AsBremenMail)
        {
          TordaLia.Logger.Info(@"Programmversion für Selbstabrechner, aber Versand an AS eingestellt.");
        }
        else
        {
          // Querying Dakota only affects logging; any exception is logged so startup continues.
          try
          {
            if (!Dakota.ProgrammInfo.IstInstalliert)
            {
              TordaLia.Logger.Warn(@"Selbstabrechner, aber (noch) kein dakota installiert.");
            }
            else
            {
              TordaLia.Logger.Info(@"Dakota installiert, Version " + Dakota.ProgrammInfo.DakotaVersion + @", Build " + Dakota.ProgrammInfo.BuildText + @".");
            }
          }
          catch (Exception ex)
          {
            TordaLia.Logger.Error(@"Fehler beim Abfragen der dakota-Informationen", ex);
          }
        }
      }
      // The closing log lines are written once RunApplication returns.
      TordaLia.RunApplication(new DummyMainWindow(), true, img, true, Color.LightSlateGray);

      TordaLia.Logger.Info(@"Beende " + Application.ProductName + @" Version " + Application.ProductVersion);
      // A line of 80 asterisks separates this run from the next one in the log.
      TordaLia.Logger.Info(new string('*', 80));
    }

    private static void ReplacePinToolsInConfig()
    {
      var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
      // Removes the PinConfig section from the Configuration object opened for the executable.
      configFile.Sections.Remove("PinConfig");
    }
  }
}
