/*
 * Tracks the main mandant id stored in the settings and loads, creates and soft-deletes mandant
 * records through short-lived database contexts. CheckOrCreateMandant makes sure a main mandant id
 * is set. The GetMandant overloads all end in a lookup by id that returns an entity detached from
 * its context. DeleteMandant asks for confirmation, guards the last active mandant and hands the
 * main role to another mandant when needed.
 */
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using static Pin.Tools.TordaLia;

namespace Pin.Mini302.Worker
{
    public class MandantWorker
    {
        public static void CheckOrCreateMandant()
        {
            using (var db = new Mini302Context(false))
            {
                // A positive stored id is taken as already set and nothing is queried. Only a zero
                // or negative id leads to picking an existing mandant or creating one.
                if (GespeicherteEinstellungen.HauptMandantId > 0) return;

                if (db.Mandanten.Any(m => m.DlDat == null))
                {
                    GespeicherteEinstellungen.HauptMandantId = db.Mandanten.First(m => m.DlDat == null).MandantId;
                }
                else
                {
                    // When no mandant lacks a deletion date, an empty one is added. After
                    // SaveChanges its generated MandantId is written into the settings, which
                    // Ini.SaveCache then saves.
                    var tmp = new Mandant();

                    db.Mandanten.Add(tmp);
                    db.SaveChanges();

                    GespeicherteEinstellungen.HauptMandantId = tmp.MandantId;
                }

                Ini.SaveCache();
            }
        }

        public static Mandant GetHauptMandant()
        {
            return GetMandant(GespeicherteEinstellungen.HauptMandantId);
        }

        public static Mandant GetCurrentMandant()
        {
            return GetMandant(GlobaleEinstellungen.CurrentMandantId);
        }

        public static Mandant GetMandant(Kopf kopf)
        {
            return GetMandant(kopf.MandantId);
        }

        public static Mandant GetMandant(int mandantId)
        {
            using (var db = new Mini302Context(false))
            {
                // The entity is only read, so change tracking is switched off and the entry
                // detached. Callers get an object that is no longer tracked by a context, and
                // changes to it are not saved by this one.
                db.Configuration.AutoDetectChangesEnabled = false;
                var am = db.Mandanten.Find(mandantId); // Mandant ermitteln
                db.Entry(am).State = EntityState.Detached; // und von Datenbank-Context lösen

                return am;
            }
        }

        public bool DeleteMandant(int mandantId)
        {
            using (var db = new Mini302Context(false))
            {
                var m = db.Mandanten.Find(mandantId);

                if (MessageBox.Show($"Soll der Mandant\n{m}\ngelöscht werden?",
                                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }

                // The checks run in this order: first the user confirmation, then a refusal when
                // at most one mandant without a deletion date remains, then a second confirmation
                // when undeleted Koepfe still belong to this mandant.
                if (db.Mandanten.Count(m2 => m2.DlDat == null) <= 1)
                {
                    MessageBox.Show($"Der Mandant kann nicht gelöscht werden, weil er der letzte Mandant ist.",
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (db.Koepfe.Any(k => k.MandantId == mandantId && k.DlDat == null))
                {
                    if (MessageBox.Show($"Für den Mandant\n{m}\ngibt es noch Rezepte, Aufträge oder Rechnungen. Auf diese kann nicht mehr zugegriffen werden, wenn der Mandant gelöscht wird.\nWollen Sie den Mandanten trotzdem löschen?",
                                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                }

                m.MarkDeleted = true;
                db.SaveChanges();

                // If the removed mandant was the main one, the first mandant without a deletion
                // date becomes the new main mandant. The count check above required at least two
                // such mandants before this one was marked.
                if (m.MandantId == GespeicherteEinstellungen.HauptMandantId)
                {
                    var newHauptMand = db.Mandanten.First(m2 => m2.DlDat == null);
                    MessageBox.Show($"Neuer Hauptmandant ist {newHauptMand}.",
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GespeicherteEinstellungen.HauptMandantId = newHauptMand.MandantId;
                }
            }

            return true;
        }
    }
}
