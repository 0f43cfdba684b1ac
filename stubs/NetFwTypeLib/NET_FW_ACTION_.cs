// Stand-in for NetFwTypeLib.NET_FW_ACTION_ (Windows Firewall COM interop); values as in the type library.
namespace NetFwTypeLib
{
    public enum NET_FW_ACTION_
    {
        /// <summary>
        /// Only BLOCK is defined here; the type library also has NET_FW_ACTION_ALLOW = 1.
        /// </summary>
        NET_FW_ACTION_BLOCK = 0
    }
}
