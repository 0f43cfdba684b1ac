/*
 * Builds one P300 RECP message as an ordered segment list: a UNH header, one REC segment for the
 * whole settlement, then a UNT trailer. A zero TA version defaults to 17 and a zero invoice type
 * defaults to 1. The trailer reuses the header's reference and carries the segment count.
 */
namespace Pin.Pelnelix.Edifact.Nachrichten.P300
{
    using Pin.Pelnelix.Edifact.Abrechnung;
    using Pin.Pelnelix.Edifact.Segmente;
    using Pin.Pelnelix.Edifact.Segmente.P302;
    using Pin.Pelnelix.Edifact.Utilities;
    using System.Collections.Generic;

    public class AbrpV17 : EdifactBase
    {
        public IEnumerable<PelnelixSegmentBase> ErstelleAbrpNachricht(int ikAbsender,
           int unhCount,
           AbrechnungKopf abrechnung,
           int taVersion,
           int rechnungsArt)
        {
            var result = new List<PelnelixSegmentBase>();

            if (taVersion == 0)
            {
                taVersion = 17;
            }

            if (rechnungsArt == 0)
            {
                rechnungsArt = 01;
            }

            var unh = GetUnhSegment300(unhCount, "RECP", taVersion, ikAbsender, abrechnung.IkKostentraeger);
            result.Add(unh);

            result.Add(GetRecSegment300(rechnungsArt, abrechnung));

            // The count adds one so that UNT counts itself: UNH and REC give a list count of 2, so
            // AnzahlSegmente is 3.
            var unt = new PelnelixSegmentUnt()
            {
                AnzahlSegmente = result.Count + 1,
                Referenz = unh.Referenz
            };

            result.Add(unt);

            return result;
        }
    }
}
