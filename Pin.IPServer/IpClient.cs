namespace Pin.IPServer
{
	using LockServerContracts;
	using LockServerProxies;
	using System;
	using System.ServiceModel;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	///     <c>IPClient</c> class. The IPClient object is created at the startup of 
	///     the application that want to use the <c>IPLock</c> functionality.
	///     The location of this object is normally in the DAL of the business layer.
	/// </summary>
	public class IpClient : IIpClient
	{
		#region Fields

		/// <summary>
		/// Server-assigned id from Connect; every later server call identifies this client by it.
		/// </summary>
		private Guid _myClientId;
		private bool _useServer = true;
		private bool _connected = false;
		private bool _showMessages = true;
		/// <summary>
		/// Serializes the server round trips of Lock, Unlock, HeartBeat, Disconnect and WhoLocked
		/// on this instance.
		/// </summary>
		private object lockObject = new object();

		#endregion Fields

		#region Properties

		/// <summary>
		///     Set or get the <c>UseServer</c> flag
		/// </summary>
		public bool UseServer
		{
			get
			{
				return _useServer;
			}
			set
			{
				_useServer = value;
			}
		}

		/// <summary>
		///     Get the <c>Connected</c> flag
		/// </summary>
		public bool Connected
		{
			get
			{
				return _connected;
			}
		}

		/// <summary>
		///     Returns the Endpoint-Adresse. 
		/// </summary>
		public string ServerAddress
		{
			get
			{
				// The proxy is only built to read its configured address; no call is made.
				LockServerProxy theLockServerProxy = new LockServerProxy();
				return theLockServerProxy.Endpoint.Address.ToString();
			}
		}

		/// <summary>
		///     Set or get the <c>ShowMessages</c> flag
		/// </summary>
		public bool ShowMessages
		{
			get
			{
				return _showMessages;
			}
			set
			{
				_showMessages = value;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		///     The function to connect to the lock server. This function has to be called
		///     at the start of the application. Use this function if you want to connect 
		///     to the lock server when use a database.
		/// </summary>
		/// <returns>
		///     Succeded flag
		/// </returns>
		public bool Connect()
		{
			// An empty database name is sent when the caller gives none.
			return this.Connect(Environment.MachineName, Environment.UserName, "");
		}

		/// <summary>
		///     The function to connect to the lock server. This function has to be called
		///     at the start of the application. Use this function if you want to connect 
		///     to the lock server when use a database.
		/// </summary>
		/// <param name="computer">
		///     Computername
		/// </param>
		/// <param name="user">
		///     Username
		/// </param>
		/// <param name="database">
		///     Databasename
		/// </param>
		/// <returns>
		///     Succeded flag
		/// </returns>
		public bool Connect(string computer, string user, string database)
		{
			// No connection if Client don't want to use to use a locking server
			// Return allways true 
			if (!_useServer || _connected)
			{
				// An existing connection is kept, so repeated calls keep the first client id.
				return true;
			}

			try
			{
				LockServerProxy theLockServerProxy = new LockServerProxy();
				// Only EndpointNotFoundException is handled; any other exception from the proxy
				// reaches the caller.
				_myClientId = theLockServerProxy.Connect(user, computer, database);
				theLockServerProxy.Close();
				// Set only after the server returned an id and the proxy closed.
				_connected = true;
			}
			catch (EndpointNotFoundException ex)
			{
				// This clears _connected, so the method returns false.
				HandleEndpointError(ex);

			}
			return _connected;
		}

		/// <summary>
		///     The function locks the item, if this item is not locked by other clients.
		/// </summary>
		/// <param name="lockItem">
		///     LockItem
		/// </param>
		/// <returns>
		///     Succeded flag
		/// </returns>
		public bool Lock(string lockItem)
		{
			if (!_useServer)
			{
				return true;
			}

			// Without a server id no request is sent, so this reports failure, unlike a disabled
			// server.
			if (!_connected)
			{
				return false;
			}

			bool LockAchieved = false;
			LockServerProxy theLockServerProxy;
			lock (lockObject)
			{
				try
				{
					theLockServerProxy = new LockServerProxy();
					// False both when the server refuses the lock and when the endpoint is not
					// found.
					LockAchieved = theLockServerProxy.LockItem(_myClientId, lockItem);
					theLockServerProxy.Close();
				}
				catch (EndpointNotFoundException ex)
				{
					HandleEndpointError(ex);
				}
			}
			return LockAchieved;
		}


		/// <summary>
		///     The function unlocks the item
		/// </summary>
		/// <param name="lockItem">
		/// LockItem
		/// </param>
		/// <returns>
		/// Succeded flag
		/// </returns>
		public bool Unlock(string lockItem)
		{
			if (!_useServer)
			{
				return true;
			}

			if (!_connected)
			{
				return false;
			}

			LockServerProxy theLockServerProxy;
			lock (lockObject)
			{
				try
				{
					theLockServerProxy = new LockServerProxy();
					theLockServerProxy.UnLockItem(_myClientId, lockItem);
					theLockServerProxy.Close();
				}
				catch (EndpointNotFoundException ex)
				{
					HandleEndpointError(ex);

				}
			}
			// Also true when the endpoint was not found; Connected is false in that case.
			return true;
		}


		/// <summary>
		///     Use this function if you want to refresh your lock on the server if you 
		///     only have long action between.		
		/// </summary>
		/// <returns>
		///     Succeded flag
		/// </returns>
		public bool HeartBeat()
		{
			if (!_useServer)
			{
				return true;
			}

			bool HeartBeatAchieved = false;
			LockServerProxy theLockServerProxy;
			lock (lockObject)
			{
				try
				{
					theLockServerProxy = new LockServerProxy();
					theLockServerProxy.HeartBeat(_myClientId);
					theLockServerProxy.Close();
					// Success only means the call completed without an endpoint error.
					HeartBeatAchieved = true;
				}
				catch (EndpointNotFoundException ex)
				{
					HandleEndpointError(ex);
				}
			}
			return HeartBeatAchieved;
		}


		/// <summary>
		///     The function to disconnect to the lock server. This function has to be 
		///     called before your application is closed.
		/// </summary>
		public void Disconnect()
		{
			if (_useServer && _connected)
			{
				lock (lockObject)
				{
					try
					{
						LockServerProxy theLockServerProxy = new LockServerProxy();
						theLockServerProxy.Disconnect(_myClientId);
						theLockServerProxy.Close();
						// On an endpoint error HandleEndpointError also clears _connected, so the
						// client ends disconnected either way.
						_connected = false;
					}
					catch (EndpointNotFoundException ex)
					{
						HandleEndpointError(ex);
					}
				}
			}
		}


		/// <summary>
		///     The function to find out who has locked the item?
		/// </summary>
		/// <param name="lockItem">
		///     The item 
		/// </param>
		/// <returns>
		///     Username 
		/// </returns>
		public string WhoLocked(string lockItem)
		{
			if (!_useServer || !_connected)
			{
				// The same empty string is returned when the server is disabled, disconnected or
				// unreachable.
				return "";
			}

			string LockedBy = "";
			LockServerProxy theLockServerProxy;
			lock (lockObject)
			{
				try
				{
					theLockServerProxy = new LockServerProxy();
					LockedBy = theLockServerProxy.WhoLocked(_myClientId, lockItem);
					theLockServerProxy.Close();
				}
				catch (EndpointNotFoundException ex)
				{
					HandleEndpointError(ex);
				}
			}
			return LockedBy;
		}

		#endregion Methods

		#region Private Methods
		/// <summary>
		///     To display an error if there is a problem with the wcf endpoint
		/// </summary>
		/// <param name="ex">
		///     The EndpointNotFoundException Object.
		/// </param>
		private void HandleEndpointError(EndpointNotFoundException ex)
		{
			// Cleared first, so later calls fail their _connected check until Connect succeeds
			// again.
			_connected = false;
			if (_showMessages)
			{
				StringBuilder builder = new StringBuilder();
				builder.AppendFormat("Der Lock-Server an Adresse {0} hat nicht geantwortet.\nDetails: {1}", new LockServerProxy().Endpoint.Address, ex.Message);
				// The modal box blocks the calling thread; when called inside lock(lockObject),
				// other server calls on this instance wait until it is closed.
				MessageBox.Show(builder.ToString(), System.AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion Private Methods
	}
}
