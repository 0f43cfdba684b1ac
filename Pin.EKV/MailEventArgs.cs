using System;

namespace Pin.EKV
{
    /// <summary>
    /// Fortschritt beim Abholen der Mails aus dem eKV-Postfach
    /// </summary>
    public class MailEventArgs : EventArgs
    {
        /// <summary>
        /// laufende Nummer der gerade abgeholten Mail
        /// </summary>
        public int ReceiveNo { get; }
        /// <summary>
        /// Anzahl der abzuholenden Mails
        /// </summary>
        public int Count { get; }

        /// <summary>
        /// Both values are stored as given. There is no check that receiveNo lies within count.
        /// </summary>
        public MailEventArgs(int receiveNo, int count)
        {
            ReceiveNo = receiveNo;
            Count = count;
        }
    }
}
