/*
 * Builds a resource key from the declaring type's full name and the field name, with dots turned
 * into underscores: field label1 of My.Ns.Form1 gives My_Ns_Form1_label1.
 */
using System;
using System.Reflection;

namespace Elvizo.IXNEDEX.Utilities.I18N.Scanners
{
	internal class FieldKeyGen
	{
		public static string GenerateKey(FieldInfo fieldInfo)
		{
			return string.Format("{0}_{1}", 
				fieldInfo.DeclaringType.FullName, 
				fieldInfo.Name).Replace('.', '_');
		}
	}
}
