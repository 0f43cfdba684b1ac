/*
 * One protocol row for a transmission to a receiving IK: for checking, encrypting and transmitting
 * each a success flag, time and info text, plus general info and a no-entry flag.
 */
using System;

namespace Pin.Pelnelix.Edifact.Dakota
{
    public struct DakotaProtocolEntry
    {
        public bool GeprueftOk { get; set; }
        public bool VerschluesseltOk { get; set; }
        public bool UebertragenOk { get; set; }
        public DateTime GeprueftAm { get; set; }
        public DateTime VerschluesseltAm { get; set; }
        public DateTime UebertragenAm { get; set; }
        public String GeprueftInfo { get; set; }
        public String VerschluesseltInfo { get; set; }
        public String UebertragenInfo { get; set; }
        public int IkEmpfaenger { get; set; }
        public String Info { get; set; }
        public Boolean KeinEintrag { get; set; }
    }
}
