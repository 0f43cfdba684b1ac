using System;
using System.Linq;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Diese Klasse bietet Hilfsmethoden für die Arbeit mit den Kommandozeilenparametern
    /// </summary>
    public class CommandLineWorker
    {
        /// <summary>
        /// Liest den Wert eines in der Kommandozeile übergebenen, optionalen Parameters ein.
        /// Die Parameter sind freiwillig und unabhängig von der Reihenfolge.
        /// Name und Wert werden mit einem Doppelpunkt getrennt (Name:Wert), die Groß-/Kleinschreibung des Namens wird ignoriert.
        /// </summary>
        /// <param name="parameterName">Der Parametername</param>
        /// <returns>Der Wert des Parameters oder ein leerer String</returns>
        public string GetValueFromParameter(string parameterName)
        {
            // Element 0 is the program path. It is checked like every other argument.
            string[] args = Environment.GetCommandLineArgs();
            parameterName += ":";

            foreach (string actArgument in args)
            {
                // A name given with a colon but no value is skipped and the search goes on. If the
                // parameter appears more than once, the first argument with a value wins. If none
                // has a value, the result is the empty string.
                if (actArgument.StartsWith(parameterName, StringComparison.InvariantCultureIgnoreCase) &&
                    actArgument.Length > parameterName.Length)
                {
                    return actArgument.Substring(parameterName.Length, actArgument.Length - parameterName.Length);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüft, ob ein bestimmter Parameter gesetzt wurde
        /// </summary>
        /// <param name="parameterName">Der Parametername</param>
        /// <returns>true für gesetzt, sonst false</returns>
        public bool IsParameterSet(string parameterName)
        {
            string[] args = Environment.GetCommandLineArgs();

            // This only matches the bare name, ignoring case. "Name:Wert" does not count as set
            // here.
            return args.Contains(parameterName, StringComparer.InvariantCultureIgnoreCase);
        }
    }
}
