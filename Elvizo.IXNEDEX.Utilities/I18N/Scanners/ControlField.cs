/*
 * Wraps one control-typed field for localization. It captures, at construction, the object the
 * field holds and the Text property of the field's declared type. Setting Value later writes Text
 * on that captured object through reflection. Key follows the FieldKeyGen scheme.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using Elvizo.IXNEDEX.Utilities.Properties;

namespace  Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// Encapsulates a single field in a Control
	/// </summary>
	public class ControlField : ILocalizableField
	{
		private const string TEXT = "Text";
		
		private PropertyInfo textProperty;
		private object fieldObject;

		private string key = string.Empty;
		
		#region Constructors
		public ControlField(FieldInfo fieldInfo, Control localizableControl)
		{
			if (fieldInfo == null)
				throw new ArgumentNullException("fieldInfo");

			if (localizableControl == null)
				throw new ArgumentNullException("localizableControl");

			key = FieldKeyGen.GenerateKey(fieldInfo);
			// The field's current object is read once; assigning a different control to the field
			// afterwards won't be followed by Value.
			fieldObject = fieldInfo.GetValue(localizableControl);
			
			// The lookup uses the field's declared type, so any Control subtype finds a Text
			// property. A type without a public Text makes construction throw ArgumentException.
			textProperty = fieldInfo.FieldType.GetProperty(TEXT);

			if (textProperty == null)
				throw new ArgumentException(Resources.TextPropertyErrorMsg);
		}
		#endregion

		#region Public Interface Implementation
		public string Key 
		{
			get { return key; }
		}

		public string Value 
		{ 
			set { textProperty.SetValue(fieldObject, value, new object[]{}); } 
		}
		#endregion
	}
}
