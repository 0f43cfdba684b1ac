/*
 * Builds one fixed-width order record as text. The constructor fills the header fields from its
 * arguments and from fixed values. GetAuftragsDatei writes the fields in a set order, each at a
 * set width, and GetUebertragungsDateiName derives the transfer file name from the same fields.
 * Numbers go through GetPaddedNum, which zero-pads on the left and keeps only the rightmost
 * digits, while strings are padded on the right with spaces. Fields the constructor leaves unset
 * keep their defaults, 0 or an empty string, and are written as runs of zeros or spaces.
 */
using System;
using System.Linq;
using System.Text;

namespace Pin.Pelnelix.Edifact
{
    public class AuftragsDatei
    {
        /// <summary>
        /// Numeric record fields. Any field not assigned in the constructor stays 0 and is written
        /// as zeros across its full width.
        /// </summary>
        private int _identifikator, _version, _laengeAuftrag, _sequenzNr, _transferNummer,
            _absenderEigner, _absenderPhysikalisch, _empfaengerNutzer, _empfaengerPhysikalisch,
            _fehlerNummer, _fehlerMassnahme, _datumUebertragungGesendet, _datumUebertragungEmpfangenStart,
            _datumUebertragungEmpfangenEnde, _dateiVersion, _korrektur, _dateigroesseNutzdaten, _dateigroesseUebertragung,
            _komprimierung, _verschluesselungsart, _elektronischeUnterschrift, _satzlaenge, _blocklaenge, _wiederholung,
            _uebertragungsweg, _verzoegerterVersand, _info;

        /// <summary>
        /// Text fields start as empty strings, so PadRight in GetAuftragsDatei never meets null and
        /// writes plain spaces for unset ones.
        /// </summary>
        private string _verfahrenKennung = "", _verfahrenKennungSpezifikation = "",
            _dateiname = "", _zeichensatz = "", _satzFormat = "",
            _status = "", _varInfo = "";

        private DateTime _datumErstellung;

        /// <summary>
        /// Private, so a record can only be created through the constructor that fills its fields.
        /// </summary>
        private AuftragsDatei()
        {
        }

        public AuftragsDatei(int abrechnenNach, int ikAbsender, int ikDaMit, int ikDaOhne, int transferNummer,
            string dateiName, DateTime erstellDatum, int dateiLaenge, bool testBetrieb
            )
        {
            // alles gemäß PELNELIX 2.0 Beschreibung vom 17.07.2012
            _identifikator = 500000;
            _version = 1;
            _laengeAuftrag = 348;
            // Picks the procedure id: billing type 300 gets APO0 and any other value SOL0,
            // prefixed with T in test mode and E otherwise; test mode with 300 gives TAPO0.
            if (abrechnenNach == 300)
                _verfahrenKennung = (testBetrieb ? "T" : "E") + "APO0";
            else
                _verfahrenKennung = (testBetrieb ? "T" : "E") + "SOL0";
            _verfahrenKennungSpezifikation = "";
            _transferNummer = transferNummer;
            _absenderEigner = ikAbsender;
            _absenderPhysikalisch = ikAbsender;
            _empfaengerNutzer = ikDaMit;
            // A physical receiver of 0 or less falls back to ikDaMit, so both receiver fields then
            // hold the same number.
            _empfaengerPhysikalisch = ikDaOhne > 0 ? ikDaOhne : ikDaMit;
            _dateiname = dateiName;
            _datumErstellung = erstellDatum;
            _dateigroesseNutzdaten = dateiLaenge;
            _zeichensatz = "I8";
            _komprimierung = 0;
            _sequenzNr = 0;
        }

        /// <summary>
        /// The widths appended here add up to 274 characters, and the final PadRight fills the
        /// record with spaces to 348, the length also stored in _laengeAuftrag. PadRight pads but
        /// never cuts, so a string longer than its width pushes every later field to the right.
        /// </summary>
        public string GetAuftragsDatei()
        {
            StringBuilder auftrag = new StringBuilder();
            auftrag.Append(GetPaddedNum(_identifikator, 6));
            auftrag.Append(GetPaddedNum(_version, 2));
            auftrag.Append(GetPaddedNum(_laengeAuftrag, 8));
            auftrag.Append(GetPaddedNum(_sequenzNr, 3));
            auftrag.Append(_verfahrenKennung.PadRight(5));
            auftrag.Append(GetPaddedNum(_transferNummer, 3));
            auftrag.Append(_verfahrenKennungSpezifikation.PadRight(5));
            auftrag.Append(_absenderEigner.ToString().PadRight(15));
            auftrag.Append(_absenderPhysikalisch.ToString().PadRight(15));
            auftrag.Append(_empfaengerNutzer.ToString().PadRight(15));
            auftrag.Append(_empfaengerPhysikalisch.ToString().PadRight(15));
            auftrag.Append(GetPaddedNum(_fehlerNummer, 6));
            auftrag.Append(GetPaddedNum(_fehlerMassnahme, 6));
            auftrag.Append(_dateiname.PadRight(11));
            // The creation timestamp is written as 14 digits, from year down to second, the same
            // width as the other timestamp fields.
            auftrag.Append(String.Format("{0:yyyyMMddHHmmss}", _datumErstellung));
            auftrag.Append(GetPaddedNum(_datumUebertragungGesendet, 14));
            auftrag.Append(GetPaddedNum(_datumUebertragungEmpfangenStart, 14));
            auftrag.Append(GetPaddedNum(_datumUebertragungEmpfangenEnde, 14));
            auftrag.Append(GetPaddedNum(_dateiVersion, 6));
            auftrag.Append(GetPaddedNum(_korrektur, 1));
            auftrag.Append(GetPaddedNum(_dateigroesseNutzdaten, 12));
            auftrag.Append(GetPaddedNum(_dateigroesseUebertragung, 12));
            auftrag.Append(_zeichensatz.PadRight(2));
            auftrag.Append(GetPaddedNum(_komprimierung, 2));
            auftrag.Append(GetPaddedNum(_verschluesselungsart, 2));
            auftrag.Append(GetPaddedNum(_elektronischeUnterschrift, 2));
            auftrag.Append(_satzFormat.PadRight(3));
            auftrag.Append(GetPaddedNum(_satzlaenge, 5));
            auftrag.Append(GetPaddedNum(_blocklaenge, 8));
            auftrag.Append(_status.PadRight(1));
            auftrag.Append(GetPaddedNum(_wiederholung, 2));
            auftrag.Append(GetPaddedNum(_uebertragungsweg, 1));
            auftrag.Append(GetPaddedNum(_verzoegerterVersand, 10));
            auftrag.Append(GetPaddedNum(_info, 6));
            auftrag.Append(_varInfo.PadRight(28));
            return auftrag.ToString().PadRight(348);
        }

        /// <summary>
        /// Formats with a custom pattern of anzStellen zeros, so 7 with 3 places gives 007. If the
        /// number has more digits than places, only the rightmost ones are kept, so 1234 with 3
        /// places gives 234.
        /// </summary>
        private string GetPaddedNum(int wert, int anzStellen)
        {
            string s = String.Format("{0:" + new string('0', anzStellen) + "}", wert);
            if (s.Length > anzStellen) s = s.Substring(s.Length - anzStellen, anzStellen);
            return s;
        }

        /// <summary>
        /// Procedure id followed by the transfer number as three digits; EAPO0 and 5 give EAPO0005.
        /// </summary>
        public string GetUebertragungsDateiName()
        {
            return _verfahrenKennung + GetPaddedNum(_transferNummer, 3);
        }
    }
}
