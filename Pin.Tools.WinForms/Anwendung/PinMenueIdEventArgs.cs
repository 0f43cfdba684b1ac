/*
 * Carries the selected PinAnwendung to MenueIdSelected handlers of the menu strip and tree.
 */
using System;

namespace Pin.Tools.Anwendung
{
	/// <summary>
	/// Übergabeargument eines Menü-Ereignisses.
	/// </summary>
	public class PinMenueIdEventArgs : EventArgs
	{
		private PinAnwendung anw;
		public PinAnwendung Anwendung
		{
			// Read-only, set once by the constructor.
			get { return anw; }
		}

		public PinMenueIdEventArgs(PinAnwendung anw)
		{
            this.anw = anw;
		}
	}
}
