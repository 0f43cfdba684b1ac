/*
 * Builds the application menu tree from the XML in Menue and checks both the tree queries and the
 * menu strip created from it under an access controller with one forbidden entry. The "TordaLia"
 * collection keeps these tests from running in parallel with others in that collection while the
 * static TordaLia.AccessController is replaced.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pin.Tools;
using Pin.Tools.Anwendung;
using Pin.Tools.Resources;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.WinForms
{
    [Collection("TordaLia")]
    public class AnwendungsMenueTests
    {
        /// <summary>
        /// Top-level nodes 100 and 900. Node 100 holds 110, 120 and 115. Entry 115 has IstMenue="0"
        /// and takes its rights from 110, and 110 carries Trenner="1".
        /// </summary>
        internal const string Menue = @"<PinAnwendungen>
  <Anwendung Kurztext=""_Stammdaten"" Langtext=""Stammdaten"" MenueID=""100"" HatMaske=""0"" IstMenue=""1"">
    <Anwendung Kurztext=""Kunden"" Langtext=""Kunden bearbeiten"" MenueID=""110"" HatMaske=""1"" IstMenue=""1"" Trenner=""1"" />
    <Anwendung Kurztext=""Artikel"" Langtext=""Artikel bearbeiten"" MenueID=""120"" HatMaske=""1"" IstMenue=""1"" />
    <Anwendung Kurztext=""Kunde (Dialog)"" Langtext=""Kunde"" MenueID=""115"" HatMaske=""1"" IstMenue=""0"" RechtVonMenueID=""110"" />
  </Anwendung>
  <Anwendung Kurztext=""System"" Langtext=""System"" MenueID=""900"" HatMaske=""0"" IstMenue=""1"" />
</PinAnwendungen>";

        [Fact]
        public void MenuebaumAusXml()
        {
            Assert.True(PinAnwendungen.LoadFromXmlString(Menue));

            // Id 0 returns the top-level nodes in document order.
            Assert.Equal(new[] { 100, 900 }, PinAnwendungen.GetChildNodes(0).Select(a => a.MenueID));
            Assert.Equal(new[] { 110, 120, 115 }, PinAnwendungen.GetChildNodes(100).Select(a => a.MenueID));
            PinAnwendung dialog = PinAnwendungen.FindByMenueId(115);
            Assert.Equal(110, dialog.RechtMenueID);
            Assert.Equal(100, dialog.ParentID);
            Assert.False(dialog.ImMenueZeigen);
            // The underscore in "_Stammdaten" becomes "&", the WinForms mnemonic marker.
            Assert.Equal("&Stammdaten", PinAnwendungen.FindByMenueId(100).KurzText);
            Assert.Null(PinAnwendungen.FindByMenueId(999));
        }

        [Fact]
        public void MenueOhneBerechtigungIstGesperrt()
        {
            PinAnwendungen.LoadFromXmlString(Menue);
            // RunAsAdmin false makes the forbidden permission on 120 take effect.
            var zugriff = new PinAccessControl(new List<IPinAnwendung>(PinAnwendungen.Anwendungen)) { RunAsAdmin = false };
            zugriff.SetPermission(120, new PinPermission { Recht = PermissionType.Forbidden });
            TordaLia.AccessController = zugriff;

            using (var menue = new PinAnwendungMenuStrip())
            {
                menue.CreateMenu();

                var stamm = (ToolStripMenuItem)menue.Items[0];
                // The separator sits at index 1, right after Kunden, which has Trenner set, so
                // Artikel moves to index 2.
                ToolStripItem kunden = stamm.DropDownItems[0], artikel = stamm.DropDownItems[2];
                Assert.IsType<ToolStripSeparator>(stamm.DropDownItems[1]);
                Assert.True(kunden.Enabled);
                Assert.False(artikel.Enabled);
                // A blocked entry keeps its Langtext as tooltip, followed by the no-permission
                // text.
                Assert.Equal("Artikel bearbeiten" + TordaLiaStrings.menueKeineBerechtigung, artikel.ToolTipText);
                // Three items: Kunden, separator and Artikel. Entry 115 does not appear because
                // IstMenue is 0.
                Assert.Equal(3, stamm.DropDownItems.Count);
                Assert.Equal(2, menue.Items.Count);
            }
        }
    }
}
