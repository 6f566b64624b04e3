/*
 * Declares a field type with a settable name, copyable through ICloneable.Clone.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IFieldType : ICloneable
	{
		string Name {
			set;
			get;
		}
	}
}
