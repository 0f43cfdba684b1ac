/*
 * Declares a contract that holds one PermissionType value.
 */
namespace Pin.Tools.Security
{
    public interface IPinPermission
    {
        PermissionType Recht
        {
            get;
            set;
        }
    }
}
