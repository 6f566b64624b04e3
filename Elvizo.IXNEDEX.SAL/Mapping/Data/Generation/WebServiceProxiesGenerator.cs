using System;
using System.Collections;
using System.Reflection;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data.Generation
{
	/// <summary>
	/// The default data generator for the web service this object will perform field based extraction.
	/// 
	/// This class will work best when working with generated web service code - it has no metadata and therefore is
	/// not appropriate for working with our rich object model.
	/// </summary>
	public class WebServiceProxiesGenerator : IDataGenerator
	{
		/// <summary>
		/// Always returns false so that this is not selected by default - we want other generators to be tested first.
		/// </summary>
		/// <param name="o">The object to test.</param>
		/// <returns>False, these classes are for special cases.</returns>
		public bool CanGenerate(Object o)
		{
			// Because this returns false, GenerateHashedData never uses this generator; it can
			// only be called directly.
			return false;
		}

		/// <summary>
		/// Returns a hashtable of IDataField objects, that have been extracted from the given object - uses field since this
		/// is best for web service proxies.
		/// </summary>
		/// <param name="o">The object to generate data fields for.</param>
		/// <returns>A hashtable to the data fields, keyed by name.</returns>
		public Hashtable GenerateDataFields(Object o)
		{
			// Our return value...
			Hashtable ret = new Hashtable();
			
			// Get our list of fields for this object...
			FieldInfo[] infos = o.GetType().GetFields();

			if(infos != null)
			{
				for(int i = 0 ; i < infos.Length ; i++)
				{
					FieldData data = new FieldData(infos[i]);

					ret[data.Name] = data;
				}
			}

			return ret;
		}
	}
}
