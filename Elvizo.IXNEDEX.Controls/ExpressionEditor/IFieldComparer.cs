using System.Collections.Generic;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.ExpressionEditor
{
    /// <summary>
    /// Orders fields by name, so the field list reads alphabetically.
    /// </summary>
    public class IFieldComparer : IComparer<IField>
    {
        public int Compare(IField x, IField y)
        {
            return string.Compare(x.Name, y.Name, System.StringComparison.CurrentCulture);
        }
    }
}
