/*
 * A full-width flat button whose text colour and weight reflect Severity. Clicks on the inner
 * button are raised again as InfoClicked, with this control as sender. The width is copied from
 * the parent's client width whenever a parent is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Eine Zeile im Info-Bereich des Hauptfensters: eine flache Schaltfläche mit Text, deren Farbe die Dringlichkeit zeigt
	/// (Severity 0 = Information, 1 = dringend, 2 = Hinweis). Ein Klick meldet InfoClicked.
	/// </summary>
	public class MainInfoElement : XtraUserControl
	{
		private readonly SimpleButton _button = new SimpleButton();
		private int _severity;

		public event EventHandler InfoClicked;

		public MainInfoElement(string buttonText, int severity, string buttonTooltip)
		{
			Height = 24;
			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_button.Dock = DockStyle.Fill;
			_button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			_button.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// The button never takes keyboard focus, so clicking it leaves focus where it was.
			_button.AllowFocus = false;
			// Sends this element rather than the inner button, so handlers can tell which info row
			// was clicked.
			_button.Click += (s, e) => InfoClicked?.Invoke(this, EventArgs.Empty);
			_button.Parent = this;
			ButtonText = buttonText;
			ButtonTooltip = buttonTooltip;
			Severity = severity;
		}

		public string ButtonText
		{
			get { return _button.Text; }
			set { _button.Text = value; }
		}

		public string ButtonTooltip
		{
			get { return _button.ToolTip; }
			set { _button.ToolTip = value; }
		}

		public int Severity
		{
			get { return _severity; }
			set
			{
				_severity = value;
				// 1 gives dark red and 2 dark orange. Any other value, 0 or negative included,
				// keeps the normal text colour.
				_button.ForeColor = value == 1 ? Color.DarkRed : value == 2 ? Color.DarkOrange : SystemColors.ControlText;
				// Derived each time from the control's own Font, so going from 2 back to 0
				// restores the regular style.
				_button.Font = new Font(Font, value > 0 ? FontStyle.Bold : FontStyle.Regular);
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
			{
				// Set once on attach; the Left|Right anchor then makes the width follow later
				// resizes of the parent.
				Width = Parent.ClientSize.Width;
			}
		}
	}
}
