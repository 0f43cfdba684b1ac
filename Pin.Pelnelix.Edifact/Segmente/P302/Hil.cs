/*
 * Lays out the HIL segment as a single required integer at position 2, giving an element count of
 * 2.
 */
namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentHil : PelnelixSegmentBase
    {
        public PelnelixSegmentHil()
        {
            SegmentKennung = "HIL";
            AnzahlElemente = 2;
        }

        [PelnelixElement(Position = 2)]
        public int Identifikationsnummer { get; set; }
    }
}
