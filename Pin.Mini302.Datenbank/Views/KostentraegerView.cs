/*
 * Marks Kostenträger for one Mandant with their Normalbetrieb stage and whether an Annahmestellen
 * override exists. Both overloads change the Kostentraeger objects in place and return the full
 * input list, not only the matches. The first overload loads every Kostenträger untracked, so
 * these flags are not saved through the context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Pin.Mini302.Datenbank.Views
{
    public class KostentraegerView
    {
        /// <summary>
        /// Zusatzdaten in diese View laden
        /// </summary>
        public static List<Daten.Kostentraeger> GetKostentraegerView(Mini302Context con, int ikMandant)
        {
            var kostentraegers = con.Kostentraeger.AsNoTracking().ToList();
            return GetKostentraegerView(kostentraegers, con, ikMandant);
        }

        public static List<Daten.Kostentraeger> GetKostentraegerView(List<Daten.Kostentraeger> kostentraegers, Mini302Context con, int ikMandant)
        {
            // normalbetrieb konfiguriert?
            var normalIks = con.KostentraegerNormalbetriebe.AsNoTracking()
                .Where(n => n.IkMandant == ikMandant)
                .Select(b => b.IkNummer)
                .Distinct()
                .ToList();

            // Matching uses IkKostentraeger, not IkNummer, so several entries that share one
            // Kostenträger IK all receive a stage.
            var treffer = kostentraegers.Where(k => normalIks.Contains(k.IkKostentraeger)).ToList();

            // Example: IkNummer 108 and IkKostentraeger 108 give stage 2; IkNummer 109 with
            // IkKostentraeger 108 gives 1. Entries without a match keep whatever stage they
            // already had.
            for (var i = 0; i < treffer.Count; i++)
            {
                // sobald IK-Nummern gleich sind, ist es eine echte IK-Nummer
                treffer[i].NormalbetriebStufe = treffer[i].IkNummer == treffer[i].IkKostentraeger ? 2 : 1;
            }

            // überschrieben?
            var ueberschriebeneIks = con.AnnahmestellenUeberschreibungen.AsNoTracking()
                .Where(a => a.IkMandant == ikMandant)
                .Select(a => a.IkKostentraeger)
                .Distinct()
                .ToList();

            var ueberschrieben = kostentraegers.Where(k => ueberschriebeneIks.Contains(k.IkKostentraeger)).ToList();

            // Only true is ever set here, so a flag that is already true on an entry without an
            // override stays true.
            for (var i = 0; i < ueberschrieben.Count; i++)
            {
                ueberschrieben[i].IstUeberschrieben = true;
            }

            return kostentraegers;
        }
    }
}
