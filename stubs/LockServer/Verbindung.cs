// Stand-in for the lock server of Pin.IPServer: one connected client.
namespace LockServer
{
    using System;

    public class Verbindung
    {
        public string User;
        public string Computer;
        public string Database;
        public DateTime LastContact;
    }
}
