using System;
using System.Reflection;

using log4net;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data
{
	/// <summary>
	/// The base class for all DataField classes.	
	/// </summary>
	public class PropertyData : IDataField
	{
		private String name = String.Empty;

		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		public String Name
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Gets the type of the data in the field.
		/// </summary>
		public System.Type DataType
		{
			get
			{
				return this.propertyInfo.PropertyType;
			}
		}

		// The PropertyInfo used by our class.
		private PropertyInfo propertyInfo = null;
		
		// A log4net logger instance...
		static readonly ILog log = LogManager.GetLogger(typeof(PropertyData));

		/// <summary>
		/// Constructor...initializes and checks attributes for metadata.
		/// </summary>
		/// <param name="info">The PropertyInfo we are to work with.</param>
		public PropertyData(PropertyInfo info)
		{
			if(info == null)
				throw new System.ArgumentNullException("info");
			
			this.propertyInfo = info;
			// Name starts as the CLR property name and is replaced by a NameMapping attribute if
			// one is present, so lookups in ObjectMapper use the mapped name.
			this.name = propertyInfo.Name;

			CheckAttributes();
		}
		
		/// <summary>
		/// Checks for special mapping attributes on the properties we are looking at.
		/// </summary>
		private void CheckAttributes()
		{
			// Get our attributes for this property...
			Object[] attrs = propertyInfo.GetCustomAttributes(typeof(NameMappingAttribute), false);

			// Only exactly one attribute is honoured; AllowMultiple=false keeps it at most one.
			if(attrs != null && attrs.Length == 1)
			{
				NameMappingAttribute attr = attrs[0] as NameMappingAttribute;

				// OK, change the name one time...
				this.name = attr.Name;
			} 
		}

		/// <summary>
		/// Sets the value of the data in the target object to the value we maintain.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public void SetValue(Object obj, Object value)
		{
			// Passes an empty index array, so this works for non-indexed properties only; it
			// throws for read-only properties.
			propertyInfo.SetValue(obj, value, new Object[] {});
		}

		/// <summary>
		/// Gets the value of this data from the given object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public Object GetValue(Object obj)
		{
			return propertyInfo.GetValue(obj, new Object[] {});
		}
	}
}
