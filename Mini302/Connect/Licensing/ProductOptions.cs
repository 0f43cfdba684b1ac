/*
 * Holds the licensing state as static properties and derives the feature switches from the product
 * type alone. MultiMandant is the exception, as it also needs the Plus flag taken from the key.
 * SetProductBrandAndTypeFromProductKey is the only code shown that fills the serial number and
 * that flag, while brand and type also have public setters. All feature properties are computed on
 * each read, so a change to ProductType takes effect at once everywhere.
 */
using System;

namespace Pin.Mini302.Connect.Licensing
{
    /// <summary>
    /// Marke, Produktstufe und Seriennummer der laufenden Installation und die davon abhängigen Programmteile.
    /// Aufbau des Produktschlüssels (12 Zeichen, angezeigt als XXXX - XXXX - XXXX):
    /// Zeichen 1 Marke, Zeichen 2 Produktstufe, Zeichen 3 'P' für Mehrmandanten (Plus), Zeichen 4-9 Seriennummer,
    /// Zeichen 10-12 Prüfteil, den nur der Lizenzserver bestätigt.
    /// </summary>
    public static class ProductOptions
    {
        /// <summary>
        /// Set only from the third key character and read only by MultiMandant.
        /// </summary>
        private static bool _plus;

        public static ProductBrand ProductBrand { get; set; }

        public static ProductType ProductType { get; set; }

        public static int SerienNummer { get; private set; }

        /// <summary>
        /// Dakota, Ekv and Ocr share one rule, Vollversion or Demo. Free, MiniLite, CashBox, Dummy
        /// and Unknown get none of them.
        /// </summary>
        public static bool Dakota => ProductType == ProductType.Vollversion || ProductType == ProductType.Demo;

        public static bool Ekv => ProductType == ProductType.Vollversion || ProductType == ProductType.Demo;

        public static bool Ocr => ProductType == ProductType.Vollversion || ProductType == ProductType.Demo;

        public static bool Auftrag => ProductType == ProductType.Vollversion || ProductType == ProductType.Demo || ProductType == ProductType.CashBox;

        public static bool PrivatRechnung => Auftrag;

        /// <summary>
        /// KundenStamm extends Auftrag by MiniLite. A Lite version thus gets customer and article
        /// master data, but no orders and no private invoices.
        /// </summary>
        public static bool KundenStamm => Auftrag || ProductType == ProductType.MiniLite;

        public static bool ArtikelStamm => KundenStamm;

        /// <summary>PZN-Eingabe: in allen Stufen außer Unknown und Dummy (die freie Version ist die ABDA-Version)</summary>
        public static bool PznEingabe => ProductType != ProductType.Unknown && ProductType != ProductType.Dummy;

        /// <summary>
        /// Plus counts only for Vollversion. A Demo key with P in the third position still gives
        /// false.
        /// </summary>
        public static bool MultiMandant => _plus && ProductType == ProductType.Vollversion;

        public static string GetProductDescription()
        {
            switch (ProductType)
            {
                case ProductType.Free:
                    return "Freie Version";
                case ProductType.Demo:
                    return "Demoversion";
                case ProductType.MiniLite:
                    return "Lite-Version";
                case ProductType.Vollversion:
                    return MultiMandant ? "Vollversion Plus" : "Vollversion";
                case ProductType.CashBox:
                    return "Kassenversion";
                case ProductType.Dummy:
                    return "Testinstallation";
                default:
                    // Unknown lands here, and so does any integer cast to ProductType that has no
                    // case.
                    return "Keine gültige Lizenz";
            }
        }

        /// <summary>
        /// Setzt Marke, Produktstufe und Seriennummer aus dem Produktschlüssel. Ein Schlüssel, der nicht diesem Aufbau folgt,
        /// ergibt die Produktstufe Unknown.
        /// </summary>
        public static void SetProductBrandAndTypeFromProductKey(string productKey)
        {
            // Dashes and spaces are removed first, so MVP1-2345-6ABC and MVP123456ABC give the
            // same 12 characters.
            var key = (productKey ?? "").Replace("-", "").Replace(" ", "").ToUpperInvariant();
            // Type, serial and Plus are reset before validation, so a rejected key never keeps the
            // values of an earlier one. The brand is not reset and keeps its previous value on
            // failure.
            ProductType = ProductType.Unknown;
            SerienNummer = 0;
            _plus = false;
            int serial;
            // Substring(3, 6) is characters 4 to 9; for MVP123456ABC this gives serial 123456. A
            // non-numeric serial part leaves the type Unknown.
            if (key.Length != 12 || !int.TryParse(key.Substring(3, 6), out serial))
            {
                return;
            }
            var brand = BrandFromKey(key[0]);
            var type = TypeFromKey(key[1]);
            // Brand and type must both be recognized; otherwise nothing beyond the reset is
            // applied.
            if (brand == ProductBrand.Unknown || type == ProductType.Unknown)
            {
                return;
            }
            ProductBrand = brand;
            ProductType = type;
            SerienNummer = serial;
            // Traced for MVP123456ABC: brand Mini302, type Vollversion, serial 123456 and Plus
            // true. MultiMandant is then true and GetProductDescription returns Vollversion Plus.
            _plus = key[2] == 'P';
        }

        private static ProductBrand BrandFromKey(char c)
        {
            switch (c)
            {
                case 'M': return ProductBrand.Mini302;
                case 'A': return ProductBrand.Asap;
                case 'T': return ProductBrand.asTax;
                case 'X': return ProductBrand.ASTax30;
                case 'N': return ProductBrand.NorvaBexSoftware;
                case 'O': return ProductBrand.Optipharm;
                default: return ProductBrand.Unknown;
            }
        }

        private static ProductType TypeFromKey(char c)
        {
            switch (c)
            {
                case 'F': return ProductType.Free;
                case 'D': return ProductType.Demo;
                case 'L': return ProductType.MiniLite;
                case 'V': return ProductType.Vollversion;
                case 'C': return ProductType.CashBox;
                // Dummy has no letter, so no key can produce it.
                default: return ProductType.Unknown;
            }
        }
    }
}
