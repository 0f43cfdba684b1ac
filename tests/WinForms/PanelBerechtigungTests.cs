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
        private class Maske : PinPanelChildV2
        {
            public Maske() : base(110) { }
            public ToolStripButton Knopf(string but) => AddStandardToolbarButton((PinMaskeButtons)Enum.Parse(typeof(PinMaskeButtons), but));
        }

        private static Maske MaskeMitRecht(PermissionType recht)
        {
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
    }
}
