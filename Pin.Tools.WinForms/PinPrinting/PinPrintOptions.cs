/*
 * Print output modes; PrintToPrinter is an alias with PrintDirect's value.
 */
namespace Pin.Tools.PinPrinting
{
    public enum PinPrintOptions
    {
        PrintDirect,
        Preview,
        ChoosePrinter,
        PrintPdf,
        PrintToPrinter = PrintDirect
    }
}
