/*
 * Collects the localizable string fields of one object, but only if its type, or a base type,
 * carries LocalizableAttribute. Each string field marked LocalizableFieldAttribute is wrapped in a
 * StringField bound to that object. The scan runs once, in the constructor. LocalizableFields
 * returns a new array copy on every read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// Scans an object 
	/// </summary>
	public class AttributeObjectScanner : ILocalizerScanner
	{
		private List<ILocalizableField> localizableFields;

		#region Constructors
		public AttributeObjectScanner(object o)
		{
			if (o == null)
				throw new ArgumentNullException("o");

			Scan(o);
		}
		#endregion

		#region Private methods
		private void Scan(object o)
		{
            // A fresh list is made even when the type isn't marked, so LocalizableFields returns
            // an empty array rather than failing.
            localizableFields = new List<ILocalizableField>();

			Type type = o.GetType();
            if (type.IsDefined(typeof(LocalizableAttribute), true))
            {
                // DeclaredOnly means marked fields declared in base classes are not picked up;
                // only the runtime type's own fields are scanned.
                FieldInfo[] fields = type.GetFields(
				    BindingFlags.DeclaredOnly | 
				    BindingFlags.Instance | 
				    BindingFlags.Public | 
				    BindingFlags.NonPublic | 
				    BindingFlags.GetField);

                if (fields != null)
                {
					foreach (FieldInfo field in fields)
					{
						if (field.IsDefined(typeof(LocalizableFieldAttribute), true))
						{
							// Marked fields of any other type are skipped without error, which
							// keeps StringField's type check from throwing.
							if (field.FieldType == typeof(string))
							{
							    StringField stringField = new StringField(field, o);
                                localizableFields.Add(stringField);
							}
						}
					}
                }
            }
		}
		#endregion

		#region Public Interfaces
		public ILocalizableField[] LocalizableFields
		{
			get { return localizableFields.ToArray(); }
		}
		#endregion
	}
}
