/*
 * Contract for a window manager that adds or shows panels, lists open windows and a history queue,
 * and raises events when the list changes and when the last window closes.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace Pin.Tools
{
    /// <summary>
    /// Factory passed to AddOrShowPanel that builds the panel child.
    /// </summary>
    public delegate IPinPanelChild AddPanelDelegate();

    public interface IWinControl 
    {
        List<PinWindowListElement> GetWindowList();
        PinWindowListElement GetActiveWindow();
        Queue<PinWindowHistoryElement> GetHistoryList();
        int MaxWindowsInHistory { get; set; }

        void AddOrShowPanel(AddPanelDelegate maskeCreate, int menueID, int intNo, IntPtr callerHandle);
        void AddOrShowPanel(AddPanelDelegate maskeCreate, int menueID, int intNo, IntPtr callerHandle, bool forceNewWindow);
        void BringPanelToFront(PinWindowListElement pwe);
        bool CloseAllWindows();
        /// <summary>
        /// Write-only: the caller assigns the host panels for masks and info windows.
        /// </summary>
        SplitGroupPanel MaskePanel { set; }
        SplitGroupPanel InfoPanel { set; }
        event EventHandler WindowListChanged;
        event EventHandler LastWindowClosed;
    }
}
