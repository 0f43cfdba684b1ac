/*
 * Drop-down base class that shows integer keys with their labels and maps the selection back to a
 * key. When the control handle is created, a subclass fills _itemList and PopList turns it into
 * combo items, so list position and combo index match. The key properties read and write the
 * selection through that shared index.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Pin.Mini302.UI_SelectFields
{
    public class BaseSchluesselDropDown : ComboBoxEdit
    {
        private bool _showNoKeys;

        /// <summary>
        /// Setting the flag rebuilds the items at once, so it can be switched at runtime.
        /// </summary>
        public bool ShowNoKeys
        {
            get { return _showNoKeys; }
            set {
                _showNoKeys = value;
                PopList();
            }
        }

        /// <summary>
        /// Position in this list is the combo index, so subclasses must add entries in display
        /// order.
        /// </summary>
        protected List<KeyValuePair<int,string>> _itemList = new List<KeyValuePair<int,string>>();
        /// <summary>
        /// Zero-pad format pattern built from the digit count of the largest key. The key getter
        /// reuses it.
        /// </summary>
        private string _pic = "";

        public BaseSchluesselDropDown()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            HandleCreated += BaseSchluesselDropDown_HandleCreated;
        }

        private void BaseSchluesselDropDown_HandleCreated(object sender, EventArgs e)
        {
            FillKeyValueList();
            PopList();
        }

        /// <summary>
        /// Returns without change while the list is empty, which also leaves _pic unchanged.
        /// </summary>
        private void PopList()
        {
            if (_itemList.Count == 0) return;
            int _max = _itemList.Max(i => i.Key);
            // With a largest key of 99 the pattern is "00", so key 1 is shown as "01 -
            // Schleswig-Holstein".
            _pic = new string('0', _max.ToString().Length);
            // Clearing first keeps a rebuild after a ShowNoKeys change from adding the items
            // twice.
            Properties.Items.Clear();
            foreach (var item in _itemList)
            {                
                if(_showNoKeys) Properties.Items.Add(item.Value);
                else Properties.Items.Add(string.Format("{0:" + _pic + "} - {1}", item.Key, item.Value));
            }
        }

        protected virtual void FillKeyValueList()
        {
        }

        /// <summary>
        /// Getter returns the selected key padded with _pic, for example "07". Setter selects by
        /// key and ignores text that is not a number.
        /// </summary>
        public string KennzeichenKuerzelString
        {
            get
            {
                if (IsLoading) return string.Empty;
                if (SelectedIndex >= 0)
                    return string.Format("{0:" + _pic + "}", _itemList[SelectedIndex].Key);
                return string.Empty;
            }
            set
            {
                int _id = 0;
                if (int.TryParse(value, out _id))
                {
                    // FindIndex gives -1 for an unknown key, which leaves no entry selected.
                    SelectedIndex = _itemList.FindIndex(i => i.Key == _id);
                }
            }
        }


        public int KennzeichenKuerzelInt
        {
            get
            {
                if (IsLoading) return 0;
                if (SelectedIndex >= 0)
                    return _itemList[SelectedIndex].Key;
                return 0;
            }
            set
            {
                // Zero and negative values leave the selection unchanged. A positive key that is
                // not in the list selects the first entry.
                if (value > 0)
                {
                    if (_itemList.Any(i => i.Key == value))
                        SelectedIndex = _itemList.IndexOf(_itemList.Single(i => i.Key == value));
                    else
                        SelectedIndex = 0;
                }
            }
        }
    }
}
