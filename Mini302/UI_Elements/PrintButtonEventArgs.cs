using System;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Das im Druckmenü gewählte Formular.
	/// </summary>
	public class PrintButtonEventArgs : EventArgs
	{
		/// <summary>
		/// The value is stored unchecked; PrintButton passes only a matched Formular.
		/// </summary>
		public PrintButtonEventArgs(Formular formular)
		{
			Formular = formular;
		}

		public Formular Formular { get; }
	}
}
