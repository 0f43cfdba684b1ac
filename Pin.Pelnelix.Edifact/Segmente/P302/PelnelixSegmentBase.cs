/*
 * Serves as the base for every segment class here: it holds the identifier at position 1 and the
 * element count, both settable only by subclasses.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentBase
    {
        [PelnelixElement(Position = 1)]
        public String SegmentKennung { get; protected set; }

        public int AnzahlElemente { get; protected set; }
    }
}
