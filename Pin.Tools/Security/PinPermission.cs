/*
 * Entity for one permission row: the user it belongs to, the application number, and the granted
 * PermissionType, which is mapped to the column Permission. It also carries the An, Ch and Dl date
 * and user-ID columns and a version number.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pin.Tools.Security
{
    /// <summary>
    /// Recht eines Benutzers oder einer Gruppe auf eine Anwendung (Menü-ID), Tabelle PinPermission
    /// </summary>
    public class PinPermission : IPinPermission
    {
        public int PermissionId { get; set; }
        public int UserId { get; set; }
        public virtual PinUser User { get; set; }
        public int AnwendungId { get; set; }

        [Column("Permission")]
        public PermissionType Recht { get; set; }

        public DateTime? AnDat { get; set; }
        public DateTime? ChDat { get; set; }
        public DateTime? DlDat { get; set; }
        public int? AnUserId { get; set; }
        public int? ChUserId { get; set; }
        public int? DlUserId { get; set; }
        public int Version { get; set; }
    }
}
