using System.Resources;
using System.Reflection;
using System.Windows;

// Allgemeine Informationen über eine Assembly werden über die folgenden
// Attribute gesteuert. Ändern Sie diese Attributwerte, um die Informationen zu ändern,
// die einer Assembly zugeordnet sind.
[assembly: AssemblyTitle("RezeptOcrWPFNet")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software")]
[assembly: AssemblyProduct("RezeptOcrWPFNet")]
[assembly: AssemblyCopyright("Copyright ©  2022")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Wenn der Wert FALSE lautet, ist die Formatvorlage nicht auf dieser Seite anwendbar.
// Die Formatvorlage melden (Formatvorlage für generische UI, allgemeine Ressourcenwörterbücher).
[assembly: ThemeInfo(
    ResourceDictionaryLocation.None, //Speicherort der designspezifischen Ressourcenwörterbücher
                                     //(Wird für nicht gefundene Ressourcen verwendet)
    ResourceDictionaryLocation.SourceAssembly //Speicherort des generischen Ressourcenwörterbuchs
                                              //(Wird für nicht gefundene Ressourcen verwendet)
)]
