/*
 * Localizes one field: it finds the resource manager for the object's assembly, looks up the
 * field's key and writes the string into the field.
 */
using System;

using Elvizo.IXNEDEX.Utilities.I18N.Scanners;

namespace Elvizo.IXNEDEX.Utilities.I18N.Setters
{
	public class ResourceManagerSetter : ILocalizationSetter
	{
		private IResourceManagerMap managerMap;

		public ResourceManagerSetter( IResourceManagerMap resourceManagerMap )
		{
			if( resourceManagerMap == null )
				throw new ArgumentNullException("resourceManagerMap");

			managerMap = resourceManagerMap;
		}

		public void SetValue( ILocalizableField field, object o )
		{
			ILocalResourceManager manager = managerMap.GetResourceManager(o);
			// Objects whose assembly lacks ResourceFileNameAttribute are left untouched.
			if (manager == null)
				return;
				
			string key = field.Key;
			string fieldValue = manager.GetString( key );

			// A missing key returns null and keeps the field's current value. A lookup that threw
			// returns an empty string, which is written.
			if (fieldValue != null)
			{
				field.Value = fieldValue;
			}
		}
	}
}
