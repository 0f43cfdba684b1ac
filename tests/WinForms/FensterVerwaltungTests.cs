/*
 * Tests PinWinCtrl's window handling. A panel is keyed by menu id plus record id, and asking again
 * for an open pair only shows the existing panel. Closed panels enter a history capped by
 * MaxWindowsInHistory. LastWindowClosed is expected only when the last open panel is closed by
 * itself.
 */
using System;
using System.Linq;
using Pin.Tools;
using Xunit;

namespace Mini302.Tests.WinForms
{
    public class FensterVerwaltungTests
    {
        /// <summary>
        /// Each call returns a factory that creates a panel with the given title only when invoked.
        /// </summary>
        private static AddPanelDelegate Maske(string titel) => () => new PinPanelChildV2 { TitleCaption = titel };

        [Fact]
        public void OffeneMaskeWirdNurGezeigtGeschlosseneKommtInDieHistorie()
        {
            var win = new PinWinCtrl { MaxWindowsInHistory = 2 };
            int letztesZu = 0;
            win.LastWindowClosed += (s, e) => letztesZu++;

            win.AddOrShowPanel(Maske("Kunde 1"), 110, 1, IntPtr.Zero);
            win.AddOrShowPanel(Maske("Artikel"), 120, 0, IntPtr.Zero);
            // Same key 110/1 as the first call, so no new panel is made. "Kunde 1" keeps its title
            // and becomes active.
            win.AddOrShowPanel(Maske("Kunde 1 (neu)"), 110, 1, IntPtr.Zero);

            Assert.Equal(new[] { "Kunde 1", "Artikel" }, win.GetWindowList().Select(w => w.ToString()));
            Assert.Equal("Kunde 1", win.GetActiveWindow().ToString());

            win.AddOrShowPanel(Maske("Kunde 2"), 110, 2, IntPtr.Zero);
            foreach (string titel in new[] { "Kunde 1", "Kunde 2" })
                win.GetWindowList().Single(w => w.ToString() == titel).Maske.Close();

            // After both customer panels close, Artikel is active again; no event is raised while
            // a panel is still open.
            Assert.Equal("Artikel", win.GetActiveWindow().ToString());
            Assert.Equal(0, letztesZu);

            win.AddOrShowPanel(Maske("Kunde 1"), 110, 1, IntPtr.Zero);
            Assert.True(win.CloseAllWindows());
            Assert.Empty(win.GetWindowList());
            // Of the panels closed so far, the history holds only two, "Kunde 1" and "Artikel",
            // because of MaxWindowsInHistory = 2.
            Assert.Equal(new[] { "Kunde 1", "Artikel" }, win.GetHistoryList().Select(h => h.MaskeTitel));

            win.AddOrShowPanel(Maske("Artikel"), 120, 0, IntPtr.Zero);
            win.GetActiveWindow().Maske.Close();
            // The count goes from 0 to 1 only here. CloseAllWindows did not raise
            // LastWindowClosed, or the count would be 2.
            Assert.Equal(1, letztesZu);
        }
    }
}
