using System.Drawing;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Resources;

namespace Pin.Mini302.Helper
{
    public static class ProductOptionsHelper
    {
        /// <summary>
        /// Das Programmsymbol der eingestellten Marke (wie im Hauptfenster).
        /// </summary>
        public static Icon GetIconForProductBrand()
        {
            // Every brand other than NorvaBexSoftware gets the M302 icon.
            return ProductOptions.ProductBrand == ProductBrand.NorvaBexSoftware ? Icons.NorvaBex : Icons.M302Icon;
        }
    }
}
