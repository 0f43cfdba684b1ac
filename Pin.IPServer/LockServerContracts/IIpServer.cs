/*
 * WCF service contract for central locking of items. A client gets a Guid from Connect and passes
 * it to the lock, query, unlock and HeartBeat calls, then ends with Disconnect.
 */
namespace LockServerContracts
{
    using System;
    using System.ServiceModel;

    [ServiceContract]
    public interface IIpServer
    {
        [OperationContract]
        Guid Connect(string user, string computer, string database);

        [OperationContract]
        void Disconnect(Guid clientGuid);

        [OperationContract]
        bool LockItem(Guid clientGuid, string lockItem);

        [OperationContract]
        string WhoLocked(Guid clientGuid, string lockItem);

        [OperationContract]
        void UnLockItem(Guid clientGuid, string lockItem);

        [OperationContract]
        void HeartBeat(Guid clientGuid);
    }
}
