/*
 * WCF service contract for inspecting a server's connected clients by Guid: user, computer,
 * database, last contact time and locks per client, plus a dictionary of all locks with a Guid for
 * each.
 */
namespace LockServerProxies
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract]
    public interface IIpServerMonitoring
    {
        /// <summary>
        /// Returns the client Guids that the per-client operations below take as their clientId.
        /// </summary>
        [OperationContract]
        List<Guid> Connections();

        [OperationContract]
        string GetUser(Guid clientId);

        [OperationContract]
        string GetComputer(Guid clientId);

        [OperationContract]
        string GetDatabase(Guid clientId);

        [OperationContract]
        DateTime GetLastContact(Guid clientId);

        [OperationContract]
        List<string> GetLocks(Guid clientId);

        [OperationContract]
        Dictionary<string, Guid> GetAllLocks();
    }
}
