/*
 * A Hashtable subclass whose Copy builds a new instance holding the same keys and values, leaving
 * the source table unchanged.
 */
using System.Collections;

namespace Elvizo.IXNEDEX.Controls
{
	public class Appearance : Hashtable
	{
		public Appearance()
		{
		}

		public Appearance Copy()
		{
			Appearance Appearance = new Appearance();
			IDictionaryEnumerator Enumerator = this.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				Appearance.Add(Enumerator.Key,Enumerator.Value);
			}
			return Appearance;
		}
	}
}
