/*
 * Checks the static ProductOptions: which brand and type a setting reads back as, which program
 * parts each type enables, and that an invalid product key leaves no type. The tests run in the
 * ProductOptions collection, not in the database collection.
 */
using Pin.Mini302.Connect.Licensing;
using Xunit;

namespace Mini302.Tests.Start
{
    [Collection("ProductOptions")]
    public class ProductOptionsTests
    {
        [Fact]
        public void FreieVersionOhneLizenzpflichtigeProgrammteile()
        {
            // wie Program.Main vor dem Einrichtungsassistenten
            ProductOptions.ProductBrand = ProductBrand.VALVIVEXMini302;
            ProductOptions.ProductType = ProductType.FreieVersionABDA;

            Assert.Equal(ProductBrand.Mini302, ProductOptions.ProductBrand);
            Assert.Equal(ProductType.Free, ProductOptions.ProductType);
            // In the free version every licensed part checked here is off; only PZN entry stays
            // on.
            Assert.False(ProductOptions.Dakota || ProductOptions.Ekv || ProductOptions.Ocr || ProductOptions.MultiMandant);
            Assert.False(ProductOptions.KundenStamm || ProductOptions.ArtikelStamm || ProductOptions.Auftrag || ProductOptions.PrivatRechnung);
            Assert.True(ProductOptions.PznEingabe);
            Assert.Equal("Freie Version", ProductOptions.GetProductDescription());
        }

        [Fact]
        public void StufeBestimmtProgrammteileUngueltigerSchluesselKeineStufe()
        {
            // An unreadable key sets type Unknown and serial number 0, and turns off every part
            // checked here.
            ProductOptions.SetProductBrandAndTypeFromProductKey("QQ12-34");
            Assert.Equal(ProductType.Unknown, ProductOptions.ProductType);
            Assert.Equal(0, ProductOptions.SerienNummer);
            Assert.False(ProductOptions.PznEingabe || ProductOptions.KundenStamm || ProductOptions.MultiMandant);

            ProductOptions.ProductType = ProductType.Vollversion;
            Assert.True(ProductOptions.Dakota && ProductOptions.Ekv && ProductOptions.Ocr && ProductOptions.Auftrag && ProductOptions.PrivatRechnung);
            // Even the full version has no multi-mandant support.
            Assert.False(ProductOptions.MultiMandant);

            ProductOptions.ProductType = ProductType.MiniLite;
            Assert.True(ProductOptions.KundenStamm && ProductOptions.ArtikelStamm);
            // MiniLite has the article and customer master data but neither Dakota nor Auftrag.
            Assert.False(ProductOptions.Dakota || ProductOptions.Auftrag);
        }
    }
}
