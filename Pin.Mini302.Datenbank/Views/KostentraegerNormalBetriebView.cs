/*
 * Lists the NormalBetrieb assignments of one IkMandant together with the Bezeichnung of their
 * Kostentraeger. GroupJoin followed by SelectMany over DefaultIfEmpty forms a left outer join, so
 * assignments without a matching Kostentraeger are kept. The joined rows are projected to an
 * anonymous type and read with ToList, and only then copied into KostentraegerNormalBetriebView
 * objects in memory.
 */
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.Datenbank.Views
{
    /// <summary>
    /// Sicht auf NormalBetriebs-Zuordnungen mit der Bezeichnung des Kostenträgers.
    /// Beispiel: KostentraegerNormalBetriebView.GetNormalBetriebView(con, iKMandant);
    /// </summary>
    public class KostentraegerNormalBetriebView : KostentraegerNormalbetrieb
    {
        /// <summary>
        /// Holds the Kostentraeger name, or the placeholder text when no Kostentraeger matches
        /// IkNummer.
        /// </summary>
        public string Bezeichnung { get; set; }

        public static List<KostentraegerNormalBetriebView> GetNormalBetriebView(Mini302Context con, int iKMandant)
        {
            // Each assignment yields one row per Kostentraeger with the same IkNummer; for
            // example, two matches give two rows, and none gives one row with the placeholder.
            return con.KostentraegerNormalbetriebe.Where(betrieb => betrieb.IkMandant == iKMandant)
                .GroupJoin(
                    con.Kostentraeger,
                    betrieb => betrieb.IkNummer,
                    kostentraeger => kostentraeger.IkNummer,
                    (betrieb, ktBetrieb) => new
                    {
                        betrieb = betrieb,
                        ktBetrieb = ktBetrieb // muss nach SelectMany DefaultIfEmpty beinhalten
                    }
                )
                .SelectMany(
                    x => x.ktBetrieb.DefaultIfEmpty(),
                    (x, betriebMitNulls) => new
                    {
                        NormalBetriebId = x.betrieb.NormalBetriebId,
                        Bezeichnung = betriebMitNulls == null
                            ? "*Kostenträger nicht gefunden*"
                            : betriebMitNulls.Bezeichnung,
                        IkNummer = x.betrieb.IkNummer,
                        Seit = x.betrieb.Seit
                    }
                ).ToList().Select(x => new KostentraegerNormalBetriebView
                {
                    Bezeichnung = x.Bezeichnung,
                    IkNummer = x.IkNummer,
                    NormalBetriebId = x.NormalBetriebId,
                    Seit = x.Seit
                }).ToList();
        }
    }
}
