/*
 * WCF client proxy for the lock service, forwarding each call unchanged over the ClientBase
 * channel. The Guid that Connect returns is the handle that every other method takes to identify
 * the caller.
 */
namespace Pin.IPServer
{
    using System;
    using System.ServiceModel;
    using LockServerContracts;

    public class LockServerProxy : ClientBase<IIpServer>
    {
        public Guid Connect(string user, string computer, string database)
        {
            return this.Channel.Connect(user, computer, database);
        }

        public void Disconnect(Guid clientGuid)
        {
            this.Channel.Disconnect(clientGuid);
        }

        /// <summary>
        /// Returns the service's bool directly; the proxy adds no retry or caching.
        /// </summary>
        public bool LockItem(Guid clientGuid, string lockItem)
        {
            return this.Channel.LockItem(clientGuid, lockItem);
        }

        public string WhoLocked(Guid clientGuid, string lockItem)
        {
            return this.Channel.WhoLocked(clientGuid, lockItem);
        }

        public void UnLockItem(Guid clientGuid, string lockItem)
        {
            this.Channel.UnLockItem(clientGuid, lockItem);
        }

        public void HeartBeat(Guid clientGuid)
        {
            this.Channel.HeartBeat(clientGuid);
        }
    }
}
