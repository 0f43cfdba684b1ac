using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Mini302.Tests.Datenbank;
using Pin.Mini302.UI_SelectForms;
using Xunit;

namespace Mini302.Tests.Rezept
{
    // Job 9: die Rezeptliste des Hauptfensters öffnet das Rezept per Doppelklick, auch in der ersten Spalte (Rezept-Nr.)
    [Collection("Datenbank")]
    public class RezeptListeTests : RezeptTestBasis, IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void DoppelklickInDieErsteSpalteBearbeitetKeineZelle()
        {
            Speichern(NeuesRezept("Listenklick"));
            using (var fenster = new Form { Width = 800, Height = 400 })
            {
                var liste = new RezeptSelectForm { Dock = DockStyle.Fill };
                fenster.Controls.Add(liste);
                fenster.Show();
                liste.Pop();
                // Lets the grid lay out its rows so GetCellDisplayRectangle gives a real cell
                // area.
                Application.DoEvents();
                // Doppelklick mit der Maus in die Zelle "Rezept-Nr." der ersten Zeile, wie ihn die Tabelle empfängt
                var tabelle = liste.Controls.OfType<GridControl>().Single().Controls.OfType<DataGridView>().Single();
                var zelle = tabelle.GetCellDisplayRectangle(0, 0, false);
                // First pass with Clicks = 1, second with Clicks = 2, the same sequence the grid
                // receives from a real double click.
                for (int klicks = 1; klicks <= 2; klicks++)
                {
                    // Five pixels in from the left edge of the cell, vertically centred, so the
                    // point lies inside the cell.
                    var maus = new MouseEventArgs(MouseButtons.Left, klicks, zelle.X + 5, zelle.Y + zelle.Height / 2, 0);
                    Rufe(tabelle, "OnMouseDown", maus);
                    Rufe(tabelle, "OnMouseUp", maus);
                }
                Assert.False(tabelle.IsCurrentCellInEditMode, "der Klick hat die Zelle zum Bearbeiten geöffnet");
            }
        }
    }
}
