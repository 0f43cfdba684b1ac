// Stand-in for the rule collection behind NetFwTypeLib.INetFwRules (Windows Firewall COM interop).
// Like the firewall, Remove takes out the first rule of that name and ignores an unknown name.
using System.Collections.Generic;

namespace NetFwTypeLib
{
    internal class NetFwRules : INetFwRules
    {
        private readonly List<INetFwRule> _regeln = new List<INetFwRule>();

        public void Add(INetFwRule rule)
        {
            // This stub keeps the rule only in this list, whereas the real Add changes the system
            // firewall and needs administrator rights.
            lock (_regeln) _regeln.Add(rule);
        }

        public void Remove(string name)
        {
            lock (_regeln) _regeln.Remove(_regeln.Find(r => r.Name == name));
        }
    }
}
