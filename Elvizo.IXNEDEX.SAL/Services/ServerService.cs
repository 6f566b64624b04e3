using System;
using System.Collections.Generic;

using log4net;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for ServerService.
	/// </summary>
	public class ServerService : IServerService
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ServerService));
		private ServerManager serverManager;

		public ServerService()
		{
			this.serverManager = new ServerManager();
		}

		public string GetServerVersion()
		{
			try
			{
				log.Debug("Getting Server Version.");
				return this.serverManager.getServerVersion();
			}
			catch(Exception e)
			{
				throw new ServerServiceException(e);
			}
		}

        public string GetServerDisplayVersion()
        {
            try
            {
                log.Debug("Getting Server Display Version.");
                return this.serverManager.GetServerDisplayVersion(); 
            }
            catch (Exception e)
            {
                throw new ServerServiceException(e);
            }
        }

		/// <summary>
		/// Tests the connection to a remote server by looking up its version (which is not cached).
		/// </summary>
		/// <param name="name">The name of the remote server.</param>
		/// <exception cref="ServerServiceException">If there is an error establishing the connection.</exception>
		public void testRemoteServerByName(string name)
		{
			try
			{
				log.DebugFormat("Testing {0} remote server.", name);
				this.serverManager.testRemoteServerByName(name);
			}
			catch(Exception e)
			{
				// Only the message is kept; the inner exception and its stack trace are dropped.
				throw new ServerServiceException(e.Message);
			}
		}

		public List<RemoteServerDescriptor> listRemoteServerDescriptors()
		{
			try
			{
				return serverManager.listRemoteServerDescriptors();
			}
			catch(Exception e)
			{
				// Only the message is kept, so the original exception type is lost to callers.
				throw new ServerServiceException(e.Message);
			}			
		}
	}

	/// <summary>
	/// Generic type of Exception for the ServerService.
	/// </summary>
	[Serializable]
	public class ServerServiceException : ApplicationException
	{
		public ServerServiceException()
		{}

		public ServerServiceException(string message) : base(message)
		{}

		public ServerServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}

		public ServerServiceException(Exception e) : base(e.Message, e)
		{}
	}
}
