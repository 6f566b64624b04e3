/*
 * Models a named field with a required flag and an IFieldType. The constructors that take a type
 * clone it, and the copy constructor and Clone clone it too, so these paths never share a type
 * instance; the FieldType setter stores the given object as is.
 */
using System;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// A field object that models a named data value
	/// of a given class type.
	/// </summary>
	public class Field:IField, ICloneable
	{
		#region Standard constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public Field(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			this.name = name;
			// Without a type argument the field defaults to a SimpleFieldType named "string".
			FieldType = new SimpleFieldType("string");
		}
		#endregion

		#region Stand constructor
		public Field(string name, string type)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			this.name = name;
			this.FieldType = new SimpleFieldType(type);
		} 
		#endregion

		#region Standard constructor
		public Field(string name, IFieldType fieldType)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			if (fieldType == null)
			{
				throw new ArgumentNullException("fieldType");
			}
			this.name = name;
			// Cloning keeps later changes to the caller's type object out of this field.
			this.fieldType = fieldType.Clone() as IFieldType;
		}
		#endregion

		#region  Standard constructor
		public Field(string name, bool required, IFieldType fieldType)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			if (fieldType == null)
			{
				throw new ArgumentNullException("fieldType");
			}
			this.name = name;
			this.required = required;
			this.fieldType = fieldType.Clone() as IFieldType;
		}
		#endregion

		#region Standard constructor
		public Field(IField field)
		{
			// There is no null check here, so a null field, or one whose FieldType is null, throws
			// NullReferenceException.
			name = field.Name;
			required = field.Required;
			fieldType = field.FieldType.Clone() as IFieldType;
		}
		#endregion

		#region Name property
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		#endregion

		#region Required property
		public bool Required
		{
			get { return required; }
			set { required = value; }
		}
		#endregion

		#region JSType property
		[XmlIgnore]
		public string Type
		{
			get {
				var returnType = string.Empty;
				if(fieldType!=null){
					// Gives the type's Name, or an empty string when no type is set.
					returnType = fieldType.Name;
				}
				return returnType; }
		}
		#endregion

		#region JSFieldType property
		[XmlIgnore]
		public IFieldType FieldType
		{
			get { return fieldType; }
			set { fieldType = value; }
		}
		#endregion

		#region General overrides
		public override bool Equals(object obj)
		{
			var compared = obj as IField;

			// Equality compares name and type but ignores Required; the compared field's FieldType
			// must not be null.
			return compared != null && (compared.Name == Name && compared.FieldType.Equals(FieldType));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		
		#region ICloneable Members

		public object Clone()
		{
			// Goes through the copy constructor, so the field type is deep-copied as well.
			return new Field(this);
		}

	    #endregion

        #region Private Members
		private IFieldType fieldType = null;
		private string name = String.Empty;
		private bool required = false;
        #endregion
	}
}
