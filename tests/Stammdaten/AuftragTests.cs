/*
 * Creates a customer, opens a new order for it, fills one of the prefilled positions and saves.
 * Reading the order back checks its type, customer, generated number, and that only the filled
 * position stays active.
 */
using System.Data.Entity;
using System.Linq;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.UI_Forms;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Job 44: Auftrag anlegen (Menü 140, "Neuer Auftrag" mit dem gewählten Kunden)
    [Collection("Datenbank")]
    public class AuftragTests : MitDatenbank
    {
        [Fact]
        public void NeuerAuftragFuerKundenMitNummerUndNurGefuelltenPositionen()
        {
            int kundeId;
            using (var con = new Mini302Context(false))
            {
                var kunde = new Person { Vorname = "Hans", Nachname = "Auftraggeber" };
                // The customer is stored first, so its generated PersonId can be passed to the
                // mask.
                PersonWorker.InitializeKunde(kunde);
                kunde.Hausadresse.Ort = "Musterstadt";
                con.Personen.Add(kunde);
                con.SaveChanges();
                kundeId = kunde.PersonId;
            }

            int kopfId;
            using (var form = Maske.Oeffnen(new AuftragEditForm(0, kundeId, 140)))
            {
                var auftrag = (Kopf)Maske.Mitglied(form, "_auftrag");
                // A new order starts with ten empty active positions; only the first is filled.
                Assert.Equal(10, auftrag.AktivePositionen.Count);
                var pos = auftrag.AktivePositionen[0];
                pos.Artikeldaten.Bezeichnung = "Gehstock";
                pos.Menge = 2;
                pos.EinzelPreisBrutto = 12.5m;
                Maske.Klick(form, "SaveClose");
                // Read from the in-memory order after saving, while the mask is still open.
                kopfId = auftrag.KopfId;
            }
            using (var con = new Mini302Context(false))
            {
                var k = con.Koepfe.Include(x => x.Positionen).Single(x => x.KopfId == kopfId);
                Assert.Equal((int)KopfTyp.Auftrag, k.Typ);
                Assert.Equal(kundeId, k.PersonId);
                Assert.False(string.IsNullOrEmpty(k.ExtKopfNo));
                // Active means no DlDat and not MarkDeleted; of the ten positions only the filled
                // one may remain.
                var aktiv = k.Positionen.Where(p => p.DlDat == null && !p.MarkDeleted).ToList();
                Assert.Single(aktiv);
                Assert.Equal("Gehstock", aktiv[0].Artikeldaten.Bezeichnung);
            }
        }
    }
}
