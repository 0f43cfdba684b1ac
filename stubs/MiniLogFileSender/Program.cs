// Stand-in for MiniLogFileSender.exe, the helper beside Mini302.exe that Hilfe → "Hilfe anfordern oder Fehler melden" starts
// (MainMenu.MakeAnalyseDatei):
//   MiniLogFileSender.exe /sender:"<Absenderadresse>" /caller:"<Mini302.exe>" /kdnr:<Kundennummer>
// It runs under the caller's configuration (<caller>.config): the log files are those of its log4net file appenders (Mini302.log
// and the older Mini302.log.1, .2, ...), the settings are read as the caller reads them (PinIniEf over its connection string
// <Name>Context). The support mail goes to the address System/MailWartung with the log files attached and, as the program's
// MailSender does, is written as an .eml file into the folder named by Mail/Server. There is no mail program here to hand it
// to: where Mail/Server is no folder, it says so. Exit code 0 = mail written, 1 = not written, 2 = error.
namespace MiniLogFileSender
{
    using System;
    using System.Configuration;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Windows.Forms;
    using System.Xml;
    using log4net.Util;
    using Pin.Tools;
    using Pin.Tools.Database.EF;

    public static class Program
    {
        private const string Titel = "Hilfe anfordern oder Fehler melden";

        [STAThread]
        public static int Main(string[] args)
        {
            var p = args.Where(a => a.StartsWith("/") && a.Contains(':'))
                        .ToDictionary(a => a.Substring(1, a.IndexOf(':') - 1).ToLower(), a => a.Substring(a.IndexOf(':') + 1).Trim('"'));
            string Wert(string name) => p.TryGetValue(name, out string w) ? w : "";
            var aufrufer = Wert("caller");
            if (aufrufer.Length == 0)
                return Melden("Aufruf: MiniLogFileSender.exe /sender:<Absenderadresse> /caller:<Programm> /kdnr:<Kundennummer>", MessageBoxIcon.Error, 2);
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                // Datenbankverbindung, EF-Provider und log4net wie im aufrufenden Programm
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = aufrufer + ".config" };
                return AppDomain.CreateDomain("Aufrufer", null, setup).ExecuteAssembly(typeof(Program).Assembly.Location, args);
            }

            try
            {
                var name = Path.GetFileNameWithoutExtension(aufrufer);
                var verbindung = ConfigurationManager.ConnectionStrings[name + "Context"]?.ConnectionString
                                 ?? throw new ConfigurationErrorsException($"{aufrufer}.config nennt keine Datenbank {name}Context.");
                Database.SetInitializer<PinIniContext>(null);
                var ini = new PinIniEf(verbindung);
                var server = ini.GetIniValue(IniType.Global, "Mail", "UsePinMail", false)
                    ? ini.GetIniValue(IniType.Global, "PinMail", "PinMailServer", "")
                    : ini.GetIniValue(IniType.Global, "Mail", "Server", "");
                var empfaenger = ini.GetIniValue(IniType.Global, "System", "MailWartung", "mini302@support.example");
                if (!Path.IsPathRooted(server))
                    return Melden($"Die Supportmail kann nur in einen Ordner abgelegt werden; als Mailserver ist {(server.Length == 0 ? "nichts" : $"\"{server}\"")} eingestellt " +
                                  "(Einstellungen → Abrechnungsversand).", MessageBoxIcon.Exclamation, 1);
                if (Wert("sender").Length == 0)
                    return Melden("Für die Supportmail fehlt die Absenderadresse (Einstellungen → Abrechnungsversand).", MessageBoxIcon.Exclamation, 1);

                var kdnr = Wert("kdnr");
                var dateien = Protokolldateien(Path.GetDirectoryName(Path.GetFullPath(aufrufer)));
                var text = "Bitte beschreiben Sie hier Ihre Frage oder den Fehler:\r\n\r\n\r\n" +
                           $"Programm: {aufrufer}\r\nKundennummer: {kdnr}\r\nRechner: {Environment.MachineName}\r\n" +
                           $"Protokolldateien: {string.Join(", ", dateien.Select(Path.GetFileName))}\r\n";
                using (var mail = new MailMessage(Wert("sender"), empfaenger, $"{name}: {Titel}" + (kdnr.Length > 0 ? $" (Kundennummer {kdnr})" : ""), text))
                using (var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = server })
                {
                    foreach (var datei in dateien)
                        mail.Attachments.Add(new Attachment(datei));
                    client.Send(mail);
                }
                return Melden($"Die Supportmail an {empfaenger} mit {dateien.Length} Protokolldatei(en) wurde in \"{server}\" abgelegt.", MessageBoxIcon.Information, 0);
            }
            catch (Exception ex)
            {
                return Melden("Die Supportmail konnte nicht erstellt werden: " + ex.Message, MessageBoxIcon.Error, 2);
            }
        }

        /// <summary>
        /// Die Dateien der log4net-Dateiausgaben des Aufrufers mit ihren älteren Ständen (Name.1, Name.2, ...)
        /// </summary>
        private static string[] Protokolldateien(string programmOrdner)
        {
            var log4net = ConfigurationManager.GetSection("log4net") as XmlElement;
            if (log4net == null) return new string[0];
            return log4net.SelectNodes("appender/file/@value").Cast<XmlNode>()
                          .Select(n => Path.Combine(programmOrdner, new PatternString(n.Value).Format()))
                          .Where(File.Exists)
                          .SelectMany(datei => new[] { datei }.Concat(Directory.GetFiles(Path.GetDirectoryName(datei), Path.GetFileName(datei) + ".*").OrderBy(d => d)))
                          .Distinct().ToArray();
        }

        private static int Melden(string text, MessageBoxIcon symbol, int rc)
        {
            Console.WriteLine(text);
            MessageBox.Show(text, Titel, MessageBoxButtons.OK, symbol);
            return rc;
        }
    }
}
