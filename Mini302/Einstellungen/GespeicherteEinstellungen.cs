/*
 * Exposes the program's stored settings as static properties. Each property is a getter/setter
 * pair tied to one value in an Ini store, picked by an IniType and two strings, with a typed
 * default returned when no value is stored. Most properties go straight to the Global store. The
 * rest go through GetMandantOrGlobal or GetUserOrGlobal, which choose the MandantenGlobal or
 * UsersGlobal store only when ProductOptions.MultiMandant is set and use Global otherwise. The
 * store is chosen again on every call, so a value written under one mode or user may be read from
 * a different store after the mode or the current user id changes. The two PinMail credentials
 * pass through EncryptString and DecryptString on their way to and from Ini.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Tools;
using static Pin.Tools.TordaLia;

namespace Pin.Mini302.Einstellungen
{
    /// <summary>
    /// Holds no fields of its own. Every property access is a fresh call into Ini, so there is no
    /// local state to refresh, reset or keep in sync.
    /// </summary>
    public static class GespeicherteEinstellungen
    {
        /// <summary>
        /// Kept in the Global store under Mandant. Reads 0 when nothing has been stored, so callers
        /// get 0 rather than an error before a main client is set.
        /// </summary>
        public static int HauptMandantId
        {
            get => Ini.GetIniValue(IniType.Global, "Mandant", "HauptMandantId", 0);
            set => Ini.SetIniValue(IniType.Global, "Mandant", "HauptMandantId", value);
        }

        /// <summary>
        /// Integer in the Global store under System. Reads 0 while unset.
        /// </summary>
        public static int MandantenLizenz
        {
            get => Ini.GetIniValue(IniType.Global, "System", "MandantenLizenz", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "MandantenLizenz", value);
        }

        /// <summary>
        /// Only ever read from or written to the Global store, so one value applies to every client
        /// and user. Defaults to true.
        /// </summary>
        public static bool KundenMandantAbhaengig
        {
            get => Ini.GetIniValue(IniType.Global, "System", "KdMandantenAbhaengig", true);
            set => Ini.SetIniValue(IniType.Global, "System", "KdMandantenAbhaengig", value);
        }

        /// <summary>
        /// Global flag under System that defaults to true when no value is stored.
        /// </summary>
        public static bool ImmerAdminBeiPlus
        {
            get => Ini.GetIniValue(IniType.Global, "System", "ImmerAdminBeiPlus", true);
            set => Ini.SetIniValue(IniType.Global, "System", "ImmerAdminBeiPlus", value);
        }

        /// <summary>
        /// Decides where EgekoUser, EgekoPwd and EgekoXmlServiceUri keep their values. They pass
        /// its negation as forceGlobal, so true (the default) sends them to the client store in
        /// multi-client mode, and false sends them to Global.
        /// </summary>
        public static bool EgekoLoginMandantAbhaengig
        {
            get => Ini.GetIniValue(IniType.Global, "System", "EgekoMandantenAbhaengig", true);
            set => Ini.SetIniValue(IniType.Global, "System", "EgekoMandantenAbhaengig", value);
        }

        /// <summary>
        /// Global flag in the Fenster section that defaults to true.
        /// </summary>
        public static bool DialogModus
        {
            get => Ini.GetIniValue(IniType.Global, "Fenster", "DialogModus", true);
            set => Ini.SetIniValue(IniType.Global, "Fenster", "DialogModus", value);
        }

        /// <summary>
        /// Per user when multi-client mode is on and a user id above 0 is set, global otherwise.
        /// The default path is rebuilt on every read from the running machine's 32-bit Program
        /// Files folder, so the unset value can differ between machines.
        /// </summary>
        public static string CherryCardReaderPath
        {
            get => GetUserOrGlobal("Cherry", "ReadEgk32Path", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Cherry", "egk_kvk_software", "Demos", "ReadEgk"));
            set => SetUserOrGlobal("Cherry", "ReadEgk32Path", value);
        }

        /// <summary>
        /// Passes false as forceGlobal, so the client store is used whenever multi-client mode is
        /// on. The default text is returned when the chosen store has no value.
        /// </summary>
        public static string KkRechnungsText
        {
            get => GetMandantOrGlobal(false, "KKRechnung", "Text", "Rechnung");
            set => SetMandantOrGlobal(false, "KKRechnung", "Text", value);
        }

        /// <summary>
        /// Routed like KkRechnungsText. Returns form number 4 when the chosen store has no value.
        /// </summary>
        public static int StandardKkRechnungsFormular
        {
            get => GetMandantOrGlobal(false, "KKRechnung", "StandardForm", 4);
            set => SetMandantOrGlobal(false, "KKRechnung", "StandardForm", value);
        }

        /// <summary>
        /// The getter returns false for the MiniLite product type without reading the store, but
        /// the setter still writes. For example, storing true on MiniLite leaves the getter at
        /// false, and the stored true only shows once the product type is something else.
        /// </summary>
        public static bool PelnelixCheckDakota
        {
            get => ProductOptions.ProductType != ProductType.MiniLite && Ini.GetIniValue(IniType.Global, "PELNELIX", "CheckDakota", true);
            set => Ini.SetIniValue(IniType.Global, "PELNELIX", "CheckDakota", value);
        }

        /// <summary>
        /// Per user in multi-client mode once CurrentUserId is above 0, global before that or in
        /// single-client mode. Defaults to true.
        /// </summary>
        public static bool RechnungSofortVersenden
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "SofortVersenden", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "SofortVersenden", value);
        }

        /// <summary>
        /// Same per-user routing as RechnungSofortVersenden. Defaults to true.
        /// </summary>
        public static bool RechnungSofortDrucken
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "SofortDrucken", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "SofortDrucken", value);
        }

        /// <summary>
        /// Per-user flag in the Abrechnung group. Defaults to false, so numbers are not forced to
        /// manual entry unless set.
        /// </summary>
        public static bool RechnungNrImmerManuell
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "RechnungNrManuell", false);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "RechnungNrManuell", value);
        }

        /// <summary>
        /// Per-user flag that defaults to false.
        /// </summary>
        public static bool RezepteSofortDrucken
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "RezepteSofortDrucken", false);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "RezepteSofortDrucken", value);
        }

        /// <summary>
        /// Per-user flag that defaults to true.
        /// </summary>
        public static bool PrivatRechnungSofortDrucken
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "PrivatSofortDrucken", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "PrivatSofortDrucken", value);
        }

        /// <summary>
        /// Per-user flag that defaults to true.
        /// </summary>
        public static bool DruckeRezeptInfoAufBegleitschein
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "DruckeRezeptInfo", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "DruckeRezeptInfo", value);
        }

        /// <summary>
        /// Per-user integer mode that defaults to 0. Values are passed through as stored, with no
        /// range check here.
        /// </summary>
        public static int ZzPrivatBerechnenModus
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "ZzPrivatBerechnenModus", 0);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "ZzPrivatBerechnenModus", value);
        }

        /// <summary>
        /// Per-user flag that defaults to false.
        /// </summary>
        public static bool ZuzahlungManuellVorgeben
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "ZuzahlungManuellVorgeben", false);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "ZuzahlungManuellVorgeben", value);
        }

        /// <summary>
        /// Per-user flag that defaults to false.
        /// </summary>
        public static bool AbgerechneteRezepteAendern
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "AbgerechneteRezepteAendern", false);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "AbgerechneteRezepteAendern", value);
        }

        /// <summary>
        /// Sits in the same Abrechnung group as its neighbours but always uses the Global store,
        /// even in multi-client mode with a logged-in user.
        /// </summary>
        public static bool KundenAdresseErsetzen
        {
            get => Ini.GetIniValue(IniType.Global, Einstellung.Abrechnung, "KundenAdresseErsetzen", false);
            set => Ini.SetIniValue(IniType.Global, Einstellung.Abrechnung, "KundenAdresseErsetzen", value);
        }

        /// <summary>
        /// Per-user flag that defaults to true.
        /// </summary>
        public static bool EigenanteilAusweisen
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "EigenanteilAusweisen", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "EigenanteilAusweisen", value);
        }

        /// <summary>
        /// Per-user flag that defaults to true.
        /// </summary>
        public static bool EigenanteilIstMehrkosten
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "EigenanteilIstMehrkosten", true);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "EigenanteilIstMehrkosten", value);
        }

        /// <summary>
        /// Per-user flag that defaults to false.
        /// </summary>
        public static bool CheckVersichertenStatus
        {
            get => GetUserOrGlobal(Einstellung.Abrechnung, "CheckVersichertenStatus", false);
            set => SetUserOrGlobal(Einstellung.Abrechnung, "CheckVersichertenStatus", value);
        }

        /// <summary>
        /// Per-user flag in the EKV group that defaults to true.
        /// </summary>
        public static bool EkvAnhaengeAlsPdf
        {
            get => GetUserOrGlobal("EKV", "ConvertToPdf", true);
            set => SetUserOrGlobal("EKV", "ConvertToPdf", value);
        }

        /// <summary>
        /// Per-user flag in the EKV group that defaults to true.
        /// </summary>
        public static bool EkvAnhaengePruefen
        {
            get => GetUserOrGlobal("EKV", "ForceDok", true);
            set => SetUserOrGlobal("EKV", "ForceDok", value);
        }

        /// <summary>
        /// Unlike the other two EKV properties, this one always goes to the Global store. Defaults
        /// to false.
        /// </summary>
        public static bool EkvEinzelnSenden
        {
            get => Ini.GetIniValue(IniType.Global, "EKV", "SendSingle", false);
            set => Ini.SetIniValue(IniType.Global, "EKV", "SendSingle", value);
        }

        /// <summary>
        /// Global flag in the Abrechnung section that defaults to true.
        /// </summary>
        public static bool NurGenehmigteAbrechnen
        {
            get => Ini.GetIniValue(IniType.Global, "Abrechnung", "NurGenehmigte", true);
            set => Ini.SetIniValue(IniType.Global, "Abrechnung", "NurGenehmigte", value);
        }

        /// <summary>
        /// Reads DateTime.MinValue when nothing is stored, so callers can compare against MinValue
        /// to detect an unset time.
        /// </summary>
        public static DateTime LetzteSicherungMini302
        {
            get => Ini.GetIniValue(IniType.Global, "LetzteSicherung", "Mini302", DateTime.MinValue);
            set => Ini.SetIniValue(IniType.Global, "LetzteSicherung", "Mini302", value);
        }

        /// <summary>
        /// Same MinValue convention as LetzteSicherungMini302, under the dakota key.
        /// </summary>
        public static DateTime LetzteSicherungDakota
        {
            get => Ini.GetIniValue(IniType.Global, "LetzteSicherung", "dakota", DateTime.MinValue);
            set => Ini.SetIniValue(IniType.Global, "LetzteSicherung", "dakota", value);
        }

        /// <summary>
        /// Returns DateTime.MinValue while unset.
        /// </summary>
        public static DateTime LetztesUpdateDakota
        {
            get => Ini.GetIniValue(IniType.Global, "LetztesUpdate", "dakota", DateTime.MinValue);
            set => Ini.SetIniValue(IniType.Global, "LetztesUpdate", "dakota", value);
        }

        /// <summary>
        /// The store depends on EgekoLoginMandantAbhaengig. With it true and multi-client mode on,
        /// forceGlobal is false and the value goes to MandantenGlobal. With it false, forceGlobal
        /// is true and the value goes to Global. Changing that flag therefore switches which stored
        /// user name is read.
        /// </summary>
        public static string EgekoUser
        {
            get => GetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "user", "");
            set => SetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "user", value);
        }

        /// <summary>
        /// Routed exactly like EgekoUser, so both values move together when
        /// EgekoLoginMandantAbhaengig changes.
        /// </summary>
        public static string EgekoPwd
        {
            get => GetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "pass", "");
            set => SetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "pass", value);
        }

        /// <summary>
        /// Routed like EgekoUser. Returns an empty string when the chosen store has no value.
        /// </summary>
        public static string EgekoXmlServiceUri
        {
            get => GetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "xmluri", "");
            set => SetMandantOrGlobal(!EgekoLoginMandantAbhaengig, Einstellung.egeko, "xmluri", value);
        }

        /// <summary>
        /// Decimal rate in the Global store. Returns 19 when unset.
        /// </summary>
        public static decimal MwstStandard
        {
            get => Ini.GetIniValue(IniType.Global, "Einstellungen", "mwst", 19M);
            set => Ini.SetIniValue(IniType.Global, "Einstellungen", "mwst", value);
        }

        /// <summary>
        /// Global integer id that returns 0 when unset.
        /// </summary>
        public static int MwstStandardId
        {
            get => Ini.GetIniValue(IniType.Global, "Einstellungen", "mwstid", 0);
            set => Ini.SetIniValue(IniType.Global, "Einstellungen", "mwstid", value);
        }

        /// <summary>
        /// Per-user table option that defaults to false.
        /// </summary>
        public static bool TabelleShowGroupPanel
        {
            get => GetUserOrGlobal("Tabelle", "ShowGroupPanel", false);
            set => SetUserOrGlobal("Tabelle", "ShowGroupPanel", value);
        }

        /// <summary>
        /// Per-user table option that defaults to false.
        /// </summary>
        public static bool TabelleShowFindPanel
        {
            get => GetUserOrGlobal("Tabelle", "ShowFindPanel", false);
            set => SetUserOrGlobal("Tabelle", "ShowFindPanel", value);
        }

        /// <summary>
        /// Per-user table option that defaults to false.
        /// </summary>
        public static bool TabelleShowAutoFilter
        {
            get => GetUserOrGlobal("Tabelle", "ShowAutoFilter", false);
            set => SetUserOrGlobal("Tabelle", "ShowAutoFilter", value);
        }

        /// <summary>
        /// Per-user table option that defaults to false.
        /// </summary>
        public static bool TabelleShowDeletedData
        {
            get => GetUserOrGlobal("Tabelle", "TabelleShowDeletedData", false);
            set => SetUserOrGlobal("Tabelle", "TabelleShowDeletedData", value);
        }

        /// <summary>
        /// Per-user table option, and the only one in this group that defaults to true.
        /// </summary>
        public static bool TabelleLayoutSpeichern
        {
            get => GetUserOrGlobal("Tabelle", "TabelleLayoutSpeichern", true);
            set => SetUserOrGlobal("Tabelle", "TabelleLayoutSpeichern", value);
        }

        /// <summary>
        /// Per-user print option that defaults to true.
        /// </summary>
        public static bool DruckVorschau
        {
            get => GetUserOrGlobal("Drucken", "Vorschau", true);
            set => SetUserOrGlobal("Drucken", "Vorschau", value);
        }

        /// <summary>
        /// Per-user copy count that defaults to 1. Any integer, including 0 or a negative value, is
        /// stored and returned unchanged by this class.
        /// </summary>
        public static int AnzahlKopienKkRechnung
        {
            get => GetUserOrGlobal("Drucken", "KopienKK", 1);
            set => SetUserOrGlobal("Drucken", "KopienKK", value);
        }

        /// <summary>
        /// Per-user copy count that defaults to 1.
        /// </summary>
        public static int AnzahlKopienKv
        {
            get => GetUserOrGlobal("Drucken", "KopienKV", 1);
            set => SetUserOrGlobal("Drucken", "KopienKV", value);
        }

        /// <summary>
        /// Per-user copy count that defaults to 1.
        /// </summary>
        public static int AnzahlKopienMe
        {
            get => GetUserOrGlobal("Drucken", "KopienME", 1);
            set => SetUserOrGlobal("Drucken", "KopienME", value);
        }

        /// <summary>
        /// Per-user copy count that defaults to 1.
        /// </summary>
        public static int AnzahlKopienZzQuittung
        {
            get => GetUserOrGlobal("Drucken", "KopienZZ", 1);
            set => SetUserOrGlobal("Drucken", "KopienZZ", value);
        }

        /// <summary>
        /// Per-user copy count that defaults to 1.
        /// </summary>
        public static int AnzahlKopienPr
        {
            get => GetUserOrGlobal("Drucken", "KopienPR", 1);
            set => SetUserOrGlobal("Drucken", "KopienPR", value);
        }

        /// <summary>
        /// Per-user input option that defaults to true.
        /// </summary>
        public static bool MaskedDateEdit
        {
            get => GetUserOrGlobal("Eingabe", "MaskedDateEdit", true);
            set => SetUserOrGlobal("Eingabe", "MaskedDateEdit", value);
        }

        /// <summary>
        /// Per client in multi-client mode (forceGlobal is false), global otherwise. Defaults to
        /// true.
        /// </summary>
        public static bool RechnungVerzugshinweisDrucken
        {
            get => GetMandantOrGlobal(false, "Rechnung", "VerzugshinweisDrucken", true);
            set => SetMandantOrGlobal(false, "Rechnung", "VerzugshinweisDrucken", value);
        }

        /// <summary>
        /// First of four text values routed per client like RechnungVerzugshinweisDrucken. Each
        /// defaults to an empty string.
        /// </summary>
        public static string RechnungsTb1
        {
            get => GetMandantOrGlobal(false, "Rechnung", "Tb1", "");
            set => SetMandantOrGlobal(false, "Rechnung", "Tb1", value);
        }

        /// <summary>
        /// Same routing and empty default as RechnungsTb1.
        /// </summary>
        public static string RechnungsTb2
        {
            get => GetMandantOrGlobal(false, "Rechnung", "Tb2", "");
            set => SetMandantOrGlobal(false, "Rechnung", "Tb2", value);
        }

        /// <summary>
        /// Same routing and empty default as RechnungsTb1.
        /// </summary>
        public static string RechnungsTb3
        {
            get => GetMandantOrGlobal(false, "Rechnung", "Tb3", "");
            set => SetMandantOrGlobal(false, "Rechnung", "Tb3", value);
        }

        /// <summary>
        /// Same routing and empty default as RechnungsTb1.
        /// </summary>
        public static string RechnungsTb4
        {
            get => GetMandantOrGlobal(false, "Rechnung", "Tb4", "");
            set => SetMandantOrGlobal(false, "Rechnung", "Tb4", value);
        }

        /// <summary>
        /// Global string under System that returns an empty string while unset.
        /// </summary>
        public static string SystemProductKey
        {
            get => Ini.GetIniValue(IniType.Global, "System", "ProductKey", "");
            set => Ini.SetIniValue(IniType.Global, "System", "ProductKey", value);
        }

        /// <summary>
        /// The getter rebuilds the date only from a whole-day count stored under
        /// StandardFormular/KkId, counted from the fixed base date in the code. For example, a
        /// stored 30 gives the base date plus 30 days, 2001-11-28. A count of 0 or no value returns
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime SystemWvGueltigBis
        {
            get
            {
                var tage = Ini.GetIniValue(IniType.Global, "StandardFormular", "KkId", 0);
                // Because 0 means unset, a date equal to the base date written by the setter reads
                // back as DateTime.MinValue.
                return tage == 0 ? DateTime.MinValue : new DateTime(2001, 10, 29).AddDays(tage);
            }
            set
            {
                // Also stores the full DateTime under System/WvGueltigBis, although the getter
                // above reads only the day count.
                Ini.SetIniValue(IniType.Global, "System", "WvGueltigBis", value);
                // TimeSpan.Days keeps only whole days, so the time of day is dropped. A date
                // before the base date stores a negative count, which the getter turns back into a
                // date before the base date.
                Ini.SetIniValue(IniType.Global, "StandardFormular", "KkId", (value - new DateTime(2001, 10, 29)).Days);
            }
        }

        /// <summary>
        /// Returns the built-in default until a value is stored under System/LicenseUrl.
        /// </summary>
        public static string SystemLicenseUrl
        {
            get => Ini.GetIniValue(IniType.Global, "System", "LicenseUrl", "http://www.lizenz.example/mini302lic/");
            set => Ini.SetIniValue(IniType.Global, "System", "LicenseUrl", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string SystemKundeNummer
        {
            get => Ini.GetIniValue(IniType.Global, "System", "KundeNummer", "");
            set => Ini.SetIniValue(IniType.Global, "System", "KundeNummer", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string SystemKundeName
        {
            get => Ini.GetIniValue(IniType.Global, "System", "KundeName", "");
            set => Ini.SetIniValue(IniType.Global, "System", "KundeName", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string SystemSetupUrl
        {
            get => Ini.GetIniValue(IniType.Global, "System", "SetupUrl", "");
            set => Ini.SetIniValue(IniType.Global, "System", "SetupUrl", value);
        }

        /// <summary>
        /// The default is taken from XmlKt.ServerUrl on every read, so the stored value overrides
        /// it only after it has been written once.
        /// </summary>
        public static string SystemKostentraegerUrl
        {
            get => Ini.GetIniValue(IniType.Global, "System", "KtUrl", Connect.Kostentraeger.XmlKt.ServerUrl);
            set => Ini.SetIniValue(IniType.Global, "System", "KtUrl", value);
        }

        /// <summary>
        /// Together with Minor and Patch below, reads as 3.0.0 when none of the three is stored.
        /// </summary>
        public static int SystemNewestVersionMajor
        {
            get => Ini.GetIniValue(IniType.Global, "System", "NewestVersionMajor", 3);
            set => Ini.SetIniValue(IniType.Global, "System", "NewestVersionMajor", value);
        }

        /// <summary>
        /// Global integer that defaults to 0.
        /// </summary>
        public static int SystemNewestVersionMinor
        {
            get => Ini.GetIniValue(IniType.Global, "System", "NewestVersionMinor", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "NewestVersionMinor", value);
        }

        /// <summary>
        /// Global integer that defaults to 0.
        /// </summary>
        public static int SystemNewestVersionPatch
        {
            get => Ini.GetIniValue(IniType.Global, "System", "NewestVersionPatch", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "NewestVersionPatch", value);
        }

        /// <summary>
        /// Returns DateTime.MinValue while unset.
        /// </summary>
        public static DateTime SystemLetztesUpdateKostentraeger
        {
            get => Ini.GetIniValue(IniType.Global, "System", "LetztesUpdateKt", DateTime.MinValue);
            set => Ini.SetIniValue(IniType.Global, "System", "LetztesUpdateKt", value);
        }

        public static DateTime SystemLetzteBestellungWv
        {
            get => Ini.GetIniValue(IniType.Global, "System", "LetztesUpdateKt", DateTime.MinValue);
            set => Ini.SetIniValue(IniType.Global, "System", "LetztesUpdateKt", value);
        }

        /// <summary>
        /// Global counter that defaults to 0. Each increment is a separate read followed by a write
        /// through this property.
        /// </summary>
        public static int SystemWvAntragsZaehler
        {
            get => Ini.GetIniValue(IniType.Global, "System", "WvAntragCount", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "WvAntragCount", value);
        }

        /// <summary>
        /// Global integer that defaults to 0 while unset.
        /// </summary>
        public static int SystemVersionKostentraeger
        {
            get => Ini.GetIniValue(IniType.Global, "System", "VersionKt", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "VersionKt", value);
        }

        /// <summary>
        /// Global integer that defaults to 0 while unset.
        /// </summary>
        public static int SystemVersionHimiKatalog
        {
            get => Ini.GetIniValue(IniType.Global, "System", "VersionHimiKatalog", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "VersionHimiKatalog", value);
        }

        /// <summary>
        /// Has no setter. The default is SystemHimiKatalogDirectory plus hmv.xml, and because the
        /// argument is evaluated before the call, that directory lookup runs on every read even
        /// when the key is stored.
        /// </summary>
        public static string SystemHimiKatalogXmlPfad
        {
            get => Ini.GetIniValue(IniType.Global, "System", "HimiKatalogXmlPfad", Path.Combine(SystemHimiKatalogDirectory, "hmv.xml"));
        }

        /// <summary>
        /// Has no setter. Routed per user like the other GetUserOrGlobal properties. The default is
        /// rebuilt each read under the current user's ApplicationData folder, so it differs per
        /// Windows account while unset.
        /// </summary>
        public static string SystemHimiKatalogDirectory
        {
            get => GetUserOrGlobal("System", "HimiKatalogDirectory", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PIN", "HMV"));
        }

        /// <summary>
        /// Global step number that defaults to 0, meaning no step recorded.
        /// </summary>
        public static int LetzterEinrichtunsSchritt
        {
            get => Ini.GetIniValue(IniType.Global, "System", "LetzterEinrichtunsSchritt", 0);
            set => Ini.SetIniValue(IniType.Global, "System", "LetzterEinrichtunsSchritt", value);
        }

        /// <summary>
        /// Global flag that defaults to true.
        /// </summary>
        public static bool ArtikelMwstKonvertieren
        {
            get => Ini.GetIniValue(IniType.Global, "System", "ArtikelMwstKonvertieren", true);
            set => Ini.SetIniValue(IniType.Global, "System", "ArtikelMwstKonvertieren", value);
        }

        /// <summary>
        /// Returns the built-in default address until a value is stored under System/MailWartung.
        /// </summary>
        public static string MailWartung
        {
            get => Ini.GetIniValue(IniType.Global, "System", "MailWartung", "mini302@support.example");
            set => Ini.SetIniValue(IniType.Global, "System", "MailWartung", value);
        }

        /// <summary>
        /// Global integer under the Dakota section. With Minor, Patch and Build unset, reads as
        /// 3.0.0.0.
        /// </summary>
        public static int DakotaNewestVersionMajor
        {
            get => Ini.GetIniValue(IniType.Global, "Dakota", "NewestVersionMajor", 3);
            set => Ini.SetIniValue(IniType.Global, "Dakota", "NewestVersionMajor", value);
        }

        /// <summary>
        /// Global integer that defaults to 0.
        /// </summary>
        public static int DakotaNewestVersionMinor
        {
            get => Ini.GetIniValue(IniType.Global, "Dakota", "NewestVersionMinor", 0);
            set => Ini.SetIniValue(IniType.Global, "Dakota", "NewestVersionMinor", value);
        }

        /// <summary>
        /// Global integer that defaults to 0.
        /// </summary>
        public static int DakotaNewestVersionPatch
        {
            get => Ini.GetIniValue(IniType.Global, "Dakota", "DakotaNewestVersionPatch", 0);
            set => Ini.SetIniValue(IniType.Global, "Dakota", "DakotaNewestVersionPatch", value);
        }

        /// <summary>
        /// Global integer that defaults to 0.
        /// </summary>
        public static int DakotaNewestVersionBuild
        {
            get => Ini.GetIniValue(IniType.Global, "Dakota", "DakotaNewestVersionBuild", 0);
            set => Ini.SetIniValue(IniType.Global, "Dakota", "DakotaNewestVersionBuild", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string DakotaSetupUrl
        {
            get => Ini.GetIniValue(IniType.Global, "Dakota", "SetupUrl", "");
            set => Ini.SetIniValue(IniType.Global, "Dakota", "SetupUrl", value);
        }

        /// <summary>
        /// Global string in the Hilfe section that returns an empty string while unset.
        /// </summary>
        public static string SystemHandbuchUrl
        {
            get => Ini.GetIniValue(IniType.Global, "Hilfe", "HandbuchUrl", "");
            set => Ini.SetIniValue(IniType.Global, "Hilfe", "HandbuchUrl", value);
        }

        /// <summary>
        /// Returns the built-in default link until a value is stored under Hilfe/HistoryUrl.
        /// </summary>
        public static string SystemVersionsHistoryUrl
        {
            get => Ini.GetIniValue(IniType.Global, "Hilfe", "HistoryUrl", "http://www.handbuch.example/OnlineHandbuch/V3/webframe.html#Versionshistory.html");
            set => Ini.SetIniValue(IniType.Global, "Hilfe", "HistoryUrl", value);
        }

        /// <summary>
        /// Global flag in the Erweitert section that defaults to false.
        /// </summary>
        public static bool RezeptTaxierungKeineWarnung
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "RezeptTaxierungKeineWarnung", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "RezeptTaxierungKeineWarnung", value);
        }

        /// <summary>
        /// Global flag in the Erweitert section that defaults to false.
        /// </summary>
        public static bool RezeptTaxierungDrucken
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "RezeptTaxierungDrucken", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "RezeptTaxierungDrucken", value);
        }

        /// <summary>
        /// Kept in the Device store rather than Global, unlike the surrounding Erweitert entries.
        /// Defaults to an empty string.
        /// </summary>
        public static string RezeptTaxierungDruckerName
        {
            get => Ini.GetIniValue(IniType.Device, "Erweitert", "RezeptTaxierungDruckerName", "");
            set => Ini.SetIniValue(IniType.Device, "Erweitert", "RezeptTaxierungDruckerName", value);
        }

        /// <summary>
        /// Integer offset in the Device store that defaults to 0. Negative values pass through
        /// unchanged.
        /// </summary>
        public static int RezeptDruckOffsetLeft
        {
            get => Ini.GetIniValue(IniType.Device, "Erweitert", "RezeptDruckOffsetLeft", 0);
            set => Ini.SetIniValue(IniType.Device, "Erweitert", "RezeptDruckOffsetLeft", value);
        }

        /// <summary>
        /// Integer offset in the Device store that defaults to 0, paired with
        /// RezeptDruckOffsetLeft.
        /// </summary>
        public static int RezeptDruckOffsetTop
        {
            get => Ini.GetIniValue(IniType.Device, "Erweitert", "RezeptDruckOffsetTop", 0);
            set => Ini.SetIniValue(IniType.Device, "Erweitert", "RezeptDruckOffsetTop", value);
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool KeineRezeptNummerBeimSpeichernZeigen
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "KeineRezeptNummerZeigen", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "KeineRezeptNummerZeigen", value);
        }

        /// <summary>
        /// Global flag stored under the key KeineRezeptNummerWarnung. Defaults to false.
        /// </summary>
        public static bool KeineRezeptWarnungZeigen
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "KeineRezeptNummerWarnung", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "KeineRezeptNummerWarnung", value);
        }

        /// <summary>
        /// Global flag stored under the key KeineRezeptNummerWarnung. Defaults to false.
        /// </summary>
        public static bool KundeImmerImKundenstammSpeichern
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "KundeImmerSpeichern", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "KundeImmerSpeichern", value);
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool VdekZweithaarVerwenden
        {
            get => Ini.GetIniValue(IniType.Global, "Erweitert", "VdekZweithaarVerwenden", false);
            set => Ini.SetIniValue(IniType.Global, "Erweitert", "VdekZweithaarVerwenden", value);
        }

        /// <summary>
        /// The default is chosen on every read from ProductOptions.Dakota: KasseDakota when it is
        /// true, AsBremenMail otherwise, both cast to int. Once a value is stored it wins
        /// regardless of the product option.
        /// </summary>
        public static int AbrechnungsVersandziel
        {
            get => Ini.GetIniValue(IniType.Global, Einstellung.Abrechnung, "Versandziel", ProductOptions.Dakota ? (int)Datenbank.Enums.VersandZiel.KasseDakota : (int)Datenbank.Enums.VersandZiel.AsBremenMail);
            set => Ini.SetIniValue(IniType.Global, Einstellung.Abrechnung, "Versandziel", value);
        }

        /// <summary>
        /// Global string in the Mail section that returns an empty string while unset.
        /// </summary>
        public static string MailServerName
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "Server", "");
            set => Ini.SetIniValue(IniType.Global, "Mail", "Server", value);
        }

        /// <summary>
        /// Global port number that defaults to 587.
        /// </summary>
        public static int MailServerPort
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "ServerPort", 587);
            set => Ini.SetIniValue(IniType.Global, "Mail", "ServerPort", value);
        }

        /// <summary>
        /// Global flag that defaults to true.
        /// </summary>
        public static bool MailServerUseSsl
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "UseSsl", true);
            set => Ini.SetIniValue(IniType.Global, "Mail", "UseSsl", value);
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool MailServerUsePinServer
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "UsePinMail", false);
            set => Ini.SetIniValue(IniType.Global, "Mail", "UsePinMail", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string MailOwnAdress
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "AbsenderAdresse", "");
            set => Ini.SetIniValue(IniType.Global, "Mail", "AbsenderAdresse", value);
        }

        /// <summary>
        /// Global string that returns an empty string while unset.
        /// </summary>
        public static string MailUser
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "User", "");
            set => Ini.SetIniValue(IniType.Global, "Mail", "User", value);
        }

        /// <summary>
        /// Global string that is read and written as given, with no transformation in this class.
        /// </summary>
        public static string MailPasswd
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "Pass", "");
            set => Ini.SetIniValue(IniType.Global, "Mail", "Pass", value);
        }

        /// <summary>
        /// Global flag that defaults to false until a value is stored.
        /// </summary>
        public static bool MailServerTestSuccess
        {
            get => Ini.GetIniValue(IniType.Global, "Mail", "TestSuccess", false);
            set => Ini.SetIniValue(IniType.Global, "Mail", "TestSuccess", value);
        }

        /// <summary>
        /// First of six global lock flags in the BSV section. Each defaults to false.
        /// </summary>
        public static bool LockArtikelStamm
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockArtikel", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockArtikel", value);
        }

        /// <summary>
        /// Global lock flag that defaults to false.
        /// </summary>
        public static bool LockKundenStamm
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockKunde", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockKunde", value);
        }

        /// <summary>
        /// Global lock flag that defaults to false.
        /// </summary>
        public static bool LockVersicherungEingabe
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockVersicherung", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockVersicherung", value);
        }

        /// <summary>
        /// Global lock flag that defaults to false.
        /// </summary>
        public static bool LockRezeptKundeArtikelEingabe
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockRezeptKundeArtikel", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockRezeptKundeArtikel", value);
        }

        /// <summary>
        /// Global lock flag that defaults to false.
        /// </summary>
        public static bool LockAuftragPrivatRechnung
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockAuftragPrivatRechnung", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockAuftragPrivatRechnung", value);
        }

        /// <summary>
        /// Global lock flag that defaults to false.
        /// </summary>
        public static bool LockMandantWechsel
        {
            get => Ini.GetIniValue(IniType.Global, "BSV", "LockMandantWechsel", false);
            set => Ini.SetIniValue(IniType.Global, "BSV", "LockMandantWechsel", value);
        }

        /// <summary>
        /// Plain global string. Unlike the PinMail user and password, it is not passed through the
        /// encryption helpers.
        /// </summary>
        public static string PinMailServer
        {
            get => Ini.GetIniValue(IniType.Global, "PinMail", "PinMailServer", string.Empty);
            set => Ini.SetIniValue(IniType.Global, "PinMail", "PinMailServer", value);
        }

        /// <summary>
        /// The setter encrypts before storing and the getter decrypts after reading. Null or empty
        /// input skips EncryptionHelper in both directions, so storing null reads back as an empty
        /// string.
        /// </summary>
        public static string PinMailUser
        {
            get => DecryptString(Ini.GetIniValue(IniType.Global, "PinMail", "PinMailUser", string.Empty));
            set => Ini.SetIniValue(IniType.Global, "PinMail", "PinMailUser", EncryptString(value));
        }

        /// <summary>
        /// Same encrypt-on-write and decrypt-on-read path as PinMailUser.
        /// </summary>
        public static string PinMailPass
        {
            get => DecryptString(Ini.GetIniValue(IniType.Global, "PinMail", "PinMailPass", string.Empty));
            set => Ini.SetIniValue(IniType.Global, "PinMail", "PinMailPass", EncryptString(value));
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool PinMailUseSsl
        {
            get => Ini.GetIniValue(IniType.Global, "PinMail", "PinMailUseSSL", false);
            set => Ini.SetIniValue(IniType.Global, "PinMail", "PinMailUseSSL", value);
        }
        /// <summary>
        /// Global port number that defaults to 587.
        /// </summary>
        public static int PinMailPort
        {
            get => Ini.GetIniValue(IniType.Global, "PinMail", "PinMailPort", 587);
            set => Ini.SetIniValue(IniType.Global, "PinMail", "PinMailPort", value);
        }

        /// <summary>
        /// Global integer that defaults to 2 when unset.
        /// </summary>
        public static int MaxScanSizeMb
        {
            get => Ini.GetIniValue(IniType.Global, "Dokumente", "MaxScanSize", 2);
            set => Ini.SetIniValue(IniType.Global, "Dokumente", "MaxScanSize", value);
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool AutoSaveDatabase
        {
            get => Ini.GetIniValue(IniType.Global, "AutoSave", "Database", false);
            set => Ini.SetIniValue(IniType.Global, "AutoSave", "Database", value);
        }

        /// <summary>
        /// Global flag that defaults to false.
        /// </summary>
        public static bool AutoSaveDakota
        {
            get => Ini.GetIniValue(IniType.Global, "AutoSave", "Dakota", false);
            set => Ini.SetIniValue(IniType.Global, "AutoSave", "Dakota", value);
        }

        /// <summary>
        /// Global path string that returns an empty string while unset.
        /// </summary>
        public static string AutoSavePath
        {
            get => Ini.GetIniValue(IniType.Global, "AutoSave", "Path", "");
            set => Ini.SetIniValue(IniType.Global, "AutoSave", "Path", value);
        }

        /// <summary>
        /// Global count that defaults to 3. Values are returned as stored, with no lower bound
        /// here.
        /// </summary>
        public static int AutoSaveNumberOfSaves
        {
            get => Ini.GetIniValue(IniType.Global, "AutoSave", "NumberOfSaves", 3);
            set => Ini.SetIniValue(IniType.Global, "AutoSave", "NumberOfSaves", value);
        }

        // Helfer --------------------------------------------------------------------

        private static T GetMandantOrGlobal<T>(bool forceGlobal, string entry, string section, T standard)
        {
            // The client store is used only when multi-client mode is on and the caller did not
            // force global. In every other case Global is read, so in single-client mode
            // forceGlobal makes no difference.
            if (ProductOptions.MultiMandant && !forceGlobal)
                return Ini.GetIniValue<T>(IniType.MandantenGlobal, entry, section, standard);
            return Ini.GetIniValue<T>(IniType.Global, entry, section, standard);
        }

        /// <summary>
        /// Mirrors GetMandantOrGlobal's condition, so a value written here is found by the getter
        /// only while ProductOptions.MultiMandant and forceGlobal are the same as at write time.
        /// </summary>
        private static void SetMandantOrGlobal<T>(bool forceGlobal, string entry, string section, T wert)
        {
            if (ProductOptions.MultiMandant && !forceGlobal)
                Ini.SetIniValue(IniType.MandantenGlobal, entry, section, wert);
            else
                Ini.SetIniValue(IniType.Global, entry, section, wert);
        }

        /// <summary>
        /// Uses the user store only in multi-client mode with CurrentUserId above 0. Before a user
        /// id is set (id 0), reads fall back to Global, so the same property can return different
        /// values before and after login.
        /// </summary>
        private static T GetUserOrGlobal<T>(string entry, string section, T standard)
        {
            if (ProductOptions.MultiMandant && GlobaleEinstellungen.CurrentUserId > 0)
                return Ini.GetIniValue<T>(IniType.UsersGlobal, entry, section, standard);
            return Ini.GetIniValue(IniType.Global, entry, section, standard);
        }

        /// <summary>
        /// Same condition as GetUserOrGlobal. A write made while CurrentUserId is 0 lands in Global
        /// and is not seen by that user's later reads from UsersGlobal.
        /// </summary>
        private static void SetUserOrGlobal<T>(string entry, string section, T wert)
        {
            if (ProductOptions.MultiMandant && GlobaleEinstellungen.CurrentUserId > 0)
                Ini.SetIniValue(IniType.UsersGlobal, entry, section, wert);
            else
                Ini.SetIniValue(IniType.Global, entry, section, wert);
        }

        /// <summary>
        /// Null and empty input both become an empty string without creating an EncryptionHelper.
        /// </summary>
        private static string EncryptString(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            // A new EncryptionHelper is created on each call, so no helper instance is shared
            // between reads and writes.
            var encryptor = new EncryptionHelper();
            return encryptor.EncryptToString(input);
        }

        /// <summary>
        /// Mirror of EncryptString. An empty stored value comes back as an empty string, and only
        /// non-empty values reach EncryptionHelper.DecryptString.
        /// </summary>
        private static string DecryptString(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            var decryptor = new EncryptionHelper();
            return decryptor.DecryptString(input);
        }
    }
}
