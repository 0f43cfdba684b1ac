// Stand-in for NetFwTypeLib.NET_FW_RULE_DIRECTION_ (Windows Firewall COM interop); values as in the type library.
namespace NetFwTypeLib
{
    public enum NET_FW_RULE_DIRECTION_
    {
        /// <summary>
        /// Only OUT is defined here; the type library also has NET_FW_RULE_DIR_IN = 1.
        /// </summary>
        NET_FW_RULE_DIR_OUT = 2
    }
}
