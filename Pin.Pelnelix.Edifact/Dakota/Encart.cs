/*
 * Selects the certificate format; ExtendAnnamestIni reads the Pkcs receiving offices.
 */
namespace Pin.Pelnelix.Edifact.Dakota
{
    public enum Encart
    {
        Pkcs,
        Pem
    }
}
