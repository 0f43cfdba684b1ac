/*
 * Carries one invoice header: issuer and payer IK numbers, invoice number and dates, a default
 * provider group, VAT id, total rebate, discount terms and the positions, as taken by the RECP and
 * SLGA message builders.
 */
using System;
using System.Collections.Generic;
using Pin.Pelnelix.Edifact.Abrechnung.AsConnect;

namespace Pin.Pelnelix.Edifact.Abrechnung
{
    public sealed class AbrechnungKopf
    {
        public AbrechnungKopf()
        {
            // Both lists are created here, so a new header starts with empty, non-null lists that
            // callers can add to at once.
            Positionen = new List<AbrechnungPos>();
            Skontodaten = new List<Skontodaten>(10);
        }

        public Int32 IkRechnungsersteller { get; set; }
        public String Name { get; set; }
        public Int32 IkKostentraeger { get; set; }
        public Int32 IkVonKarte { get; set; }
        public string RechnungsNummer { get; set; }
        public DateTime RechnungsDatum { get; set; }
        public DateTime LetzterTagAbrechnungsZeitraum { get; set; }
        public LeistungserbringerGruppe StandardLeistungserbringerGruppe { get; set; }
        public String UmsatzsteuerId { get; set; }
        public Decimal RabattBruttoGesamt { get; set; }
        public List<Skontodaten> Skontodaten { get; set; }
        public List<AbrechnungPos> Positionen { get; set; }
        public PrivatRechnungsEmpfaenger PrivatRechnungsEmpfaenger { get; set; }
    }

    /// <summary>
    /// One discount term: the percentage granted when payment comes within the given number of
    /// days.
    /// </summary>
    public struct Skontodaten
    {
        public int ZahlungsZielTage;
        public decimal Prozent;
    }

}
