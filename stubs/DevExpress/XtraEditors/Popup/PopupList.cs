// Helper of the DevExpress stand-in (DevExpress WinForms is not available here): the drop-down list of the combo and lookup editors
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    // Drop-down list of the combo and lookup editors: a list of texts, with a search box where asked
    internal class PopupList : ToolStripDropDown
    {
        private readonly ListBox list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None };
        private readonly TextBox search = new TextBox { Dock = DockStyle.Top };
        private readonly List<KeyValuePair<string, object>> items;
        private readonly Action<object> selected;
        private TextEdit owner;

        public PopupList(IEnumerable<KeyValuePair<string, object>> items, bool withSearch, int width, Action<object> selected)
        {
            this.items = items.ToList();
            this.selected = selected;
            var panel = new Panel { Size = new Size(Math.Max(width, 120), Math.Min(300, 20 + 16 * Math.Max(1, this.items.Count) + (withSearch ? 22 : 0))) };
            list.Dock = DockStyle.Fill;
            panel.Controls.Add(list);
            if (withSearch)
            {
                panel.Controls.Add(search);
                search.TextChanged += (s, e) => Fill(search.Text);
                search.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Choose(); else if (e.KeyCode == Keys.Down && list.Items.Count > 0) list.Focus(); };
            }
            list.Click += (s, e) => Choose();
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Choose(); };
            Fill("");
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(panel) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = panel.Size });
        }

        // Shown entries: those whose text holds every word of the search text
        private void Fill(string filter)
        {
            var words = filter.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var i in items.Where(i => words.All(w => i.Key.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0)))
                list.Items.Add(new Entry(i));
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            list.EndUpdate();
        }

        private void Choose()
        {
            if (!(list.SelectedItem is Entry e)) return;
            ProcessDialogKey(Keys.Escape);   // closes as Escape does: after Close() Mono still sends the keys to the list
            owner.Focus();   // the keys typed next go to the editor, as in DevExpress
            selected(e.Item.Value);
        }

        // Opens under its editor at the editor's value, as DevExpress does
        public void ShowBelow(TextEdit owner)
        {
            this.owner = owner;
            var aktuell = list.Items.Cast<Entry>().ToList().FindIndex(e => owner.EditValue != null && ListSourceReader.SameValue(e.Item.Value, owner.EditValue));
            if (aktuell >= 0) list.SelectedIndex = aktuell;
            Show(owner, new Point(0, owner.Height));
            if (search.Parent != null) search.Focus(); else list.Focus();
        }

        private class Entry
        {
            public Entry(KeyValuePair<string, object> item) { Item = item; }
            public KeyValuePair<string, object> Item { get; }
            public override string ToString() => Item.Key;
        }
    }
}
