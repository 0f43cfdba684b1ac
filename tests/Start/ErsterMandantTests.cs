using System.Linq;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Xunit;

namespace Mini302.Tests.Start
{
    [Collection("Datenbank")]
    public class ErsterMandantTests : IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void ErsterStartLegtHauptmandantEinmalAn()
        {
            // wie Program.Main: die Einstellungen liegen in der Datenbank des Mini302Context
            var vorher = TordaLia.Ini;
            TordaLia.Ini = new PinIniEf(ConnectionString());
            try
            {
                MandantWorker.CheckOrCreateMandant();
                int hauptMandantId = GespeicherteEinstellungen.HauptMandantId;
                MandantWorker.CheckOrCreateMandant();

                Assert.True(hauptMandantId > 0);
                Assert.Equal(hauptMandantId, new PinIniEf(ConnectionString()).GetIniValue(IniType.Global, "Mandant", "HauptMandantId", 0));
                using (var con = new Mini302Context(false))
                    Assert.Equal(new[] { hauptMandantId }, con.Mandanten.Where(m => m.DlDat == null).Select(m => m.MandantId).ToArray());
            }
            finally
            {
                TordaLia.Ini = vorher;
            }
        }

        private static string ConnectionString()
        {
            using (var con = new Mini302Context(false))
                return con.Database.Connection.ConnectionString;
        }
    }
}
