/*
 * A string-keyed property bag over a Hashtable with a read-only flag that every mutation checks
 * first. Assigning null deletes a key, so stored values are never null. Clone and Copy give
 * shallow copies that differ only in whether the flag carries over. ContextKeys holds the key
 * names.
 */
using System;
using System.Collections;

using Elvizo.IXNEDEX.Core.Properties;


namespace Elvizo.IXNEDEX.Core
{
	public sealed class Context : ICloneable
	{
		private Hashtable properties = new Hashtable();
		private bool readOnly;
		
		
		public Context()
		{
		}
		

		public void Clear()
		{
			CheckChangable();
			properties.Clear();
		}
		
		
		/// <summary>
		/// Because null is never stored, a missing key is the only case that yields defaultValue.
		/// </summary>
		public object GetValue( string key, object defaultValue )
		{
			object value = properties[ key ];
			return value != null ? value : defaultValue;
		}
		

		private void CheckChangable()
		{
			if ( readOnly )
			{
				throw new NotSupportedException( Resources.NoSupportedException );
			}
		}

		public object this[ string key ]
		{
			get
			{
				return properties[ key ];
			}
			set
			{
				CheckChangable();
				
				// Removing instead of storing null keeps the indexer returning null, and GetValue
				// its default, for cleared keys.
				if ( value == null )
				{
					properties.Remove( key );
				}
				else
				{
					properties[ key ] = value;
				}
			}
		}
		
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			// The check runs before the assignment, so once the flag is true it can never be
			// cleared, and setting it to true again also throws.
			set
			{
				CheckChangable();
				readOnly = value;
			}
		}


		#region Methods
		
		/// <summary>
		/// Hashtable.Clone copies the entries but shares the value objects; the properties field is
		/// set directly, past CheckChangable, so this works on a read-only context too.
		/// </summary>
		public object Clone()
		{
			return new Context()
			{
				ReadOnly = readOnly,
				properties = (Hashtable)properties.Clone()
			};
		}
		
		/// <summary>
		/// With ignoreReadOnly true, the copy of a read-only context is writable.
		/// </summary>
		public Context Copy( bool ignoreReadOnly )
		{
			Context context = new Context();
			
			if ( !ignoreReadOnly )
			{
				context.ReadOnly = readOnly;
			}

			context.properties = (Hashtable)properties.Clone();
			
			return context;
		}
		
		#endregion Methods
	}
	
	/// <summary>
	/// The private constructor means these key names are only reached as constants.
	/// </summary>
	public class ContextKeys
	{
		public const string CONNECTION_SERVER = "Connection.Server";
		public const string CONNECTION_PORT = "Connection.Port";
		public const string CONNECTION_USERNAME = "Connection.UserName";
		public const string CONNECTION_PASSWORD = "Connection.Password";
		public const string CONNECTION_COOKIE = "Connection.Cookie";
		public const string CONNECTION_TOKEN = "Connection.Token";
		public const string CONNECTION_SECURE = "Connection.Secure";

		public const string PLUG_IN_ACTIONINFO = "PlugIn.ActionInfo";
		public const string PLUG_IN_INFO = "PlugIn.Info";
		public const string PLUG_IN_CREATE = "PlugIn.Create";

		public const string INTERACTIVE_DRIVER = "InteractiveDriver";

		
		private ContextKeys()
		{
			
		}
	}
}
