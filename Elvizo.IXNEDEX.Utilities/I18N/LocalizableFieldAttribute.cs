using System;

namespace Elvizo.IXNEDEX.Utilities.I18N
{
	/// <summary>
	/// This attribute will be placed on any field of a class that has a [Localizable] Attribute...
	/// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizableFieldAttribute : Attribute
	{
	}
}
