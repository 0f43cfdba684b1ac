/*
 * Ranks permission levels numerically, from NotFound at 0 to Full at 5.
 */
using System.Data.Entity;
using System.Security.Principal;
using JetBrains.Annotations;

namespace Pin.Tools.Security
{
    /// <summary>
    /// Objekte zur Rechtevwerwaltung
    /// </summary>
    public enum PermissionType
    {
        NotFound = 0,
        Forbidden = 1,
        Read = 2,
        Edit = 3,
        Delete = 4,
        /// <summary>
        /// Save shares Edit's number and Create shares Delete's, so each pair compares equal.
        /// </summary>
        Save = Edit,
        Create = Delete,
        Full = 5
    }
}
