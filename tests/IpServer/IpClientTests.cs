/*
 * Exercises IpClient against a LockServer that the test starts on port 47303. Two clients
 * connected as different users compete for the same key: only one holds it, and the other can ask
 * who holds it until it is released. Without a running server, connecting fails and no lock can be
 * taken.
 */
using Pin.IPServer;
using Xunit;

namespace Mini302.Tests.IpServer
{
    // Adresse des Lock-Servers: tests/App.config (127.0.0.1:47303)
    public class IpClientTests
    {
        private static IpClient Client(string user)
        {
            var client = new IpClient { ShowMessages = false };
            // Connect must succeed; ShowMessages is off so failures return false instead of
            // showing a message.
            Assert.True(client.Connect("PC1", user, "Mini302"));
            return client;
        }

        [Fact]
        public void ZweiterClientWirdAbgewiesenBisDerErsteFreigibt()
        {
            // The server runs only inside this using block, so the test without a server finds the
            // port free again.
            using (LockServer.Program.Starten(new LockServer.LockService(), 47303))
            {
                IpClient anna = Client("anna"), bernd = Client("bernd");

                Assert.True(anna.Lock("Kopf:17"));
                Assert.False(bernd.Lock("Kopf:17"));
                // WhoLocked reports the user name given at Connect, here anna.
                Assert.Equal("anna", bernd.WhoLocked("Kopf:17"));

                anna.Unlock("Kopf:17");
                Assert.True(bernd.Lock("Kopf:17"));
            }
        }

        [Fact]
        public void OhneServerKeineVerbindungUndKeineSperre()
        {
            var client = new IpClient { ShowMessages = false };

            // With nothing listening on the configured address, Connect returns false, Connected
            // stays false and Lock refuses.
            Assert.False(client.Connect());
            Assert.False(client.Connected);
            Assert.False(client.Lock("Kopf:17"));
        }
    }
}
