/*
 * Declares a contract for reading and writing typed settings values, each scoped by IniType. It
 * also has setters for user, machine and mandant names, a cache switch, and SaveCache.
 */
namespace Pin.Tools
{
    public interface IPinIni
    {
        T GetIniValue<T>(IniType iniTyp, string entry, string section, T standard);
        void SetIniValue<T>(IniType iniTyp, string entry, string section, T wert);
        void SaveCache();
        void SetUserName(string s);
        void SetMachineName(string machineName);
        void SetMandantName(string mandantName);
        void SetCacheGlobals(bool cache);
    }
    public enum IniType
    {
        Global = 0,
        User   = 1,
        Machine = 2,
        Mandant = 3,
        /// <summary>
        /// Aliases reuse the four base numbers, so Common equals Global and Device equals Machine.
        /// </summary>
        Common = Global,
        Standard = Global,
        Application = Machine,
        Device = Machine,
        UserDependent = User,
        UsersGlobal = User,
        MandantenGlobal = Mandant
    }
}
