/*
 * Represents a user or user group as a tree node linked by ParentId, Parent and Children, with
 * rights, contact data, audit fields and a password hash. SetKennwort stores a fresh 16-byte salt
 * and a PBKDF2 SHA-256 key as "salt:hash", and CheckKennwort re-derives the key with the stored
 * salt; a stored value without a colon is compared as an unsalted SHA-256 digest. Deletion only
 * sets DlDat, which MarkDeleted and IsDeleted both read.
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
            // Collections start empty, so new objects can take children and rights before any
            // loading.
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
            // True keeps an existing deletion date and only stamps the current time if there is
            // none; false clears it.
            set { DlDat = value ? DlDat ?? DateTime.Now : (DateTime?)null; }
        }

        public bool IsDeleted()
        {
            return DlDat != null;
        }

        public void SetKennwort(string kennwort)
        {
            // A null or empty password removes the hash, after which CheckKennwort accepts only a
            // null or empty input.
            KennwortHash = string.IsNullOrEmpty(kennwort) ? null : HashKennwort(kennwort, NeuesSalz());
        }

        public bool CheckKennwort(string kennwort)
        {
            if (string.IsNullOrEmpty(KennwortHash)) return string.IsNullOrEmpty(kennwort);
            // "Salz:Hash"; ein Hash ohne Salz stammt aus älteren Versionen und gilt, bis das Kennwort neu gesetzt wird
            int trenner = KennwortHash.IndexOf(':');
            if (trenner < 0) return KennwortHash == HashKennwort(kennwort ?? "");
            // The salt before the colon is decoded and used again, so the whole "salt:hash" string
            // can be compared exactly as it is stored.
            return KennwortHash == HashKennwort(kennwort ?? "", Convert.FromBase64String(KennwortHash.Substring(0, trenner)));
        }

        private static string HashKennwort(string kennwort)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(kennwort)));
        }

        private static string HashKennwort(string kennwort, byte[] salz)
        {
            // Derives 32 bytes with 100000 iterations; both parts are Base64, so a colon cannot
            // occur inside either of them.
            using (var kdf = new Rfc2898DeriveBytes(kennwort, salz, 100000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(salz) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }

        private static byte[] NeuesSalz()
        {
            var salz = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salz);
            return salz;
        }

        public override string ToString()
        {
            // Groups show their LoginName, users their Name.
            return IstGruppe ? LoginName : Name;
        }
    }
}
