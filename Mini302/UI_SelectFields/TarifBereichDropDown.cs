/*
 * Supplies the fixed key/text pairs of tariff regions to a BaseSchluesselDropDown.
 */
using System.Collections.Generic;

namespace Pin.Mini302.UI_SelectFields
{
    public class TarifBereichDropDown : BaseSchluesselDropDown
    {
        /// <summary>
        /// Appends 29 pairs to _itemList: keys 0 to 25, then 90, 98 and 99. Because the keys are
        /// not contiguous, key and position in _itemList differ from key 90 onward. Key 90 sits at
        /// position 26, and key 99 at position 28. Keys 98 and 99 carry the same text, so in the
        /// list they are told apart only by key. Code that stores or compares these entries must
        /// use the key, not the position or the text.
        /// </summary>
        protected override void FillKeyValueList()
        {
            _itemList.AddRange(new[]
                {
                    new KeyValuePair<int, string>(0, "Bundeseinheitlicher Tarif"),
                    new KeyValuePair<int, string>(1, "Schleswig-Holstein"),
                    new KeyValuePair<int, string>(2, "Hamburg"),
                    new KeyValuePair<int, string>(3, "Niedersachsen"),
                    new KeyValuePair<int, string>(4, "Bremen"),
                    new KeyValuePair<int, string>(5, "Nordrhein-Westfalen"),
                    new KeyValuePair<int, string>(6, "Hessen"),
                    new KeyValuePair<int, string>(7, "Rheinland-Pfalz"),
                    new KeyValuePair<int, string>(8, "Baden-Württemberg"),
                    new KeyValuePair<int, string>(9, "Bayern"),
                    new KeyValuePair<int, string>(10, "Saarland"),
                    new KeyValuePair<int, string>(11, "Berlin"),
                    new KeyValuePair<int, string>(12, "Brandenburg"),
                    new KeyValuePair<int, string>(13, "Mecklenburg-Vorpommern"),
                    new KeyValuePair<int, string>(14, "Sachsen"),
                    new KeyValuePair<int, string>(15, "Sachsen-Anhalt"),
                    new KeyValuePair<int, string>(16, "Thüringen"),
                    new KeyValuePair<int, string>(17, "Stuttgart und Karlsruhe"),
                    new KeyValuePair<int, string>(18, "Freiburg und Tübingen"),
                    new KeyValuePair<int, string>(19, "Berlin West"),
                    new KeyValuePair<int, string>(20, "Nordrhein"),
                    new KeyValuePair<int, string>(21, "Westfalen-Lippe"),
                    new KeyValuePair<int, string>(22, "Lippe"),
                    new KeyValuePair<int, string>(23, "Berlin (gesamt)"),
                    new KeyValuePair<int, string>(24, "Bundeseinheitlicher Tarif (West)"),
                    new KeyValuePair<int, string>(25, "Bundeseinheitlicher Tarif (Ost)"),
                    new KeyValuePair<int, string>(90, "sonstiger länderübergreifender Tarif"),
                    new KeyValuePair<int, string>(98, "Vertrag auf Kassenebene"),
                    new KeyValuePair<int, string>(99, "Vertrag auf Kassenebene")
                }
            );
        }
    }
}
