// Stand-in for NetFwTypeLib.INetFwRule (Windows Firewall COM interop): the members DakotaExtender sets.
namespace NetFwTypeLib
{
    public interface INetFwRule
    {
        string Name { get; set; }
        string ApplicationName { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        string InterfaceTypes { get; set; }
        bool Enabled { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }
}
