/*
 * Borderless splash form, centred on screen and hidden from the taskbar, that lists startup
 * progress as text lines in a label filling the form. BeginMessage and SingleMessage add a new
 * line and AppendMessage extends the last one. After each call Anzeigen trims the list to the
 * newest lines and rebuilds the label text from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pin.Tools
{
    /// <summary>
    /// Startfenster, das den Fortschritt beim Start der Anwendung zeilenweise anzeigt.
    /// </summary>
    public class TordaLiaProgressWindow : Form
    {
        /// <summary>
        /// At most this many lines are kept; Anzeigen drops older lines from the front of _zeilen.
        /// </summary>
        private const int maxZeilen = 12;
        private readonly List<string> _zeilen = new List<string>();
        private readonly Label _lbMeldungen = new Label();

        public TordaLiaProgressWindow(Image backGroundPicture)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.SteelBlue;
            // The form takes the picture's size, so the stretched background is drawn at its own
            // size; without a picture the form is 480 by 300.
            Size = backGroundPicture != null ? backGroundPicture.Size : new Size(480, 300);
            BackgroundImage = backGroundPicture;
            BackgroundImageLayout = ImageLayout.Stretch;

            _lbMeldungen.Dock = DockStyle.Fill;
            _lbMeldungen.BackColor = Color.Transparent;
            _lbMeldungen.Padding = new Padding(10);
            // Text is aligned to the bottom edge, so the newest line appears at the bottom of the
            // form.
            _lbMeldungen.TextAlign = ContentAlignment.BottomLeft;
            _lbMeldungen.Font = new Font(FontFamily.GenericSansSerif, 9F);
            Controls.Add(_lbMeldungen);
        }

        public Color TextColor
        {
            get { return _lbMeldungen.ForeColor; }
            set { _lbMeldungen.ForeColor = value; }
        }

        /// <summary>
        /// Beginnt eine neue Zeile, an die mit AppendMessage angehängt wird.
        /// </summary>
        public void BeginMessage(string msg)
        {
            _zeilen.Add(msg);
            Anzeigen();
        }

        /// <summary>
        /// Hängt den Text an die aktuelle Zeile an.
        /// </summary>
        public void AppendMessage(string msg)
        {
            // If AppendMessage comes before any BeginMessage, an empty line is started so there is
            // always a last line to append to.
            if (_zeilen.Count == 0)
            {
                _zeilen.Add("");
            }
            _zeilen[_zeilen.Count - 1] += msg;
            Anzeigen();
        }

        /// <summary>
        /// Zeigt eine abgeschlossene Zeile an.
        /// </summary>
        public void SingleMessage(string msg)
        {
            BeginMessage(msg);
        }

        private void Anzeigen()
        {
            if (_zeilen.Count > maxZeilen)
            {
                // With 13 lines, RemoveRange(0, 1) drops the single oldest line and keeps 12.
                _zeilen.RemoveRange(0, _zeilen.Count - maxZeilen);
            }
            _lbMeldungen.Text = string.Join(Environment.NewLine, _zeilen);
            // Update repaints the label at once instead of waiting for the message loop to handle
            // the invalidation; this is skipped while the form is hidden.
            if (Visible)
            {
                _lbMeldungen.Update();
            }
        }
    }
}
