/*
 * Lists numbered categories; Unbekannt is zero, so it is the enum's default value.
 */
namespace Pin.Pelnelix.Edifact.Utilities
{
    public enum PelnelixKassenVerband
    {
        Unbekannt = 0,
        Aok = 1,
        Bk = 2,
        Ek = 3,
        Ik = 4,
        Bn = 5,
        Lk = 6,
        Se = 7
    }
}
