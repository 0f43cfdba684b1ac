/*
 * Marks a segment property with where its value sits in a segment (1-based element and
 * sub-element) and how it is limited, formatted and defaulted, while Wert carries the value during
 * writing.
 */
using System;

namespace Pin.Pelnelix.Edifact
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PelnelixElementAttribute : System.Attribute
    {
        public int Position { get; set; }
        public int SubPosition { get; set; }
        public bool KannFeld { get; set; }
        public int MaxLaenge { get; set; }
        public string FormatString { get; set; }
        public string DefaultString { get; set; }
        public object Wert { get; set; }
    }
}
