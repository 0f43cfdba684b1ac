/*
 * Checks the first-start setup of the main mandant and the billing code field of the mandant setup
 * dialog. Both tests point TordaLia.Ini at a PinIniEf on the Mini302Context database, and because
 * Ini is static they restore the previous value in finally. CheckOrCreateMandant is called twice
 * to show that the second call reuses the stored main mandant.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mini302.Tests.Datenbank;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs.EinrichtungsAssistent;
using Pin.Mini302.UI_SelectFields;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Xunit;

namespace Mini302.Tests.Start
{
    [Collection("Datenbank")]
    public class ErsterMandantTests : IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void ErsterStartLegtHauptmandantEinmalAn()
        {
            // wie Program.Main: die Einstellungen liegen in der Datenbank des Mini302Context
            var vorher = TordaLia.Ini;
            TordaLia.Ini = new PinIniEf(ConnectionString());
            try
            {
                MandantWorker.CheckOrCreateMandant();
                int hauptMandantId = GespeicherteEinstellungen.HauptMandantId;
                // The second call must find HauptMandantId and leave the mandant table unchanged.
                MandantWorker.CheckOrCreateMandant();

                Assert.True(hauptMandantId > 0);
                // A fresh PinIniEf reads the id back, so the id was written to the database and
                // not only kept in memory.
                Assert.Equal(hauptMandantId, new PinIniEf(ConnectionString()).GetIniValue(IniType.Global, "Mandant", "HauptMandantId", 0));
                using (var con = new Mini302Context(false))
                    Assert.Equal(new[] { hauptMandantId }, con.Mandanten.Where(m => m.DlDat == null).Select(m => m.MandantId).ToArray());
            }
            finally
            {
                TordaLia.Ini = vorher;
            }
        }

        [Fact]
        public void AbrechnungscodeOeffnetSeineListeBeimGewaehltenEintrag()
        {
            // InitializeStaticVars is private, so it is called by reflection, and only while
            // Config is still null so an earlier setup is kept.
            if (TordaLia.Config == null)   // wie TordaLia.RunApplication (die Titelleiste des Dialogs liest die Konfiguration)
                typeof(TordaLia).GetMethod("InitializeStaticVars", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var vorher = TordaLia.Ini;
            TordaLia.Ini = new PinIniEf(ConnectionString());
            try
            {
                using (var dlg = new EinrichtungMandantMini302())
                {
                    // Show creates the controls and their handles, which the focus lookup below
                    // depends on.
                    dlg.Show();
                    var code = (AbrechnungsCodeDropDown)dlg.Controls.Find("abrechnungsCodeDropDown1", true).Single();
                    // der Anwender klickt in das Feld: die Liste öffnet sich beim gewählten Code, Enter übernimmt ihn
                    Maske.Aufruf(code, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    // The popup list is not in dlg.Controls, so XplatUI.GetFocus supplies the
                    // handle of the focused window and Control.FromHandle turns that handle into
                    // the ListBox.
                    var xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                    var liste = (ListBox)Control.FromHandle((IntPtr)xplat.GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                    // The list opens at the code already set in the field.
                    Assert.Equal("19 - sonstiger Hilfsmittellieferant", liste.SelectedItem.ToString());
                    Maske.Aufruf(liste, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    // Enter takes over the selected entry, and the field then holds its short
                    // code.
                    Assert.Equal("19", code.KennzeichenKuerzelString);
                }
            }
            finally
            {
                TordaLia.Ini = vorher;
            }
        }

        private static string ConnectionString()
        {
            using (var con = new Mini302Context(false))
                return con.Database.Connection.ConnectionString;
        }
    }
}
