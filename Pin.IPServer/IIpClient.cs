namespace Pin.IPServer
{
	/// <summary>
	///     <c>IIpClient</c> interface.
	/// </summary>
	public interface IIpClient
	{
		/// <summary>
		///     Property to set or get the flag to determine
		///     if the lock server will be used.
		/// </summary>
		bool UseServer
		{
			// In IpClient, turning this off makes Connect, Lock, Unlock and HeartBeat report
			// success without contacting the server, and makes WhoLocked return an empty string.
			set;
			get;
		}

		/// <summary>
		///     Property to determine if the client is connected to the
		///     server.
		/// </summary>
		bool Connected
		{
			// In IpClient this turns false whenever a call cannot find the endpoint, so it can
			// change without Disconnect being called.
			get;
		}


		/// <summary>
		///     Property to return the actual endpoint address.
		/// </summary>
		string ServerAddress
		{
			// Read from the configured endpoint of a new proxy, so it is available before Connect.
			get;
		}


		/// <summary>
		///     Property to set or get the flag if messages are shown.
		/// </summary>
		bool ShowMessages
		{
			// Only controls the error dialog; a failed endpoint clears the connection either way.
			set;
			get;
		}

		/// <summary>
		///		The function to connect the client to the server.
		/// </summary>
		/// <returns>
		///     Marker if the function was sucessfull.
		/// </returns>
		bool Connect();

		/// <summary>
		///     The function to connect the client to the server.
		/// </summary>
		/// <param name="computer">
		///     The computername of the client.
		/// </param>
		/// <param name="user">
		///     The username of the client.
		/// </param>
		/// <param name="database">
		///     The database instance of the client.
		/// </param>
		/// <returns>
		///     Marker if the function was sucessfull.
		/// </returns>
		bool Connect(string computer, string user, string database);

		/// <summary>
		///     The function to disconnect the client to the server.
		/// </summary>
		void Disconnect();

		/// <summary>
		///     The function to tell the server that the client is still alive.
		/// </summary>
		/// <returns>
		///     Marker if the function was sucessfull.
		/// </returns>
		bool HeartBeat();

		/// <summary>
		///     The function to lock an item for this client.
		/// </summary>
		/// <param name="lockItem">
		///     The name of the item to lock.
		/// </param>
		/// <returns>
		///     Marker if the function was sucessfull.
		/// </returns>
		bool Lock(string lockItem);

		/// <summary>
		///     The function to unlock an item.
		/// </summary>
		/// <param name="lockItem">
		///     The name of the item to unlock.
		/// </param>
		/// <returns>
		///     Marker if the function was sucessfull.
		/// </returns>
		bool Unlock(string lockItem);

		/// <summary>
		///     The function to return the name of the client with the
		///     given lock.
		/// </summary>
		/// <param name="lockItem">
		///     The name of the item.
		/// </param>
		/// <returns>
		///     The username.
		/// </returns>
		string WhoLocked(string lockItem);
	}
}
