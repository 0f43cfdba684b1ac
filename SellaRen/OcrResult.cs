/*
 * Holds the recognized text of each prescription field as an unparsed string, plus the image file
 * it came from.
 */
namespace SellaRen
{
    /// <summary>
    /// Ergebnis der Texterkennung eines Rezepts: der erkannte Text je Feld
    /// </summary>
    public class OcrResult
    {
        public string KassenName { get; set; }
        public string KostenTraegerNummer { get; set; }
        public string Adresse { get; set; }
        public string GeburtsDatum { get; set; }
        public string GueltigkeitsDatum { get; set; }
        public string KassenNummer { get; set; }
        public string VersichertenNummer { get; set; }
        public string StatusNummer { get; set; }
        public string BetriebsstaetteNummer { get; set; }
        public string ArztNummer { get; set; }
        public string Datum { get; set; }
        /// <summary>
        /// In the error result that OcrCaller reports, SourceFile is the only property that is
        /// filled.
        /// </summary>
        public string SourceFile { get; set; }
    }
}
