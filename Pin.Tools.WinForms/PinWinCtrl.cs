/*
 * Keeps the open masks in opening order and tracks the active one. Closed masks go into a bounded
 * history, from which their creation delegate can reopen them. AddOrShowPanel either reactivates
 * the mask already open for a menu ID and record number, or creates a new one, docks its control
 * into MaskePanel and hooks its Disposed event. Every close, through that event or through
 * CloseAllWindows, runs PanelClosed: it moves the entry into the history, reactivates the caller
 * or the newest remaining mask, and raises the events. Until MaskePanel and InfoPanel are set,
 * controls get no parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pin.Tools
{
    /// <summary>
    /// Die Fensterverwaltung: zeigt die Masken im Maskenbereich des Hauptfensters, führt die Liste
    /// der geöffneten Fenster und die Historie der geschlossenen Fenster.
    /// </summary>
    public class PinWinCtrl : IWinControl
    {
        /// <summary>
        /// Kept in opening order; the last entry is the fallback when the active mask closes.
        /// </summary>
        private readonly List<PinWindowListElement> _fenster = new List<PinWindowListElement>();
        /// <summary>
        /// Oldest entry first, at most MaxWindowsInHistory entries, one per pair of menu ID and
        /// record number.
        /// </summary>
        private readonly Queue<PinWindowHistoryElement> _historie = new Queue<PinWindowHistoryElement>();
        private PinWindowListElement _aktiv;
        private SplitGroupPanel _maskePanel;
        private SplitGroupPanel _infoPanel;
        /// <summary>
        /// True only while CloseAllWindows runs; it suppresses reactivation and LastWindowClosed.
        /// </summary>
        private bool _schliesseAlle;

        public PinWinCtrl()
        {
            // A value of 0 or less turns the history off.
            MaxWindowsInHistory = 10;
        }

        public event EventHandler WindowListChanged;
        public event EventHandler LastWindowClosed;

        public int MaxWindowsInHistory { get; set; }

        public SplitGroupPanel MaskePanel
        {
            set { _maskePanel = value; }
        }

        public SplitGroupPanel InfoPanel
        {
            set { _infoPanel = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it raise no
        /// WindowListChanged.
        /// </summary>
        public List<PinWindowListElement> GetWindowList()
        {
            return _fenster;
        }

        public PinWindowListElement GetActiveWindow()
        {
            return _aktiv;
        }

        public Queue<PinWindowHistoryElement> GetHistoryList()
        {
            return _historie;
        }

        public void AddOrShowPanel(AddPanelDelegate maskeCreate, int menueID, int intNo, IntPtr callerHandle)
        {
            AddOrShowPanel(maskeCreate, menueID, intNo, callerHandle, false);
        }

        /// <summary>
        /// Zeigt die Maske zu Menü-ID und Datensatz; ist sie schon geöffnet, wird sie nur nach vorne geholt
        /// (außer bei forceNewWindow).
        /// </summary>
        public void AddOrShowPanel(AddPanelDelegate maskeCreate, int menueID, int intNo, IntPtr callerHandle, bool forceNewWindow)
        {
            if (!forceNewWindow)
            {
                // A match needs both menu ID and record number; a hit only reactivates the mask,
                // and maskeCreate is not called.
                PinWindowListElement offen = _fenster.Find(f => f.MenueID == menueID && f.IntNo == intNo);
                if (offen != null)
                {
                    BringPanelToFront(offen);
                    return;
                }
            }

            var pwe = new PinWindowListElement { Maske = maskeCreate(), PanelDelegate = maskeCreate, MenueID = menueID, IntNo = intNo, CallerHandle = callerHandle };
            Control ctl = pwe.Maske.GetControl();
            ctl.Dock = DockStyle.Fill;
            if (_maskePanel != null)
            {
                ctl.Parent = _maskePanel;
            }
            // Any disposal of the mask's control goes through PanelClosed; a second call for the
            // same entry stops at the failed Remove.
            ctl.Disposed += (s, e) => PanelClosed(pwe);
            _fenster.Add(pwe);
            Aktivieren(pwe, true);
        }

        public void BringPanelToFront(PinWindowListElement pwe)
        {
            Aktivieren(pwe, false);
        }

        /// <summary>
        /// Schließt alle Fenster, das zuletzt geöffnete zuerst. Verweigert eine Maske das Schließen, bleibt sie aktiv.
        /// </summary>
        /// <returns>true, wenn alle Fenster geschlossen wurden</returns>
        public bool CloseAllWindows()
        {
            _schliesseAlle = true;
            try
            {
                // A reversed copy is walked because PanelClosed removes entries from _fenster. For
                // A, B, C opened in that order, C closes first.
                foreach (PinWindowListElement pwe in _fenster.AsEnumerable().Reverse().ToList())
                {
                    // When a mask refuses, the masks already closed stay closed, the refusing mask
                    // becomes active, and the earlier-opened ones stay open.
                    if (!pwe.Maske.Close())
                    {
                        _schliesseAlle = false;
                        Aktivieren(pwe, false);
                        return false;
                    }
                    // Covers masks whose Close does not dispose their control.
                    PanelClosed(pwe);
                }
            }
            finally
            {
                _schliesseAlle = false;
            }
            return true;
        }

        private void Aktivieren(PinWindowListElement pwe, bool erstesMal)
        {
            _aktiv = pwe;
            Control ctl = pwe.Maske.GetControl();
            ctl.Show();
            ctl.BringToFront();

            if (_infoPanel != null)
            {
                // Clear removes the previous info window without disposing it.
                _infoPanel.Controls.Clear();
                PinPanelChildV2 info = pwe.Maske.InfoWindow;
                if (info != null)
                {
                    info.Dock = DockStyle.Fill;
                    info.Parent = _infoPanel;
                }
            }

            if (erstesMal)
            {
                // Only a newly added mask gets OnFirstActivatePanel, and it always comes before
                // OnActivatePanel.
                pwe.Maske.OnFirstActivatePanel();
            }
            pwe.Maske.OnActivatePanel();
            WindowListChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Eine Maske wurde geschlossen: aus der Liste in die Historie, dann den Aufrufer oder das letzte Fenster aktivieren.
        /// </summary>
        private void PanelClosed(PinWindowListElement pwe)
        {
            if (!_fenster.Remove(pwe))
            {
                return;
            }
            InHistorie(pwe);

            // Closing an inactive mask leaves the active one unchanged.
            if (_aktiv == pwe)
            {
                _aktiv = null;
                if (!_schliesseAlle && _fenster.Count > 0)
                {
                    // IsHandleCreated is checked first because reading Handle would create a
                    // handle. For example, with A and C open and B opened from A and active,
                    // closing B activates A, not the newer C.
                    PinWindowListElement aufrufer = pwe.CallerHandle == IntPtr.Zero ? null : _fenster.Find(f =>
                        f.Maske.GetControl().IsHandleCreated && f.Maske.GetControl().Handle == pwe.CallerHandle);
                    Aktivieren(aufrufer ?? _fenster[_fenster.Count - 1], false);
                }
            }

            WindowListChanged?.Invoke(this, EventArgs.Empty);
            // CloseAllWindows never raises this, though it still raises WindowListChanged once per
            // closed mask.
            if (_fenster.Count == 0 && !_schliesseAlle)
            {
                LastWindowClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InHistorie(PinWindowListElement pwe)
        {
            if (MaxWindowsInHistory <= 0)
            {
                return;
            }
            // Drops any older entry for the same pair, appends the new one, and keeps the newest
            // MaxWindowsInHistory. With a limit of 3 and [X, Y, Z], closing W gives [Y, Z, W].
            List<PinWindowHistoryElement> liste = _historie.Where(h => h.MenueID != pwe.MenueID || h.IntNo != pwe.IntNo).ToList();
            liste.Add(new PinWindowHistoryElement { IntNo = pwe.IntNo, MenueID = pwe.MenueID, MaskeTitel = pwe.Maske.TitleCaption, PanelDelegate = pwe.PanelDelegate });
            _historie.Clear();
            foreach (PinWindowHistoryElement h in liste.Skip(Math.Max(0, liste.Count - MaxWindowsInHistory)))
            {
                _historie.Enqueue(h);
            }
        }
    }
}
