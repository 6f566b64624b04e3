/*
 * Walks a control's own instance fields, depth-first, and wraps each field whose type derives from
 * Control as a ControlField. It then recurses into the control the field holds, so the fields of
 * nested user controls are included. One list collects results across all recursion levels. Each
 * key uses the declaring type, so nested fields are keyed by their own class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using log4net;

namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	/// <summary>
	/// User control containing the form controls to localize.
	/// </summary>
	public class ControlScanner : ILocalizerScanner
	{		
		private List<ILocalizableField> localizableFields;

		#region Constructors
		public ControlScanner( Control control ) 
		{
			if (control == null)
				throw new ArgumentNullException("control");

			Scan(control);
		}
		#endregion
		
		#region Private members
		private void Scan(Control control)
		{
			if(control == null)
				throw new ArgumentNullException("control");

			// The list is created only on the outermost call, so recursive calls append to the
			// same list instead of replacing it.
			if( localizableFields == null )
				localizableFields = new List<ILocalizableField>();
					
			FieldInfo[] fields = control.GetType().GetFields(
				BindingFlags.DeclaredOnly | 
				BindingFlags.Instance | 
				BindingFlags.Public | 
				BindingFlags.NonPublic | 
				BindingFlags.GetField);

			if (fields != null)
			{
				foreach(FieldInfo field in fields)
				{
					// IsSubclassOf excludes the exact type Control, so a field declared as plain
					// Control is neither wrapped nor descended into.
					if (field.FieldType.IsSubclassOf(typeof(Control)))
					{
						// The parent's field is added before recursion, so each control precedes
						// its descendants' fields in LocalizableFields.
						localizableFields.Add(new ControlField(field, control));
						Control subControl = field.GetValue(control) as Control;
						// Null child fields are skipped; cyclic references
						// would not terminate.
						if (subControl != null)
							Scan(subControl);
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
