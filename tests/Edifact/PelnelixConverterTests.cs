/*
 * Checks that PelnelixConverter writes an EHI segment object as one line of text, given the
 * element separator, component separator, segment terminator and release character. The expected
 * strings show the element order, decimal comma formatting and dates as yyyyMMdd. They also show
 * the thirteen-digit position number cut to ten characters and separators inside text escaped with
 * the release character.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;
using Pin.Pelnelix.Edifact.Utilities;
using Xunit;

namespace Mini302.Tests.Edifact
{
    public class PelnelixConverterTests
    {
        [Fact]
        public void SegmentWirdInElementReihenfolgeMitFormatenLaengenUndEscapeGeschrieben()
        {
            var ehi = new PelnelixSegmentEhi
            {
                Abrechnungscode = "15",
                Tarifkennzeichen = "00A01",
                AbrechnungspositionsNummer = "1234567890123",
                Menge = 2.5m,
                EinzelBetrag = 10m,
                Leistungsdatum = new DateTime(2024, 3, 5),
                KennzeichenHilfsmittel = "00",
                ProduktBesonderheiten = "A+B'C",
            };

            // The four characters passed here are the element separator, the component separator,
            // the segment terminator and the release character, in that order.
            string text = PelnelixConverter.ConvertPelnelixSegment(ehi, "+", ":", "'", "?");

            // 15 and 00A01 are joined by ':' into one element, 2.5m becomes 2,50, the date becomes
            // 20240305, and an empty element appears before the last text, where A+B'C becomes
            // A?+B?'C.
            Assert.Equal("EHI+15:00A01+1234567890+2,50+10,00+20240305+00++A?+B?'C'", text);

            // die Höchstlänge zählt ein maskiertes Zeichen einmal, ein maskiertes + am Ende bleibt stehen
            ehi.ProduktBesonderheiten = "Größe 43,5";
            // In the expected text the comma inside the free text is preceded by the release
            // character.
            Assert.Equal("EHI+15:00A01+1234567890+2,50+10,00+20240305+00++Größe 43?,5'", PelnelixConverter.ConvertPelnelixSegment(ehi, "+", ":", "'", "?"));
            ehi.ProduktBesonderheiten = "Gr. L+";
            Assert.Equal("EHI+15:00A01+1234567890+2,50+10,00+20240305+00++Gr. L?+'", PelnelixConverter.ConvertPelnelixSegment(ehi, "+", ":", "'", "?"));
        }
    }
}
