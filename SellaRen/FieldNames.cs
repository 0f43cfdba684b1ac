namespace SellaRen
{
    /// <summary>
    /// Die Felder des Rezepts; der Name wird als Feldname an den OCR-Dienst gegeben
    /// </summary>
    public enum FieldNames
    {
        Kasse,
        KostenTraegerNummer,
        Adresse,
        GebDatum,
        GueltigDat,
        KassenNummer,
        VersichertenNummer,
        StatusNummer,
        BetriebsStaetteNummer,
        ArztNummer,
        Datum,
        Medikamente
    }
}
