using System;
using System.Reflection;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data
{
	/// <summary>
	/// The base class for all DataField classes.	
	/// </summary>
	public class FieldData : IDataField
	{
		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		public String Name
		{
			get
			{
				// The name is the raw CLR field name; fields have no NameMapping override.
				return this.fieldInfo.Name;
			}
		}

		/// <summary>
		/// Gets the type of the data in the field.
		/// </summary>
		public System.Type DataType
		{
			get
			{
				return this.fieldInfo.FieldType;
			}
		}
        
		// The FieldInfo used by our class.
		private FieldInfo fieldInfo = null;

		/// <summary>
		/// Constructor...initializes and checks attributes for metadata.
		/// </summary>
		/// <param name="info">The FieldInfo we are to work with.</param>
		public FieldData(FieldInfo info)
		{
			// Validates info, but the exception names the parameter "fieldInfo".
			if(info == null)
				throw new System.ArgumentNullException("fieldInfo");
			
			this.fieldInfo = info;
		}
        
		/// <summary>
		/// Sets the value of the data in the target object to the value we maintain.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public void SetValue(Object obj, Object value)
		{
			// Uses FieldInfo.SetValue, which throws ArgumentException if value cannot be assigned
			// to the field type.
			fieldInfo.SetValue(obj, value);
		}

		/// <summary>
		/// Gets the value of this data from the given object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public Object GetValue(Object obj)
		{
			return fieldInfo.GetValue(obj);
		}
	}
}
