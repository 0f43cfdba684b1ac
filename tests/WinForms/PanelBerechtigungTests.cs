/*
 * Checks how the permission level for menu id 110 enables the standard toolbar buttons of a panel.
 * Both the built-in names and German names are tested, and Ctrl+S and the close button are checked
 * as well. The nested Maske subclass exposes protected members, and each test replaces the static
 * access controller, hence the "TordaLia" collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pin.Tools;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.WinForms
{
    [Collection("TordaLia")]
    public class PanelBerechtigungTests
    {
        /// <summary>
        /// Built for menu id 110, so the permission set by MaskeMitRecht applies to it.
        /// </summary>
        private class Maske : PinPanelChildV2
        {
            public Maske() : base(110) { }
            /// <summary>
            /// The name is parsed into PinMaskeButtons, so German names such as "Speichern" must be
            /// members of that enum. An unknown name throws.
            /// </summary>
            public ToolStripButton Knopf(string but) => AddStandardToolbarButton((PinMaskeButtons)Enum.Parse(typeof(PinMaskeButtons), but));
            public void Klick(string name) => PanelToolStripClicked(new ToolStripItemClickedEventArgs(PanelToolStrip.Items[name]));
            /// <summary>
            /// An empty Message is passed because only the key data is examined; the result tells
            /// whether the key was handled.
            /// </summary>
            public bool Taste(Keys taste) { var nachricht = new Message(); return ProcessCmdKey(ref nachricht, taste); }
        }

        private static Maske MaskeMitRecht(PermissionType recht)
        {
            // The controller starts with no applications, and RunAsAdmin is false so the single
            // permission for 110 decides.
            var zugriff = new PinAccessControl(new List<IPinAnwendung>()) { RunAsAdmin = false };
            zugriff.SetPermission(110, new PinPermission { Recht = recht });
            TordaLia.AccessController = zugriff;
            return new Maske();
        }

        [Fact]
        public void RechtStufenSchaltenSpeichernNeuLoeschen()
        {
            using (Maske lesen = MaskeMitRecht(PermissionType.Read))
            {
                Assert.False(lesen.Knopf("Save").Enabled);
                Assert.True(lesen.Knopf("Cancel").Enabled);
                // Strg+S löst den gesperrten Knopf nicht aus
                lesen.ShowToolBar = true;
                lesen.Knopf("SaveClose");
                // Even with the toolbar shown and SaveClose added, Ctrl+S is not handled at Read
                // level.
                Assert.False(lesen.Taste(Keys.Control | Keys.S));
            }
            using (Maske bearbeiten = MaskeMitRecht(PermissionType.Edit))
            {
                Assert.True(bearbeiten.Knopf("Save").Enabled);
                Assert.True(bearbeiten.Knopf("Lock").Enabled);
                Assert.False(bearbeiten.Knopf("New").Enabled);
                Assert.False(bearbeiten.Knopf("Delete").Enabled);
            }
            using (Maske loeschen = MaskeMitRecht(PermissionType.Delete))
            {
                Assert.True(loeschen.Knopf("New").Enabled);
                Assert.True(loeschen.Knopf("Delete").Enabled);
                Assert.Equal("Speichern", loeschen.Knopf("Save").Text);
            }
        }

        [Fact]
        public void DeutscheKnopfNamenHabenTextUndRechtIhresGrundknopfs()
        {
            using (Maske lesen = MaskeMitRecht(PermissionType.Read))
            {
                // "Speichern" keeps its own Name but is disabled at Read level, like Save.
                var speichern = lesen.Knopf("Speichern");
                Assert.Equal("Speichern", speichern.Name);
                Assert.False(speichern.Enabled);
                Assert.Equal("Speichern und schließen", lesen.Knopf("OK").Text);
                Assert.True(lesen.Knopf("Abbrechen").Enabled);
            }
        }

        [Fact]
        public void SchliessenKnopfSchliesstDieMaskeOkNicht()
        {
            using (Maske maske = MaskeMitRecht(PermissionType.Full))
            {
                maske.Knopf("OK");
                maske.Knopf("Schliessen");
                maske.Klick("OK");
                Assert.False(maske.IsDisposed);
                maske.Klick("Schliessen");
                Assert.True(maske.IsDisposed);
            }
        }
    }
}
