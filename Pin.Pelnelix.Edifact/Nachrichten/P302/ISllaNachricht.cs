/*
 * Declares one contract that builds a message as a sequence of segments from a billing header and
 * several numeric and text parameters.
 */
using System.Collections.Generic;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Nachrichten.P302
{
    public interface ISllaNachricht
    {
        IEnumerable<PelnelixSegmentBase> ErstelleSllaNachricht(
            int ikAbsender, 
            int unhCount, 
            AbrechnungKopf abrechnung, 
            int taVersion,
            int rechnungsArt, 
            string leistungsbereich);
    }
}
