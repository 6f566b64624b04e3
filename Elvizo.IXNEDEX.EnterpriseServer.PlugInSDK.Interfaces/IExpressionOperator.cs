using System.Collections.Generic;
using System.Drawing;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// This interface exposes operator definition.
    /// </summary>
    public interface IExpressionOperator
    {
        /// <summary>
        /// The comment shows sample placeholder forms: a field reference, a quoted string and a
        /// number.
        /// </summary>
        string Key { get; set; }            // var1: #e:Field#, var2: \"A\", var3: 1
        string Label { get; set; }
        bool HasValue { get; set; }
        List<string> ValueTypes { get; set; }
        /// <summary>
        /// Limits the value to numeric strings when the operator takes one.
        /// </summary>
        bool NumericStringsOnly { get; set; }
        string Script { get; set; }
        string DisplayString { get; set; }  // var1: #e:Field#, var2: "A", var3: 1
        string Method { get; set; }
        Image Image { get; set; }

        string FieldScript { get; set; }
        string FieldMethod { get; set; }
    }
}
