using System;

namespace Elvizo.IXNEDEX.Utilities.I18N
{
	/// <summary>
	/// This will be placed on any class to allow the Localization visitor to process it...
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	public class LocalizableAttribute : Attribute
	{
	}
}
