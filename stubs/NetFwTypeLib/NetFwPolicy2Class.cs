// Stand-in for the coclass NetFwPolicy2 (ProgID HNetCfg.FwPolicy2) of the Windows Firewall COM interop.
// All instances share one rule table, as all policy objects on Windows see the one firewall of the machine.
namespace NetFwTypeLib
{
    public class NetFwPolicy2Class : INetFwPolicy2
    {
        private static readonly NetFwRules Regeln = new NetFwRules();

        public INetFwRules Rules
        {
            get { return Regeln; }
        }
    }
}
