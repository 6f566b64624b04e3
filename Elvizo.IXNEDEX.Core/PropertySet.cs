/*
 * A Hashtable subclass used as a named property collection.
 */
using System.Collections;


namespace Elvizo.IXNEDEX.Core
{
	public class PropertySet : Hashtable
	{
		public PropertySet() : base()
		{
		}

		public PropertySet( IDictionary values ) : base( values )
		{
		}

		/// <summary>
		/// Shallow copy: entries are re-added to a new set, and keys and values are shared with
		/// this one.
		/// </summary>
		public PropertySet Copy()
		{
			PropertySet properties = new PropertySet();

			foreach (  DictionaryEntry entry in this )
			{
				properties.Add( entry.Key , entry.Value );
			}

			return properties;
		}
	}
}
