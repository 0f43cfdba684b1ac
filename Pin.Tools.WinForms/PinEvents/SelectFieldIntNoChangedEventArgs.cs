/*
 * Event data that carries a changed integer value under the fixed property name "IntNo".
 */
using System;

namespace Pin.Tools.PinEvents
{
    public class SelectFieldIntNoChangedEventArgs : EventArgs
    {
        public SelectFieldIntNoChangedEventArgs(int Value)
        {
            IntNo = Value;
        }

        public int IntNo { get; set; }
        public string PropertyName { get { return "IntNo"; } }
    }
}
