namespace Pin.Mini302.Connect.Licensing
{
    /// <summary>
    /// Marke, unter der das Programm ausgeliefert wird (Einrichtungsassistent, Icons, Logos).
    /// </summary>
    public enum ProductBrand
    {
        /// <summary>
        /// BrandFromKey in ProductOptions maps the first key character to these values. Unknown
        /// means the character was not recognized and the whole key is rejected.
        /// </summary>
        Unknown = 0,
        Mini302 = 1,
        /// <summary>Mini302 der VALVIVEX-Auslieferung: dieselbe Marke wie Mini302</summary>
        VALVIVEXMini302 = Mini302,
        Asap = 2,
        asTax = 3,
        ASTax30 = 4,
        NorvaBexSoftware = 5,
        Optipharm = 6
    }
}
