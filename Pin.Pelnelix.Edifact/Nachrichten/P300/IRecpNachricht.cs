/*
 * Builds the segments of a RECP message from an invoice header, sender IK, message counter and
 * versions.
 */
using System.Collections.Generic;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Nachrichten.P300
{
    public interface IRecpNachricht
    {
        IEnumerable<PelnelixSegmentBase> ErstelleRecpNachricht(int ikAbsender, int unhCount, AbrechnungKopf abrechnung, int taVersion, int rechnungsArt);
    }
}
