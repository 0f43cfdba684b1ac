/*
 * Supplies a fixed list of billing codes, as key and label pairs, to the shared key drop-down base
 * class. The base class fills and formats the drop-down from this list.
 */
using System.Collections.Generic;

namespace Pin.Mini302.UI_SelectFields
{
    public class AbrechnungsCodeDropDown : BaseSchluesselDropDown
    {
        protected override void FillKeyValueList()
        {
            // The largest key is 19, so keys are padded to two digits and an entry shows as "12 -
            // Augenoptiker". Key 18 is not in the list.
            _itemList.AddRange(new []
                {
                    new KeyValuePair<int, string>(12, "Augenoptiker"),
                    new KeyValuePair<int, string>(13, "Augenarzt"),
                    new KeyValuePair<int, string>(14, "Hörgeräteakustiker"),
                    new KeyValuePair<int, string>(15, "Orthopädiemechaniker/Bandagist/Sanitätshaus"),
                    new KeyValuePair<int, string>(16, "Orthopädieschuhmacher"),
                    new KeyValuePair<int, string>(17, "Orthopäde"),
                    new KeyValuePair<int, string>(19, "sonstiger Hilfsmittellieferant")
                }
            );
        }
    }
}
