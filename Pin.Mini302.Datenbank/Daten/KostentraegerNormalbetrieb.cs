/*
 * Holds an IK number and a client IK with a Seit timestamp, without the RecordAudit base.
 */
using System;

namespace Pin.Mini302.Datenbank.Daten
{
    public class KostentraegerNormalbetrieb
    {
        public int NormalBetriebId { get; set; }
        public int IkNummer { get; set; }

        public int IkMandant { get; set; }

        public DateTime Seit { get; set; }
    }
}
