/*
 * Describes a composite field type whose value is a set of named child fields, with its name fixed
 * to SCHEMA_TYPE_STRING by the constructor. Equals treats two schemas as equal when their names
 * and field counts match and every field here has a same-named field there with an equal type.
 * Clone builds a copy that has its own field array.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// 
	/// </summary>
	public class SchemaFieldType : FieldType
	{
		/// <summary></summary>
		public const string SCHEMA_TYPE_STRING = "SchemaFieldType";

		/// <summary></summary>
		private IField[] fields;

		/// <summary></summary>
		public SchemaFieldType()
		{
			base.Name = SCHEMA_TYPE_STRING;
		}

		/// <summary></summary>
		public IField[] Fields
		{
			get { return fields; }
			set { fields = value; }
		}

		/// <summary></summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			bool retValue = true;

			try
			{
				SchemaFieldType schemaFieldType = obj as SchemaFieldType;

				if (schemaFieldType == null)
				{
					retValue = false;
				}
				else
				{
					// If the Fields array is null on either side, this Length access throws, and
					// the catch below turns that into false.
					if (schemaFieldType.Fields.Length != fields.Length || base.Name != schemaFieldType.Name)
						retValue = false;
					else
					{
						// Fields are paired by name, not by position, so {a:integer, b:string}
						// equals {b:string, a:integer}. The type check calls Equals on the field
						// types, so nested schemas are compared in the same way.
						foreach (IField field in fields)
						{
							IField otherField = null;
							foreach (IField candidateField in schemaFieldType.Fields)
							{
								if (candidateField.Name == field.Name)
								{
									otherField = candidateField;
									break;
								}
							}
							if (otherField == null)
							{
								retValue = false;
								break;
							}

							if (!otherField.Type.Equals(field.Type))
							{
								retValue = false;
								break;
							}
						}
					} // if equal number of fields
				}
			}
			catch
			{
				retValue = false;
			}

			return retValue;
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
			SchemaFieldType fieldType = new SchemaFieldType();
			fieldType.Name = Name;
			if (Fields == null)
				return fieldType;
			// The clone gets its own array, so replacing an entry in one does not touch the other.
			// A null Fields stays null in the copy.
			fieldType.Fields = new IField[Fields.Length];
			for (int n = 0; n < Fields.Length; n++)
			{
				fieldType.Fields[n] = new Field(Fields[n]);
			}
			return fieldType;
		}
	}

}
