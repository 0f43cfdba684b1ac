// Stand-in for the lock server of Pin.IPServer: implements IIpServer and IIpServerMonitoring
// over an in-memory lock table (record name -> client holding it).
namespace LockServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using LockServerContracts;
    using LockServerProxies;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LockService : IIpServer, IIpServerMonitoring
    {
        private readonly Dictionary<Guid, Verbindung> _clients = new Dictionary<Guid, Verbindung>();
        private readonly Dictionary<string, Guid> _locks = new Dictionary<string, Guid>();

        public Guid Connect(string user, string computer, string database)
        {
            Guid id = Guid.NewGuid();
            lock (_locks)
                _clients[id] = new Verbindung { User = user, Computer = computer, Database = database, LastContact = DateTime.Now };
            return id;
        }

        public void Disconnect(Guid clientGuid)
        {
            lock (_locks)
            {
                _clients.Remove(clientGuid);
                foreach (string item in GetLocks(clientGuid))
                    _locks.Remove(item);
            }
        }

        public bool LockItem(Guid clientGuid, string lockItem)
        {
            lock (_locks)
            {
                Guid holder;
                if (!Touch(clientGuid) || (_locks.TryGetValue(lockItem, out holder) && holder != clientGuid))
                    return false;
                _locks[lockItem] = clientGuid;
                return true;
            }
        }

        public string WhoLocked(Guid clientGuid, string lockItem)
        {
            lock (_locks)
            {
                Touch(clientGuid);
                Guid holder;
                return _locks.TryGetValue(lockItem, out holder) ? GetUser(holder) : "";
            }
        }

        public void UnLockItem(Guid clientGuid, string lockItem)
        {
            lock (_locks)
            {
                Guid holder;
                if (Touch(clientGuid) && _locks.TryGetValue(lockItem, out holder) && holder == clientGuid)
                    _locks.Remove(lockItem);
            }
        }

        public void HeartBeat(Guid clientGuid)
        {
            lock (_locks)
                Touch(clientGuid);
        }

        public List<Guid> Connections()
        {
            lock (_locks)
                return _clients.Keys.ToList();
        }

        public string GetUser(Guid clientId)
        {
            return Client(clientId)?.User ?? "";
        }

        public string GetComputer(Guid clientId)
        {
            return Client(clientId)?.Computer ?? "";
        }

        public string GetDatabase(Guid clientId)
        {
            return Client(clientId)?.Database ?? "";
        }

        public DateTime GetLastContact(Guid clientId)
        {
            return Client(clientId)?.LastContact ?? DateTime.MinValue;
        }

        public List<string> GetLocks(Guid clientId)
        {
            lock (_locks)
                return _locks.Where(l => l.Value == clientId).Select(l => l.Key).ToList();
        }

        public Dictionary<string, Guid> GetAllLocks()
        {
            lock (_locks)
                return new Dictionary<string, Guid>(_locks);
        }

        private Verbindung Client(Guid clientId)
        {
            Verbindung client;
            lock (_locks)
                return _clients.TryGetValue(clientId, out client) ? client : null;
        }

        private bool Touch(Guid clientGuid)
        {
            Verbindung client = Client(clientGuid);
            if (client != null)
                client.LastContact = DateTime.Now;
            return client != null;
        }
    }
}
