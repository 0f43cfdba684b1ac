/*
 * Reads and writes typed settings as PinIniEntry rows, opening a fresh PinIniContext for each
 * database call. A row is identified by a scope label from IniFile, an object name from ObjName
 * (empty for global, otherwise the user, machine or Mandant name set through the setters), and the
 * entry and section strings. Schreiben stores a value in one of five typed columns chosen by its
 * runtime type, and Lesen reads it back by the requested type. With global caching on, global
 * reads are served from _cache after the first lookup, and global writes only change the cache and
 * mark the key until SaveCache or SetCacheGlobals(false) writes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Pin.Tools.Database.EF
{
    /// <summary>
    /// Einstellungen (INI-Werte) in der Tabelle PinIniEntry der Anwendungsdatenbank.
    /// Global: ein Wert für alle, User/Machine/Mandant: ein Wert je Benutzer, Rechner oder Mandant.
    /// Mit SetCacheGlobals(true) werden globale Werte zwischengespeichert und erst mit SaveCache geschrieben.
    /// </summary>
    public class PinIniEf : IPinIni
    {
        private readonly string _nameOrConnectionString;
        private string _userName = "";
        /// <summary>
        /// Machine scope defaults to the current computer name; user and Mandant scope stay empty
        /// until their setters are called.
        /// </summary>
        private string _machineName = Environment.MachineName;
        private string _mandantName = "";
        private bool _cacheGlobals;
        /// <summary>
        /// Holds only global entries keyed by Key(), including empty placeholders for values the
        /// database did not have.
        /// </summary>
        private readonly Dictionary<string, PinIniEntry> _cache = new Dictionary<string, PinIniEntry>();
        /// <summary>
        /// Keys changed since the last SaveCache; as a set, several writes to one key are saved
        /// once.
        /// </summary>
        private readonly HashSet<string> _geaendert = new HashSet<string>();

        public PinIniEf(string nameOrConnectionString)
        {
            _nameOrConnectionString = nameOrConnectionString;
        }

        public T GetIniValue<T>(IniType iniTyp, string entry, string section, T standard)
        {
            PinIniEntry wert;
            // The database is queried when caching does not apply to this scope or the key is not
            // cached yet.
            if (!IsCached(iniTyp) || !_cache.TryGetValue(Key(iniTyp, entry, section), out wert))
            {
                using (var ctx = new PinIniContext(_nameOrConnectionString))
                {
                    wert = Find(ctx, iniTyp, entry, section);
                }
                // A placeholder has every value column null, so Lesen returns standard, and later
                // reads of that key no longer query the database.
                if (IsCached(iniTyp))
                {
                    // auch fehlende Werte merken: ein leerer Eintrag liefert den Standardwert
                    _cache[Key(iniTyp, entry, section)] = wert ?? (wert = new PinIniEntry { IniFile = IniFile(iniTyp), ObjName = ObjName(iniTyp), IniSection = entry, IniEntry = section });
                }
            }
            // wert is null only for an uncached lookup without a row; for example,
            // GetIniValue(IniType.User, "X", "Y", 5) with no matching row returns 5.
            return wert == null ? standard : Lesen(wert, standard);
        }

        public void SetIniValue<T>(IniType iniTyp, string entry, string section, T wert)
        {
            // A cached global write stays in memory; nothing reaches the database until SaveCache.
            if (IsCached(iniTyp))
            {
                var key = Key(iniTyp, entry, section);
                PinIniEntry neu;
                if (!_cache.TryGetValue(key, out neu))
                {
                    neu = new PinIniEntry { IniFile = IniFile(iniTyp), ObjName = ObjName(iniTyp), IniSection = entry, IniEntry = section };
                    _cache[key] = neu;
                }
                // Schreiben clears every column first, so after a type change only the new column
                // holds a value.
                Schreiben(neu, wert);
                _geaendert.Add(key);
                return;
            }
            using (var ctx = new PinIniContext(_nameOrConnectionString))
            {
                var e = Find(ctx, iniTyp, entry, section);
                if (e == null)
                {
                    e = ctx.IniEntries.Add(new PinIniEntry { IniFile = IniFile(iniTyp), ObjName = ObjName(iniTyp), IniSection = entry, IniEntry = section });
                }
                Schreiben(e, wert);
                // An uncached write is saved at once, in its own context.
                ctx.SaveChanges();
            }
        }

        public void SaveCache()
        {
            // With nothing marked, no database connection is opened.
            if (_geaendert.Count == 0) return;
            using (var ctx = new PinIniContext(_nameOrConnectionString))
            {
                foreach (var key in _geaendert)
                {
                    var c = _cache[key];
                    // The row is looked up by the four identity columns stored in the cached
                    // entry, which match what Find uses for the global scope.
                    var e = ctx.IniEntries.FirstOrDefault(i => i.IniFile == c.IniFile && i.ObjName == c.ObjName && i.IniSection == c.IniSection && i.IniEntry == c.IniEntry);
                    if (e == null)
                    {
                        e = ctx.IniEntries.Add(new PinIniEntry { IniFile = c.IniFile, ObjName = c.ObjName, IniSection = c.IniSection, IniEntry = c.IniEntry });
                    }
                    // All five columns are copied, so columns cleared by Schreiben are also
                    // cleared in the row.
                    e.StrVal = c.StrVal;
                    e.IntVal = c.IntVal;
                    e.FloatVal = c.FloatVal;
                    e.BoolVal = c.BoolVal;
                    e.DateTimeVal = c.DateTimeVal;
                }
                ctx.SaveChanges();
            }
            // Keys are cleared only after SaveChanges returns; if it throws, they stay marked and
            // the next SaveCache writes them again.
            _geaendert.Clear();
        }

        public void SetUserName(string s)
        {
            // Null becomes an empty string, so an unset user and a null user address the same
            // rows.
            _userName = s ?? "";
        }

        public void SetMachineName(string machineName)
        {
            _machineName = machineName ?? "";
        }

        public void SetMandantName(string mandantName)
        {
            _mandantName = mandantName ?? "";
        }

        public void SetCacheGlobals(bool cache)
        {
            // Turning caching off writes pending global values and empties the cache, so later
            // global reads go to the database again.
            if (!cache)
            {
                SaveCache();
                _cache.Clear();
            }
            _cacheGlobals = cache;
        }

        private bool IsCached(IniType iniTyp)
        {
            // Only the global scope is ever cached; user, machine and Mandant values always use
            // the database.
            return _cacheGlobals && iniTyp == IniType.Global;
        }

        /// <summary>
        /// The entry argument is compared with IniSection and section with IniEntry, the same
        /// pairing used wherever entries are created.
        /// </summary>
        private PinIniEntry Find(PinIniContext ctx, IniType iniTyp, string entry, string section)
        {
            var file = IniFile(iniTyp);
            var obj = ObjName(iniTyp);
            return ctx.IniEntries.FirstOrDefault(i => i.IniFile == file && i.ObjName == obj && i.IniSection == entry && i.IniEntry == section);
        }

        private string Key(IniType iniTyp, string entry, string section)
        {
            return IniFile(iniTyp) + "\u0001" + ObjName(iniTyp) + "\u0001" + entry + "\u0001" + section;
        }

        private static string IniFile(IniType iniTyp)
        {
            switch (iniTyp)
            {
                case IniType.User: return "USER";
                case IniType.Machine: return "MACHINE";
                case IniType.Mandant: return "MANDANT";
                // Every value other than User, Machine and Mandant, Global included, maps to
                // GLOBAL.
                default: return "GLOBAL";
            }
        }

        private string ObjName(IniType iniTyp)
        {
            switch (iniTyp)
            {
                case IniType.User: return _userName;
                case IniType.Machine: return _machineName;
                case IniType.Mandant: return _mandantName;
                default: return "";
            }
        }

        private static T Lesen<T>(PinIniEntry e, T standard)
        {
            // Nullable types are unwrapped, so int? reads IntVal just like int. Enums are built
            // from IntVal with Enum.ToObject, because Convert.ChangeType cannot convert to an enum
            // type.
            var typ = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object wert;
            if (typ == typeof(bool)) wert = e.BoolVal;
            else if (typ == typeof(DateTime)) wert = e.DateTimeVal;
            else if (typ.IsEnum) wert = e.IntVal.HasValue ? Enum.ToObject(typ, e.IntVal.Value) : null;
            else if (typ == typeof(int) || typ == typeof(long) || typ == typeof(short) || typ == typeof(byte)) wert = e.IntVal;
            else if (typ == typeof(double) || typ == typeof(float) || typ == typeof(decimal)) wert = e.FloatVal;
            else wert = e.StrVal;
            // A null column gives standard, also when the value was stored under another type; a
            // string read back as int finds IntVal null and returns standard.
            if (wert == null) return standard;
            // For T = int?, the unwrapped int from ChangeType is boxed and unboxes to int? through
            // the cast.
            return (T)(typ.IsEnum ? wert : Convert.ChangeType(wert, typ, CultureInfo.InvariantCulture));
        }

        private static void Schreiben<T>(PinIniEntry e, T wert)
        {
            e.StrVal = null;
            e.IntVal = null;
            e.FloatVal = null;
            e.BoolVal = null;
            e.DateTimeVal = null;
            object w = wert;
            // Writing null leaves all columns null, so later reads return their standard value.
            if (w == null) return;
            var typ = w.GetType();
            // The runtime type decides the column, so a boxed int? goes to IntVal. Enums and all
            // integer types use Convert.ToInt32, which throws OverflowException for a long outside
            // the int range. Float and decimal are stored as double, and any other type as its
            // invariant-culture string.
            if (typ == typeof(bool)) e.BoolVal = (bool)w;
            else if (typ == typeof(DateTime)) e.DateTimeVal = (DateTime)w;
            else if (typ.IsEnum || typ == typeof(int) || typ == typeof(long) || typ == typeof(short) || typ == typeof(byte)) e.IntVal = Convert.ToInt32(w, CultureInfo.InvariantCulture);
            else if (typ == typeof(double) || typ == typeof(float) || typ == typeof(decimal)) e.FloatVal = Convert.ToDouble(w, CultureInfo.InvariantCulture);
            else e.StrVal = Convert.ToString(w, CultureInfo.InvariantCulture);
        }
    }
}
