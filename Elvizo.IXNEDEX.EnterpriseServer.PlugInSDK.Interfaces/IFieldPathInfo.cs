/*
 * Exposes one entry of the path dictionaries from IFieldFactory: its path, field type, root field
 * and sub field.
 */
using System;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IFieldPathInfo
	{
		string Path { get; }
		FieldTypeEnum Type { get; }
		IField RootField { get; }
		IField SubField { get; }
	}
}
