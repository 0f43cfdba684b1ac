/*
 * Drives the login dialog through a failed and a successful login: a second client and an admin
 * user with a salted password are stored, the licence is cut to one client, and the dialog's
 * closing handler is invoked first with a wrong and then with the right password. Afterwards the
 * global settings must name that user, the admin flag and the chosen client. Changed global
 * settings are reset in finally.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs.Login;
using Pin.Mini302.UI_SelectFields;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.Start
{
    // Job 5: Login und Mandantenauswahl (Mehrmandanten-Ausgaben)
    [Collection("Datenbank")]
    public class LoginTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void AnmeldungSetztBenutzerUndMandantFalschesKennwortHaeltDenDialogOffen()
        {
            // Licence limit and current client are kept so finally can restore them.
            int filiale, vorherMax = GlobaleEinstellungen.MaxAnzahlMandanten, vorherMandant = GlobaleEinstellungen.CurrentMandantId;
            using (var con = new Mini302Context(false))
            {
                var m = new Mandant { Name = "Filiale Nord", EigeneIk = 330000002 };
                con.Mandanten.Add(m);
                var anna = new PinUser { LoginName = "ANNA", Name = "Anna", IstAdmin = true };
                anna.SetKennwort("geheim");
                var gleichesKennwort = new PinUser();
                gleichesKennwort.SetKennwort("geheim");
                Assert.NotEqual(anna.KennwortHash, gleichesKennwort.KennwortHash);   // gesalzen: gleiche Kennwörter, verschiedene Hashes
                con.Benutzer.Add(anna);
                con.SaveChanges();
                filiale = m.MandantId;
            }
            // With a limit of 1 and two stored clients, creating the dialog must raise the licence
            // message.
            GlobaleEinstellungen.MaxAnzahlMandanten = 1;
            try
            {
                using (var dialoge = new Meldungen())
                using (var dlg = new LoginDlg())
                {
                    // It must be the only message so far, before any input.
                    Assert.Contains("für 1 Mandanten lizensiert, aber es sind 2 Mandanten angelegt", dialoge.Texte.Single());
                    // ohne IK in der Befehlszeile ist der Hauptmandant vorgewählt
                    Assert.Equal(GespeicherteEinstellungen.HauptMandantId, ((MandantDropDown)Maske.Mitglied(dlg, "cmbMandant")).MandantId);
                    ((TextEdit)Maske.Mitglied(dlg, "dfUser")).Text = "anna";
                    ((TextEdit)Maske.Mitglied(dlg, "dfPass")).Text = "falsch";
                    ((MandantDropDown)Maske.Mitglied(dlg, "cmbMandant")).MandantId = filiale;
                    var schliessen = new CancelEventArgs();
                    Maske.Aufruf(dlg, "OnClosing", dlg, schliessen);   // "OK" schließt den Dialog
                    // With anna typed against the stored ANNA and a wrong password, the close is
                    // cancelled and the mismatch message is the latest text.
                    Assert.True(schliessen.Cancel);
                    Assert.Contains("stimmen nicht überein", dialoge.Texte.Last());

                    ((TextEdit)Maske.Mitglied(dlg, "dfPass")).Text = "geheim";
                    schliessen = new CancelEventArgs();
                    Maske.Aufruf(dlg, "OnClosing", dlg, schliessen);
                    // The right password lets the close go through although the name was typed in
                    // lower case, so the lookup must match regardless of case.
                    Assert.False(schliessen.Cancel);
                }
                using (var con = new Mini302Context(false))
                    Assert.Equal(con.Benutzer.Single(b => b.LoginName == "ANNA").BenutzerId, GlobaleEinstellungen.CurrentUserId);
                Assert.True(GlobaleEinstellungen.UserIsAdmin);
                Assert.Equal(filiale, GlobaleEinstellungen.CurrentMandantId);
            }
            finally
            {
                GlobaleEinstellungen.MaxAnzahlMandanten = vorherMax;
                GlobaleEinstellungen.CurrentMandantId = vorherMandant;
                // User id and admin flag are set to fixed values, not to what they held before the
                // test.
                GlobaleEinstellungen.CurrentUserId = 1;
                GlobaleEinstellungen.UserIsAdmin = false;
            }
        }
    }
}
