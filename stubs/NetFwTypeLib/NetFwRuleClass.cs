// Stand-in for the coclass NetFwRule (ProgID HNetCfg.FWRule) of the Windows Firewall COM interop: a rule object.
namespace NetFwTypeLib
{
    public class NetFwRuleClass : INetFwRule
    {
        public string Name { get; set; }
        public string ApplicationName { get; set; }
        public NET_FW_RULE_DIRECTION_ Direction { get; set; }
        public string InterfaceTypes { get; set; }
        public bool Enabled { get; set; }
        public NET_FW_ACTION_ Action { get; set; }
    }
}
