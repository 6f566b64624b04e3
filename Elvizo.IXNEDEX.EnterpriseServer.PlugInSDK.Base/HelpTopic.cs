using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// An attribute that specifies the help topic of a plugin class.
	/// </summary>
		[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited=false)]
	public class HelpTopic: System.Attribute, IHelpTopic, IHelpPrefix
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public HelpTopic()
		{
			// Only this constructor sets ContextSensitive to true. The others leave it false.
			contextSensitive=true;
		}

		#region standard constructor
		public HelpTopic(string topic)
		{
			// HasPrefix stays false and HelpPrefix stays empty.
			this.topic = topic;
		}
		#endregion

		#region standard constructor
		public HelpTopic(string topic, bool hasPrefix, string helpPrefix)
		{
			this.topic = topic;
			this.hasPrefix=hasPrefix;
			// A null helpPrefix replaces the empty default.
			this.helpPrefix=helpPrefix;
		}
		#endregion

		#region Name property
		/// <summary>
		/// Get/Set the help topic string name for this plugin.
		/// </summary>
		public string Topic
		{
			get { return topic; }
			set { topic = value; }
		}
		#endregion
		#region HelpPrefix
        /// <summary>
        /// Gets or sets the help prefix.
        /// </summary>
        /// <value>The help prefix.</value>
		public string HelpPrefix
		{
			get { return helpPrefix; }
			set { helpPrefix = value; }
		}
        #endregion
        #region HasPrefix property
        /// <summary>
        /// Gets or sets a value indicating whether this instance has prefix.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has prefix; otherwise, <c>false</c>.
        /// </value>
		public bool HasPrefix
		{
			get { return hasPrefix; }
			set { hasPrefix = value; }
		}
		#endregion
		#region ContextSensitive property
        /// <summary>
        /// Gets or sets a value indicating whether [context sensitive].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [context sensitive]; otherwise, <c>false</c>.
        /// </value>
		public bool ContextSensitive
		{
			get { return contextSensitive; }
			set { contextSensitive = value; }
		}
		#endregion
		#region Private Members
		private string topic;
		private bool contextSensitive = false;
		private string helpPrefix = String.Empty;
		private bool hasPrefix = false;
		#endregion
	}
}
