/*
 * Stores one message's sender, receiver, send time, an Egeko number and type, a key, a title and a
 * body text. These are plain properties with no behavior. Every string starts empty and SentAt
 * starts at DateTime.MinValue.
 */
using System;

namespace Pin.EKV
{
    // ..........................................................
    public class Mail
    {
        private string _sender = "";
        private string _receiver = "";
        /// <summary>
        /// DateTime.MinValue until set. The value is stored as given, with its Kind unchanged, so
        /// local versus UTC is left to whoever assigns it.
        /// </summary>
        private DateTime _sentAt;
        /// <summary>
        /// Holds text like KvAntrag.EgekoNo, but this one starts empty while that one starts null.
        /// Comparisons between the two must allow for both.
        /// </summary>
        private string _egekoNo = "";
        private string _egekoType = "";
        /// <summary>
        /// Free text with no uniqueness or format check, so two Mail objects may share a Key.
        /// </summary>
        private string _key = "";
        private string _title = "";
        private string _text = "";


        // ...................................
        public DateTime SentAt
        {
            get { return _sentAt; }
            set { _sentAt = value; }
        }

        // ...................................
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        // ...................................
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }

        // ...................................
        public string EgekoNo
        {
            get { return _egekoNo; }
            set { _egekoNo = value; }
        }

        // ...................................
        public string EgekoType
        {
            get { return _egekoType; }
            set { _egekoType = value; }
        }

        // ...................................
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        // ...................................
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        // ...................................
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
