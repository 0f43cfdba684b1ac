/*
 * Holds one application-wide status text and notifies subscribers when it changes. SetStatusText
 * stores the text, raises StatusChanged with a null sender, and then pumps pending window messages
 * with Application.DoEvents, so handlers that repaint can show the new text during long-running
 * work on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace Pin.Tools
{
    public static class PinStatus
    {
        private static string text;

        public static string Text
        {
            get { return PinStatus.text; }
        }

        private static EventHandler statusChangedHandler;

        public static event EventHandler StatusChanged
        {
            add { PinStatus.statusChangedHandler += value; }
            remove { PinStatus.statusChangedHandler -= value; }
        }

        public static void SetStatusText(string cText)
        {
            text = cText;
            if (statusChangedHandler != null)
                statusChangedHandler(null, new EventArgs());
            Application.DoEvents();
        }
    }
}
