/*
 * Defines fixed value sets that the database layer stores and compares as numbers. Several enums
 * give extra names to existing values, so each alias is the same number as its target and compares
 * equal to it. Converting such a value to text may yield any of its names. Enums without a zero
 * member have a default value that matches none of their names.
 */
namespace Pin.Mini302.Datenbank.Enums
{
    public enum AdressTyp
    {
        /// <summary>
        /// No member is zero, so default(AdressTyp) names no address type and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        Haus = 1,
        Liefer = 2,
        Rechnung = 3,
        Abteilung = 4
    }
    public enum EkvStatus
    {
        /// <summary>
        /// NichtVersendet is zero, so a new or unset EkvStatus starts as it.
        /// </summary>
        NichtVersendet = 0,
        Eingereicht = 1,
        Bearbeitet = 2,
        Fehler = 3,
        Unbekannt = 4
    }
    public enum FormularTyp
    {
        Kostenvoranschlag=1,
        Zuzahlungsquittung=2,
        Privatrechnung=3,
        Kassenrechnung=4,
        Begleitschein=5,
        Vdek=6,
        KassenrechnungAnonym=7,
        KassenrechnungSammel=8,
        BeratungsBogen =9,
        Mehrkostenerklaerung=10,
        KassenrechnungKleinunternehmer=11,
        RezeptTaxierung=12,
        KassenRechnungMitEek=13,
        // Namen, unter denen Druck, Formularverwaltung und Einstellungen dieselben Formulare führen
        KostenVoranschlag=Kostenvoranschlag, Krankenkasse=Kostenvoranschlag, FormularKv=Kostenvoranschlag, Krankenversichertenkarte=Kostenvoranschlag,
        /// <summary>
        /// ZzQuittung, Zuzahlung and FormularZzRe all equal 2, so a switch over FormularTyp can
        /// hold only one case label for that value, and the compiler rejects a second.
        /// </summary>
        ZzQuittung=Zuzahlungsquittung, Zuzahlung=Zuzahlungsquittung, FormularZzRe=Zuzahlungsquittung,
        PrRechnung=Privatrechnung, Privat=Privatrechnung, FormularBelegR=Privatrechnung, PrivatQuittung=Privatrechnung,
        KassenRechnung=Kassenrechnung, FormularAbrechnungKk=Kassenrechnung, Rechnung=Kassenrechnung,
        KassenRechnungPseudonym=KassenrechnungAnonym, FormularAbrechnungKkLsEinzel=KassenrechnungAnonym, RechnungPrivatAnwendung=KassenrechnungAnonym,
        KassenRechnungSammelErmaechtigung=KassenrechnungSammel, FormularAbrechnungKkLsSammel=KassenrechnungSammel, RechnungPrivatAnwendungGross=KassenrechnungSammel,
        KostenUebernahmeAntrag=Vdek,
        MehrkostenBeratung=Mehrkostenerklaerung, Mengenangabe=Mehrkostenerklaerung, FormularBruecheMeldung=Mehrkostenerklaerung, Materialetikett=Mehrkostenerklaerung,
        KasseRechnungKleinunternehmer=KassenrechnungKleinunternehmer,
        /// <summary>
        /// KvAnhang equals RezeptTaxierung (12), so turning 12 back into text may give either name.
        /// </summary>
        KvAnhang=RezeptTaxierung
    }
    public enum HimiTyp
    {
        NichtAngegeben = 0,
        Hilfsmittel = 1,
        HilfsmittelZumVerbrauch = 2,
        Heilmittel = 3
    }
    public enum KassenVerband
    {
        Unbekannt=0,
        Aok = 1,
        Bk = 2,
        Ek = 3,
        Ik = 4,
        Bn = 5,
        Lk = 6,
        Se = 7
    }
    public enum KopfSubTyp
    {
        /// <summary>
        /// The members take the implicit values 0 and 1, so Kasse is the default.
        /// </summary>
        Kasse,
        PrivatRechnung
    }

    /// <summary>
    /// Definition der Kopf-Typen.
    /// </summary>
    public enum KopfTyp
    {
        /// <summary>
        /// The values are not consecutive, so casting a stored integer such as 5 gives an unnamed
        /// KopfTyp; Enum.IsDefined tells whether a value has a name.
        /// </summary>
        Angebot=4,
        Auftrag=6,
        Lieferschein=10,
        Rechnung=12,
        Gutschrift=14,
        Rezept=18,
        Ekv=30,
        // Namen der Aufrufer für dieselben Vorgangsarten
        ANGEBOT=Angebot, AUFTRAG=Auftrag, LIEFERSCHEIN=Lieferschein, REZEPT=Rezept,
        /// <summary>
        /// Rechnung_Privat, PrivatRechnung and Abrechnung all equal Rechnung (12), so a stored
        /// value cannot show which of these names was used.
        /// </summary>
        Auftrag_Privat=Auftrag, Rechnung_Privat=Rechnung, PrivatRechnung=Rechnung, Abrechnung=Rechnung, Ausgabe=Rezept
    }
}
