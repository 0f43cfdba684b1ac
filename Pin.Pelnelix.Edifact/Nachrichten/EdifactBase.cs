/*
 * Builds the header segments shared by the billing messages: each protected method maps a sequence
 * counter, a message type, a version and values of an AbrechnungKopf onto a new segment object,
 * and sets the constant elements itself. The class keeps no state, so derived message builders can
 * call the methods in any order. The §302 and §300 variants differ in segment type and in the
 * padding of their fixed identifiers. Methods that take an AbrechnungKopf read its members
 * directly and throw NullReferenceException on null.
 */
using System;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Nachrichten
{
    /// <summary>
    /// Gemeinsame Kopfsegmente der Nachrichten nach §302 (SLGA, SLLA) und §300 (RECP, ABRP)
    /// </summary>
    public abstract class EdifactBase
    {
        protected PelnelixSegmentUnh GetUnhSegment302(int unhCount, string typ, int taVersion)
        {
            // Referenz is the counter padded to five digits, so 7 gives "00007"; a counter above
            // 99999 is not cut. The version is padded to two digits, so 3 gives "03".
            return new PelnelixSegmentUnh
            {
                Referenz = string.Format("{0:00000}", unhCount),
                KennungTyp = typ,
                KennungVersion = string.Format("{0:00}", taVersion),
                KennungFreigabenummer = "0",
                KennungOrganisation = "0"
            };
        }

        protected PelnelixSegmentUnh300 GetUnhSegment300(int unhCount, string typ, int taVersion, int ikAbsender, int ikKostentraeger)
        {
            // Padding works as in the §302 header, but the fixed identifiers are "000" and "00".
            // ZuordnungsReferenz joins both IKs, each padded to nine digits: 12345678 and
            // 101234567 give "012345678101234567".
            return new PelnelixSegmentUnh300
            {
                Referenz = string.Format("{0:00000}", unhCount),
                KennungTyp = typ,
                KennungVersion = string.Format("{0:00}", taVersion),
                KennungFreigabenummer = "000",
                KennungOrganisation = "00",
                ZuordnungsReferenz = string.Format("{0:D9}{1:D9}", ikAbsender, ikKostentraeger)
            };
        }

        /// <param name="istSlga">in der Gesamtrechnung (SLGA) ohne IK der Krankenkasse</param>
        protected PelnelixSegmentFkt GetFktSegmnet(int ikAbsender, AbrechnungKopf abrechnung, bool istSlga)
        {
            // IkKrankenkasse stays null for SLGA. IkRechnungssteller is filled only when the
            // sender differs from the invoice issuer: sender 2 and issuer 1 give 2, while sender 1
            // and issuer 1 give null.
            return new PelnelixSegmentFkt
            {
                Verarbeitungskennzeichen = "01",
                IkLeistungserbringer = abrechnung.IkRechnungsersteller,
                IkKostentraeger = abrechnung.IkKostentraeger,
                IkKrankenkasse = istSlga ? (int?)null : abrechnung.IkVonKarte,
                IkRechnungssteller = ikAbsender != abrechnung.IkRechnungsersteller ? ikAbsender : (int?)null
            };
        }

        /// <summary>
        /// Waehrungskennzeichen is not set here; its attribute carries DefaultString "EUR".
        /// </summary>
        protected PelnelixSegmentRec302 GetRecSegment302(int rechnungsArt, AbrechnungKopf abrechnung)
        {
            return new PelnelixSegmentRec302
            {
                SammelRechnungsnummer = abrechnung.RechnungsNummer,
                EinzelRechnungsnummer = "0",
                RechnungsDatum = abrechnung.RechnungsDatum,
                Rechnungsart = rechnungsArt
            };
        }

        protected PelnelixSegmentRec GetRecSegment300(int rechnungsArt, AbrechnungKopf abrechnung)
        {
            return new PelnelixSegmentRec
            {
                SammelRechnungsnummer = abrechnung.RechnungsNummer,
                EinzelRechnungsnummer = "0",
                RechnungsDatum = abrechnung.RechnungsDatum,
                Rechnungsart = rechnungsArt
            };
        }

        protected PelnelixSegmentXkt GetPseudoSegmentXkt(AbrechnungKopf abrechnung)
        {
            // Without a private recipient, a newly constructed recipient takes its place, so the
            // pseudo segment is still built from that object's values instead of failing on null.
            var empfaenger = abrechnung.PrivatRechnungsEmpfaenger ?? new Abrechnung.AsConnect.PrivatRechnungsEmpfaenger();
            return new PelnelixSegmentXkt
            {
                PersonenTyp = empfaenger.PersonenTyp,
                Name1 = empfaenger.Name1,
                Name2 = empfaenger.Name2,
                Strasse = empfaenger.Strasse,
                Plz = empfaenger.Plz,
                Ort = empfaenger.Ort
            };
        }
    }
}
