/*
 * Derives the validity start and version of a file from fixed positions in its upper-cased file
 * name. Characters 4 and 5 hold either "Q" and a quarter digit or a two-digit month, characters 6
 * and 7 hold the year after 2000, and the last character holds the version.
 * PelnelixKostentraegerLeser compares these values to choose the newest file for each Kassenart.
 */
using System;
using System.IO;

namespace Pin.Pelnelix.Edifact.Kostentraeger
{
    public class PelnelixKostentraegerDateiInfo
    {
        public DateTime GueltigAb { get; private set; }
        public int Version { get; private set; }
        public string DateiName { get; private set; }
        public string DateiNameMitPfad { get; private set; }
        public string KassenVerband { get; private set; }

        public PelnelixKostentraegerDateiInfo(string dateiPfad)
        {
            DateiName = Path.GetFileName(dateiPfad).ToUpper();
            GueltigAb = DateTime.MinValue;
            DateiNameMitPfad = dateiPfad;
            // Everything from index 2 on, including the extension, is stored here.
            KassenVerband = DateiName.Substring(2);

            var jahr = 0;

            try
            {
                // A year that cannot be parsed leaves jahr at 0.
                jahr = 2000 + Convert.ToInt32(DateiName.Substring(6, 2));
            }
            catch { }

            if (DateiName.Substring(4, 1) == "Q")
            {
                var quartal = 1;
                try
                {
                    quartal = Convert.ToInt32(DateiName.Substring(5, 1));
                }
                catch { }

                // A quarter becomes its first month: Q3 gives (3 - 1) * 3 + 1 = 7, and Q1 gives 1.
                GueltigAb = new DateTime(jahr, (quartal - 1) * 3 + 1, 1);
            }
            else
            {
                var monat = 1;
                try
                {
                    monat = Convert.ToInt32(DateiName.Substring(4, 2));
                }
                catch { }
                GueltigAb = new DateTime(jahr, monat, 1);
            }

            Version = 0;
            try
            {
                // For a name like "AO05Q324.KE1" the last character "1" gives version 1. A
                // non-digit leaves the version at 0.
                Version = Convert.ToInt32(DateiName.Substring(DateiName.Length - 1));
            }
            catch { }


        }

    }
}
