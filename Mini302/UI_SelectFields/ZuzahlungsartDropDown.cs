/*
 * Supplies five co-payment type pairs to a BaseSchluesselDropDown. The keys run 0 to 4 without
 * gaps, so each key equals its position in _itemList.
 */
using System.Collections.Generic;

namespace Pin.Mini302.UI_SelectFields
{
    public class ZuzahlungsartDropDown : BaseSchluesselDropDown
    {
        protected override void FillKeyValueList()
        {
            _itemList.AddRange(new[]
                {
                    new KeyValuePair<int, string>(0, "keine Zuzahlung"),
                    new KeyValuePair<int, string>(1, "prozentual mit Obergrenze"),
                    new KeyValuePair<int, string>(2, "bis zum Grenzbetrag"),
                    new KeyValuePair<int, string>(3, "prozentual im Verbrauchszeitraum"),
                    new KeyValuePair<int, string>(4, "Grenzbetrag im Verbrauchszeitraum")
                }
            );
        }
    }
}
