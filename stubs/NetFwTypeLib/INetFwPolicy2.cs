// Stand-in for NetFwTypeLib.INetFwPolicy2 (Windows Firewall COM interop).
namespace NetFwTypeLib
{
    public interface INetFwPolicy2
    {
        /// <summary>
        /// Only Rules is declared; the real interface also has FirewallEnabled and other members.
        /// </summary>
        INetFwRules Rules { get; }
    }
}
