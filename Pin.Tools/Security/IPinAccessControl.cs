/*
 * Declares a contract for getting and setting permission levels by user and Anwendung number. It
 * also exposes SavePermissions, the current user and an admin flag.
 */
using System;

namespace Pin.Tools.Security
{
    public interface IPinAccessControl
    {
        Boolean RunAsAdmin
        {
            get;
            set;
        }

        IPinUser CurrentUser
        {
            get;
            set;
        }

        PermissionType GetPermission(int IntAnwendungNo);
        PermissionType GetPermission(int IntUserNo, int IntAnwendungNo);

        void SetPermission(int intAnwendungNo, IPinPermission permission);
        void SetPermission(int intUserNo, int intAnwendungNo, IPinPermission permission);

        void SavePermissions();
    }
}
