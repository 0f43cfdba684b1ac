namespace Pin.Mini302.Connect.Licensing
{
    /// <summary>
    /// Produktstufe; bestimmt die freigeschalteten Programmteile (ProductOptions).
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// The aliases share their values, so Free equals FreieVersionABDA and Demo equals
        /// Demoversion. A switch may list only one name of each pair as a case label.
        /// </summary>
        Unknown = 0,
        /// <summary>Freie Version ohne Produktschlüssel</summary>
        Free = 1,
        FreieVersionABDA = Free,
        Demo = 2,
        Demoversion = Demo,
        MiniLite = 3,
        Vollversion = 4,
        CashBox = 5,
        Dummy = 6
    }
}
