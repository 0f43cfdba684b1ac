using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Pin.Tools.Security;

// Namensraum nicht "Mini302.Tests.System": er verdeckte in allen Tests unter Mini302.Tests den Namensraum System
namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Temporäre Datenbank wie DatenbankFixture, dazu die Einstellungen (TordaLia.Ini) in dieser Datenbank wie in Program.Main.
    /// </summary>
    public class SystemFixture : DatenbankFixture, IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the globals as they
        /// were before the fixture replaced them. Dispose puts them back.
        /// </summary>
        private readonly IPinIni _vorher = TordaLia.Ini;
        private readonly IPinAccessControl _vorherZugriff = TordaLia.AccessController;

        public SystemFixture()
        {
            // wie TordaLia.RunApplication: Fenstersteuerung und Programmkonfiguration
            if (TordaLia.Config == null)
                typeof(TordaLia).GetMethod("InitializeStaticVars", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            TordaLia.AccessController = new PinAccessControl(new List<IPinAnwendung>()) { RunAsAdmin = true };
            // The context is used only for its connection string, so the settings live in this
            // test's temporary database.
            using (var con = new Mini302Context(false))
                TordaLia.Ini = new PinIniEf(con.Database.Connection.ConnectionString);
            // wie Program.Main: Hauptmandant anlegen und anmelden
            MandantWorker.CheckOrCreateMandant();
            // The main mandant id is read only after CheckOrCreateMandant has run.
            GlobaleEinstellungen.CurrentMandantId = GespeicherteEinstellungen.HauptMandantId;
        }

        void IDisposable.Dispose()
        {
            // The globals are restored before the base cleanup runs.
            TordaLia.Ini = _vorher;
            TordaLia.AccessController = _vorherZugriff;
            Dispose();
        }

        /// <summary>Ordner der Quellen dieses Tests (für die Dateien der Stand-ins unter stubs/)</summary>
        internal static string Quellen([CallerFilePath] string datei = "") => Path.GetDirectoryName(datei);

        /// <summary>
        /// Finds methods declared on the runtime type or inherited as public or protected. Private
        /// methods of a base class are not found. An overloaded name throws
        /// AmbiguousMatchException.
        /// </summary>
        internal static object Rufe(object ziel, string methode, params object[] args) =>
            ziel.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(ziel, args);

        /// <summary>
        /// The field must be declared on the runtime type, or be non-private in a base. An unknown
        /// name gives a null FieldInfo and a NullReferenceException.
        /// </summary>
        internal static T Feld<T>(object ziel, string name) =>
            (T)ziel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ziel);
    }
}
