/*
 * Keeps permissions in memory, keyed by user number and application number, and resolves them
 * through the application list given at construction. GetPermission checks the application's
 * RechtMenueID, or its own number when that is 0, then moves to the parent until it finds a match,
 * reaches a root or revisits a node. With no match, or with RunAsAdmin set, the result is Full.
 * SavePermissions copies the current user's entries into that user's Rechte collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pin.Tools.Security
{
    /// <summary>
    /// Rechteverwaltung über den Anwendungsbaum: ein Recht gilt für die Anwendung (bzw. deren RechtMenueID)
    /// und wird von übergeordneten Anwendungen geerbt. Ohne gesetztes Recht ist alles erlaubt.
    /// </summary>
    public class PinAccessControl : IPinAccessControl
    {
        private readonly List<IPinAnwendung> _anwendungen;
        /// <summary>
        /// The key is (user number, application or RechtMenueID number); entries are added only by
        /// SetPermission.
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, PermissionType> _rechte = new Dictionary<Tuple<int, int>, PermissionType>();

        public PinAccessControl(List<IPinAnwendung> anwendungen)
        {
            _anwendungen = anwendungen ?? new List<IPinAnwendung>();
            // The default user takes the Windows login name and has BenutzerId 0, the same number
            // used when CurrentUser is not a PinUser.
            CurrentUser = new PinUser { LoginName = Environment.UserName, Name = Environment.UserName, Text = Environment.UserName };
        }

        public bool RunAsAdmin { get; set; }

        public IPinUser CurrentUser { get; set; }

        private int CurrentUserNo
        {
            // Null and IPinUser types other than PinUser map to user 0.
            get { return (CurrentUser as PinUser)?.BenutzerId ?? 0; }
        }

        public PermissionType GetPermission(int IntAnwendungNo)
        {
            return GetPermission(CurrentUserNo, IntAnwendungNo);
        }

        public PermissionType GetPermission(int IntUserNo, int IntAnwendungNo)
        {
            if (RunAsAdmin) return PermissionType.Full;
            var besucht = new HashSet<int>();
            int anwNo = IntAnwendungNo;
            // besucht ends the walk if ParentID links form a cycle.
            while (besucht.Add(anwNo))
            {
                var anw = _anwendungen.FirstOrDefault(a => a.MenueID == anwNo);
                // For application 20 with RechtMenueID 5 and ParentID 10, the lookup is (user, 5);
                // if that is missing, the walk moves on to application 10.
                int rechtNo = anw != null && anw.RechtMenueID != 0 ? anw.RechtMenueID : anwNo;
                PermissionType recht;
                if (_rechte.TryGetValue(Tuple.Create(IntUserNo, rechtNo), out recht)) return recht;
                // An application number missing from the list is still checked once under its own
                // number.
                if (anw == null || anw.ParentID == 0) break;
                anwNo = anw.ParentID;
            }
            return PermissionType.Full;
        }

        public void SetPermission(int intAnwendungNo, IPinPermission permission)
        {
            SetPermission(CurrentUserNo, intAnwendungNo, permission);
        }

        public void SetPermission(int intUserNo, int intAnwendungNo, IPinPermission permission)
        {
            // The entry is stored under the number as given; since GetPermission looks up
            // RechtMenueID where one is set, callers must pass that number for such applications.
            _rechte[Tuple.Create(intUserNo, intAnwendungNo)] = permission.Recht;
        }

        /// <summary>
        /// Übernimmt die Rechte des aktuellen Benutzers in dessen Rechte-Liste, die mit dem Benutzer gespeichert wird
        /// </summary>
        public void SavePermissions()
        {
            var user = CurrentUser as PinUser;
            if (user == null) return;
            // Only the current user's entries are copied: existing Rechte rows are updated and
            // missing ones added, but nothing is written to the database here.
            foreach (var recht in _rechte.Where(r => r.Key.Item1 == user.BenutzerId))
            {
                var perm = user.Rechte.FirstOrDefault(p => p.AnwendungId == recht.Key.Item2);
                if (perm == null)
                {
                    perm = new PinPermission { User = user, UserId = user.BenutzerId, AnwendungId = recht.Key.Item2 };
                    user.Rechte.Add(perm);
                }
                perm.Recht = recht.Value;
            }
        }
    }
}
