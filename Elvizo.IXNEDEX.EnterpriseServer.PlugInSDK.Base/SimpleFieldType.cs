/*
 * Represents a scalar field type by a lowercase name such as "integer" or "datetime", and converts
 * between these names and .NET types. Every name assignment goes through setName. It folds the ten
 * known names, in any letter case, to their canonical constant, keeps any other non-empty name
 * exactly as given, and ignores null or empty input. Equals, the Type property and FormatValue all
 * work from that stored name, so "Integer" and "integer" compare equal while custom names stay
 * case-sensitive.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// 
	/// </summary>
	public class SimpleFieldType : FieldType
	{
		/// <summary></summary>
		public new const string TYPE_BOOLEAN = "boolean";

		/// <summary></summary>
		public new const string TYPE_DOUBLE = "double";

		/// <summary></summary>
		public new const string TYPE_FLOAT = "float";

		/// <summary></summary>
		public new const string TYPE_BIGDECIMAL = "bigdecimal";

		/// <summary></summary>
		public new const string TYPE_INTEGER = "integer";

		/// <summary></summary>
		public new const string TYPE_LONG = "long";

		/// <summary></summary>
		public new const string TYPE_STRING = "string";

		/// <summary></summary>
		public new const string TYPE_DATE = "date";

		/// <summary></summary>
		public new const string TYPE_TIME = "time";

		/// <summary></summary>
		public new const string TYPE_DATETIME = "datetime";

		/// <summary></summary>
		public SimpleFieldType() : base()
		{
			setName(TYPE_STRING);
		}

		/// <summary></summary>
		/// <param name="fieldType"></param>
		public SimpleFieldType(string fieldType) : base()
		{
			// A null or empty argument leaves the name as it was before this call, because setName
			// ignores such input.
			setName(fieldType);
		}

		/// <summary></summary>
		public override string Name
		{
			get { return name; }
			set
			{
				setName(value);
			}
		}

		/// <summary></summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			SimpleFieldType simpleFieldType = obj as SimpleFieldType;
			
			// Only the stored name is compared, and an object that is not a SimpleFieldType gives
			// false.
			return simpleFieldType == null ? false : name == simpleFieldType.name;
		}

		/// <summary></summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary></summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new SimpleFieldType(this.Name);
		}

		/// <summary></summary>
		[XmlIgnore()]
		public Type Type
		{
			get { return GetPrimitiveTypeFor(name); }
		}

		/// <summary></summary>
		/// <param name="fieldType"></param>
		/// <returns></returns>
		public static Type GetPrimitiveTypeFor(string fieldType)
		{
			// Lowercasing lets "Boolean" map to bool. A null or unknown name, including any custom
			// type name, falls through to String.
			if (fieldType != null)
				fieldType = fieldType.ToLower();
			switch (fieldType)
			{
				case TYPE_BOOLEAN: return typeof(bool);
				case TYPE_DOUBLE: return typeof(double);
				case TYPE_FLOAT: return typeof(float);
				case TYPE_BIGDECIMAL: return typeof(BigDecimal);
				case TYPE_INTEGER: return typeof(int);
				case TYPE_LONG: return typeof(long);
				case TYPE_DATE: return typeof(Date);
				case TYPE_TIME: return typeof(Time);
				case TYPE_DATETIME: return typeof(DateTime);
				default: return typeof(String);
			}
		}

		/// <summary></summary>
		/// <param name="value"></param>
		/// <param name="culture"></param>
		/// <param name="formatter"></param>
		/// <returns></returns>
		public string FormatValue(string value, CultureInfo culture, IFormatter formatter)
		{
			// Null or empty input is returned as it is, before any parsing.
			if (string.IsNullOrEmpty(value)) return value;
			try
			{
				object val;
				// The text is parsed with the given culture into the .NET type that matches Name,
				// then passed to the formatter. For example, for an integer type "42" becomes int
				// 42 and is formatted. Boolean, string and custom types skip parsing and come back
				// unchanged.
				switch (Name)
				{
					case TYPE_DATE: val = Date.Parse(value, culture); break;
					case TYPE_TIME: val = Time.Parse(value, culture); break;
					case TYPE_DATETIME: val = DateTime.Parse(value, culture); break;
					case TYPE_BIGDECIMAL: val = BigDecimal.Parse(value, culture); break;
					case TYPE_FLOAT: val = Single.Parse(value, culture); break;
					case TYPE_DOUBLE: val = Double.Parse(value, culture); break;
					case TYPE_INTEGER: val = Int32.Parse(value, culture); break;
					case TYPE_LONG: val = Int64.Parse(value, culture); break;
					default: return value;
				}
				return formatter.Format(val);
			}
			catch (FormatException)
			{
				// Only FormatException is caught. Under the integer type, "1,234" fails to parse
				// because Int32.Parse with a provider does not accept thousands separators, so the
				// text comes back unchanged. An out-of-range number such as "3000000000" instead
				// raises OverflowException to the caller.
				return value;
			}
		}

		/// <summary></summary>
		/// <param name="primitiveType"></param>
		/// <returns></returns>
		public static string GetNameFor(Type primitiveType)
		{
			// Mirrors GetPrimitiveTypeFor in reverse. Any unlisted type, including null, yields
			// "string".
			if (primitiveType == typeof(bool))
				return TYPE_BOOLEAN;
			else if (primitiveType == typeof(double))
				return TYPE_DOUBLE;
			else if (primitiveType == typeof(float))
				return TYPE_FLOAT;
			else if (primitiveType == typeof(BigDecimal))
				return TYPE_BIGDECIMAL;
			else if (primitiveType == typeof(int))
				return TYPE_INTEGER;
			else if (primitiveType == typeof(long))
				return TYPE_LONG;
			else if (primitiveType == typeof(Date))
				return TYPE_DATE;
			else if (primitiveType == typeof(Time))
				return TYPE_TIME;
			else if (primitiveType == typeof(DateTime))
				return TYPE_DATETIME;
			else
				return TYPE_STRING;
		}

        /*
         * Holder for our types
         */
		/// <summary></summary>
		/// <returns></returns>
        public static List<string> SupportedTypes
        {
            get
            {
                // A new list is built on every call, so a caller can change it without affecting
                // later calls.
                return new List<string>
			    {
				    TYPE_BOOLEAN,
				    TYPE_DOUBLE,
				    TYPE_FLOAT,
				    TYPE_BIGDECIMAL,
				    TYPE_INTEGER,
				    TYPE_LONG,
				    TYPE_STRING,
				    TYPE_DATE,
				    TYPE_TIME,
				    TYPE_DATETIME
			    };
            }
        }

		/// <summary></summary>
		/// <param name="newName"></param>
		private void setName(string newName)
		{
			// Null or empty input leaves the current name unchanged, so setting Name to "" has no
			// effect.
			if (string.IsNullOrEmpty(newName))
				return;
			switch (newName.ToLower())
			{
				case TYPE_BOOLEAN: this.name = TYPE_BOOLEAN; break;
				case TYPE_DOUBLE: this.name = TYPE_DOUBLE; break;
				case TYPE_FLOAT: this.name = TYPE_FLOAT; break;
				case TYPE_BIGDECIMAL: this.name = TYPE_BIGDECIMAL; break;
				case TYPE_INTEGER: this.name = TYPE_INTEGER; break;
				case TYPE_LONG: this.name = TYPE_LONG; break;
				case TYPE_STRING: this.name = TYPE_STRING; break;
				case TYPE_DATE: this.name = TYPE_DATE; break;
				case TYPE_TIME: this.name = TYPE_TIME; break;
				case TYPE_DATETIME: this.name = TYPE_DATETIME; break;
				// Unrecognized names keep their original casing, so "MyType" and "mytype" are
				// different types under Equals.
				default: this.name = newName; break; //this means it's probably a custom type (or pssibly a Schema)
			}
		}
	} //class SimpleFieldType

} //namespace Base
