/*
 * Checks that PinIniEf keeps settings in the database per scope: global values, values per user
 * chosen with SetUserName, and values per mandant chosen with SetMandantName. Every check reads
 * through a new instance, so only what reached the database counts. The second test shows that
 * with global caching on, writes stay in the instance until SaveCache.
 */
using System;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Xunit;

namespace Mini302.Tests.Start
{
    [Collection("Datenbank")]
    public class PinIniEfTests : IClassFixture<DatenbankFixture>
    {
        /// <summary>
        /// Uses the same connection as Mini302Context, so the settings share its database.
        /// </summary>
        private static string ConnectionString()
        {
            // wie Program.Main: die Einstellungen liegen in der Datenbank des Mini302Context
            using (var context = new Mini302Context(false))
            {
                return context.Database.Connection.ConnectionString;
            }
        }

        [Fact]
        public void WerteJeIniTypGetrenntGespeichert()
        {
            var ini = new PinIniEf(ConnectionString());
            ini.SetIniValue(IniType.Global, "System", "ProductKey", "ABCD1234EFGH");
            ini.SetIniValue(IniType.Global, "Mandant", "HauptMandantId", 7);
            ini.SetIniValue(IniType.Global, "System", "WvGueltigBis", new DateTime(2027, 3, 31));
            ini.SetUserName("ANNA");
            ini.SetIniValue(IniType.User, "Einstellungen", "Skin", "Blue");
            ini.SetMandantName("1");
            ini.SetIniValue(IniType.Mandant, "Abrechnung", "Versandziel", 3);

            // A new instance has no user name set yet, so user-scoped values stay hidden until
            // SetUserName.
            var neu = new PinIniEf(ConnectionString());
            Assert.Equal("ABCD1234EFGH", neu.GetIniValue(IniType.Global, "System", "ProductKey", ""));
            Assert.Equal(7, neu.GetIniValue(IniType.Global, "Mandant", "HauptMandantId", 0));
            Assert.Equal(new DateTime(2027, 3, 31), neu.GetIniValue(IniType.Global, "System", "WvGueltigBis", DateTime.MinValue));
            // A key that was never written returns the default passed in.
            Assert.True(neu.GetIniValue(IniType.Global, "PELNELIX", "CheckDakota", true));
            // Before SetUserName the user-scoped value is not found, so the default comes back.
            Assert.Equal("Standard", neu.GetIniValue(IniType.User, "Einstellungen", "Skin", "Standard"));
            neu.SetUserName("ANNA");
            Assert.Equal("Blue", neu.GetIniValue(IniType.User, "Einstellungen", "Skin", "Standard"));
            neu.SetMandantName("2");
            // Mandant 2 has no value, so the default 1 is returned; switching back to mandant 1
            // finds 3.
            Assert.Equal(1, neu.GetIniValue(IniType.Mandant, "Abrechnung", "Versandziel", 1));
            neu.SetMandantName("1");
            Assert.Equal(3, neu.GetIniValue(IniType.Mandant, "Abrechnung", "Versandziel", 1));
        }

        [Fact]
        public void GlobaleWerteImCacheErstMitSaveCacheGespeichert()
        {
            var ini = new PinIniEf(ConnectionString());
            // From here on, global writes stay in this instance's cache.
            ini.SetCacheGlobals(true);
            ini.SetIniValue(IniType.Global, "System", "LicenseUrl", "http://127.0.0.1:47381/lizenz/");
            Assert.Equal("http://127.0.0.1:47381/lizenz/", ini.GetIniValue(IniType.Global, "System", "LicenseUrl", ""));
            // Another instance still sees the default, so nothing has been written yet.
            Assert.Equal("", new PinIniEf(ConnectionString()).GetIniValue(IniType.Global, "System", "LicenseUrl", ""));

            // SaveCache writes the cached global values to the database.
            ini.SaveCache();
            Assert.Equal("http://127.0.0.1:47381/lizenz/", new PinIniEf(ConnectionString()).GetIniValue(IniType.Global, "System", "LicenseUrl", ""));
        }
    }
}
