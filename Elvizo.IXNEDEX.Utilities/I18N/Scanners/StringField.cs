/*
 * Binds a string-typed FieldInfo to one target object, so that a localized value can be written
 * into that object's field. Null arguments and non-string fields are rejected up front. Key is
 * computed on each read with the same scheme ControlField uses.
 */
using System;
using System.Reflection;

using Elvizo.IXNEDEX.Utilities.Properties;

namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// Encapsulates a single reflected string field instance and its associated reflection objects. 
	/// </summary>
	public class StringField : ILocalizableField
	{
		FieldInfo fieldInfo;
		object stringObj;

		#region Constructors
        public StringField(FieldInfo stringFieldInfo, object o)
        {
            if (stringFieldInfo == null)
                throw new ArgumentNullException("stringFieldInfo");

            if (o == null)
                throw new ArgumentNullException("o");

            if (stringFieldInfo.FieldType != typeof(string))
                throw new ArgumentException(Resources.FieldTypeErrorMsg);

            fieldInfo = stringFieldInfo;
            stringObj = o;
        }
		#endregion

		#region Public Interface Implementation

		public string Key
		{
			get { return FieldKeyGen.GenerateKey(fieldInfo); }
		}

		public string Value   
		{ 
			// FieldInfo.SetValue writes private fields as well as public ones, since the scanners
			// collect both.
			set { fieldInfo.SetValue(stringObj, value); } 
		}
		#endregion
	}
}
