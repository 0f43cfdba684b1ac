// Stand-in for NetFwTypeLib.INetFwRules (Windows Firewall COM interop): the rule table of the firewall.
namespace NetFwTypeLib
{
    public interface INetFwRules
    {
        /// <summary>
        /// Only Add and Remove are declared; the real collection also has Count, Item and
        /// enumeration.
        /// </summary>
        void Add(INetFwRule rule);
        void Remove(string name);
    }
}
