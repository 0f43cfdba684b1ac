/*
 * Pairs a billing code with a tariff marker for one provider group.
 */
namespace Pin.Pelnelix.Edifact.Abrechnung
{
    public class LeistungserbringerGruppe
    {
        public string AbrechnungsCode { get; set; }
        public string TarifKennzeichen { get; set; }
    }
}
