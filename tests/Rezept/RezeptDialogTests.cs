/*
 * Checks that a new prescription opened as a dialog over a main window lies inside the screen's
 * working area and is saved by a mouse click on its "SaveClose" toolbar button. A timer started
 * before the dialog call polls for the visible DialogForm, records its bounds and the working
 * area, then sends the mouse events. The assertions run after the windows are disposed and check
 * the recorded rectangles and the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mini302.Tests.Datenbank;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Forms;
using Pin.Tools;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.Rezept
{
    // Job 10 im Dialogmodus: Neu → Rezept öffnet die Maske als Dialog über dem Hauptfenster (Größe beim ersten Start)
    [Collection("Datenbank")]
    public class RezeptDialogTests : RezeptTestBasis, IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void RezeptDialogLiegtImArbeitsbereichUndSpeichertUeberSeinenKnopfInDerLeiste()
        {
            // These are global static settings; they stay set for the tests that run after this
            // one in the collection.
            GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen = true;
            GespeicherteEinstellungen.KeineRezeptWarnungZeigen = true;
            GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern = true;
            TordaLia.AccessController = new PinAccessControl(new List<IPinAnwendung>()) { RunAsAdmin = true };
            Rectangle lage = Rectangle.Empty, bereich = Rectangle.Empty;
            using (var meldungen = new Meldungen(DialogResult.Yes))
            using (var hauptfenster = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(22, 22, 835, 555) })
            using (var klick = new Timer { Interval = 500 })
            {
                // The owner window must be shown before the dialog so the dialog has a visible
                // parent to be placed over.
                hauptfenster.Show();
                // A WinForms timer ticks on the UI thread, so the handler can touch the dialog and
                // its controls directly.
                klick.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<DialogForm>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopped on the first tick that finds the dialog, so the click is sent
                    // exactly once.
                    klick.Stop();
                    lage = dialog.Bounds;
                    bereich = Screen.FromControl(dialog).WorkingArea;
                    // Klick mit der Maus auf die Mitte des Knopfs "Speichern", wie ihn die Leiste empfängt
                    var maske = dialog.Controls.OfType<RezeptEditForm>().Single();
                    // PanelToolStrip is a non-public instance property declared on
                    // PinPanelChildV2, so it is read through reflection on that type.
                    var leiste = (ToolStrip)typeof(PinPanelChildV2).GetProperty("PanelToolStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(maske);
                    var knopf = leiste.Items["SaveClose"].Bounds;
                    // Centre of the item, e.g. bounds (100, 0, 60, 24) give the point (130, 12).
                    var maus = new MouseEventArgs(MouseButtons.Left, 1, knopf.X + knopf.Width / 2, knopf.Y + knopf.Height / 2, 0);
                    foreach (var ereignis in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                        Rufe(leiste, ereignis, maus);
                    // Closing the still-open dialog lets the test go on to the assertions instead
                    // of waiting on the dialog.
                    if (!dialog.IsDisposed) dialog.Close();   // der Klick hat nicht gespeichert
                };
                klick.Start();
                WindowCreator.CreateAndShowDialog(() => new RezeptEditForm(0, NeuesRezept("Dialogklick"), 110), hauptfenster);
            }

            // If the timer never found a dialog, both rectangles stay empty and this check passes;
            // the database check below then fails.
            Assert.True(bereich.Contains(lage), $"Dialog {lage} außerhalb des Arbeitsbereichs {bereich}");
            using (var con = new Mini302Context(false))
                Assert.True(con.Koepfe.Any(k => k.Person.Nachname == "Dialogklick"));
        }
    }
}
