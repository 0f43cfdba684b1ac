using System.Linq;

namespace Pin.Mini302.Datenbank.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Entfernt alle Leerzeichen (auch Tabs und Zeilenumbrüche) aus dem Text.
        /// </summary>
        public static string RemoveBlanks(this string text)
        {
            // Null returns an empty string instead of throwing. char.IsWhiteSpace also removes
            // non-breaking spaces.
            return text == null ? string.Empty : new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// Gibt nur die Ziffern des Texts zurück.
        /// </summary>
        public static string GetNumbersOnly(this string text)
        {
            // char.IsDigit also accepts Unicode decimal digits of other scripts, not only 0-9.
            return text == null ? string.Empty : new string(text.Where(char.IsDigit).ToArray());
        }
    }
}
