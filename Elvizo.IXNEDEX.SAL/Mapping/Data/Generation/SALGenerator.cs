using System;
using System.Reflection;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data.Generation
{
	/// <summary>
	/// The default data generator in the SAL - this generator will work off of the properties of a class.
	/// 
	/// This is the generator that will now be the de-facto standard for all objects used in the SAL...this is because
	/// nearly all objects that will hit this MappingToolkit are SAL TypesObject's.
	/// </summary>
	public class SALGenerator : IDataGenerator
	{
		/// <summary>
		/// The SALGenerator returns true because we desire that it be the default - we will check property information
		/// objects for metadata.  If the subclass does not have metadata, it will still work.
		/// </summary>
		/// <param name="o">The object to generate data fields for.</param>
		/// <returns>True hard-coded indicates to ObjectMapper that this should be the default.</returns>
		public bool CanGenerate(Object o)
		{
			// Always true, so in GenerateHashedData it takes part for every object, and any
			// generator listed after it overrides its result.
			return true;
		}

		/// <summary>
		/// Returns the list of objects by reflection.
		/// </summary>
		/// <param name="o">The object to generate fields for.</param>
		/// <returns>A Hashtable of IDataFields with the data name for the lookup...</returns>
		public Hashtable GenerateDataFields(Object o)
		{
			// Our return value...
			Hashtable ret = new Hashtable();
			
			// Get our list of properties for this object...
			PropertyInfo[] propInfos = o.GetType().GetProperties();

			if(propInfos != null)
			{
				for(int i = 0 ; i < propInfos.Length ; i++)
				{
					PropertyData data = new PropertyData(propInfos[i]);

					// When two properties end up with the same mapped name, the later one
					// overwrites the earlier.
					ret[data.Name] = data;
				}
			}

			return ret;
		}
	}
}
