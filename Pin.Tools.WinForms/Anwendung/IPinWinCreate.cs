namespace Pin.Tools.Anwendung
{
	/// <summary>
	/// Behandelt die Auswahl eines Menüeintrags.
	/// </summary>
	public delegate void MenueIdSelectHandler(object sender, PinMenueIdEventArgs e);

	/// <summary>
	/// Steuerelement, das eine Anwendungsauswahl meldet.
	/// </summary>
	public interface IPinWinCreate
	{
		/// <summary>
		/// Raised by PinAnwendungsTree only for entries that have MaskeErzeugen set.
		/// </summary>
		event MenueIdSelectHandler MenueIdSelected;
	}
}
