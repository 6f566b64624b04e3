/*
 * Declares a control that is filled with fields through either Add overload and given a list of
 * selectable paths. SelectedFieldPath is read and written. SelectableFieldPaths and Dialog are
 * write-only.
 */
using System.Collections.Generic;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IFieldSchemaPathControl
	{
		void Initialize();
		void Add(List<IField> fields);
		void Add(IField field);
		List<string> SelectableFieldPaths {
			set;
		}
		string SelectedFieldPath {
			set;
			get;
		}
		ICommonEditorDialog Dialog {
			set;
		}
	}
}
