namespace Pin.IPServer
{
	using System;

	/// <summary>
	///     Exception, if the client could not connect to the lock server.
	/// </summary>
	public class PinIpServerNoConnectionException : Exception
	{
		/// <summary>
		/// Only a message constructor exists, so no inner exception is kept.
		/// </summary>
		public PinIpServerNoConnectionException(string message) : base(message)
		{
		}
	}
}
