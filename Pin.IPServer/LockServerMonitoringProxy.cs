/*
 * WCF client proxy for the lock server's monitoring contract. Every method forwards its arguments
 * unchanged through the ClientBase channel and returns the service's reply. No constructor is
 * declared, so only the default one exists, and ClientBase then reads the endpoint from
 * application configuration.
 */
namespace Pin.IPServer
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using LockServerProxies;

    public class LockServerMonitoringProxy : ClientBase<IIpServerMonitoring>
    {
        public List<Guid> Connections()
        {
            return this.Channel.Connections();
        }

        public string GetUser(Guid clientId)
        {
            return this.Channel.GetUser(clientId);
        }

        public string GetComputer(Guid clientId)
        {
            return this.Channel.GetComputer(clientId);
        }

        public string GetDatabase(Guid clientId)
        {
            return this.Channel.GetDatabase(clientId);
        }

        public DateTime GetLastContact(Guid clientId)
        {
            return this.Channel.GetLastContact(clientId);
        }

        public List<string> GetLocks(Guid clientId)
        {
            return this.Channel.GetLocks(clientId);
        }

        /// <summary>
        /// Fetches every lock in one round trip, instead of calling GetLocks for each Guid that
        /// Connections returns.
        /// </summary>
        public Dictionary<string, Guid> GetAllLocks()
        {
            return this.Channel.GetAllLocks();
        }
    }
}
