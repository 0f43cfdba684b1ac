/*
 * Entity for a user or group, linked into a tree through ParentId, Parent and Children, and owning
 * its Rechte permission rows. Deletion is only a mark: MarkDeleted and IsDeleted both read DlDat.
 * A password is kept as the Base64 SHA-256 hash of its UTF-8 bytes, and an empty or null password
 * means no hash is stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Text;

namespace Pin.Tools.Security
{
    /// <summary>
    /// Benutzer oder Benutzergruppe (Tabelle PinUser), als Baum über ParentId
    /// </summary>
    public class PinUser : IPinUser
    {
        public PinUser()
        {
            // Both collections are created here, so new objects can have children and permissions
            // added without null checks; the BindingList reports added children to bound controls.
            Children = new BindingList<PinUser>();
            Rechte = new List<PinPermission>();
        }

        public int BenutzerId { get; set; }
        public int? ParentId { get; set; }
        public virtual PinUser Parent { get; set; }
        public virtual BindingList<PinUser> Children { get; set; }
        public virtual ICollection<PinPermission> Rechte { get; set; }

        public bool IstGruppe { get; set; }
        public bool IstAdmin { get; set; }
        public bool UseWindowsPassword { get; set; }
        public string Name { get; set; }
        public string LoginName { get; set; }
        public string Kurzzeichen { get; set; }
        public string Telefon { get; set; }
        public string Telefax { get; set; }
        public string Email { get; set; }
        public string KennwortHash { get; set; }
        public string Text { get; set; }

        public DateTime? AnDat { get; set; }
        public DateTime? ChDat { get; set; }
        public DateTime? DlDat { get; set; }
        public int? AnUserId { get; set; }
        public int? ChUserId { get; set; }
        public int? DlUserId { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// Zum Löschen markiert: setzt das Löschdatum, das beim Speichern geschrieben wird
        /// </summary>
        [NotMapped]
        public bool MarkDeleted
        {
            get { return DlDat != null; }
            // Setting true keeps an existing date, so a second mark keeps the first time; setting
            // false clears the date.
            set { DlDat = value ? DlDat ?? DateTime.Now : (DateTime?)null; }
        }

        public bool IsDeleted()
        {
            return DlDat != null;
        }

        public void SetKennwort(string kennwort)
        {
            // An empty or null password stores null, which means the user has no password.
            KennwortHash = string.IsNullOrEmpty(kennwort) ? null : HashKennwort(kennwort);
        }

        public bool CheckKennwort(string kennwort)
        {
            // Without a stored hash, only an empty or null input passes; otherwise a null input is
            // hashed as an empty string and compared.
            if (string.IsNullOrEmpty(KennwortHash)) return string.IsNullOrEmpty(kennwort);
            return KennwortHash == HashKennwort(kennwort ?? "");
        }

        private static string HashKennwort(string kennwort)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(kennwort)));
        }

        public override string ToString()
        {
            // Groups are shown by LoginName, users by Name.
            return IstGruppe ? LoginName : Name;
        }
    }
}
