/*
 * Describes a change to the fields on a port: each field's before and after values, flags for the
 * kinds of change, and extension methods that test those flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public class FieldChangedEventArgs : EventArgs
    {
        public IList<ChangeInfo<IField>> Fields { get; set; }

        public FieldChangeType ChangeType { get; set; }

        public string PortId { get; set; }

        public string PortName { get; set; }

        public override string ToString()
        {
            // Lists each field by its updated name, or by its original name when Updated is null.
            // A null Fields list, or an entry whose Original and Updated are both null, throws.
            return string.Format("Fields: {0}\nChangeType: {1}\nPortId: {2}\nPortName: {3}",
                string.Join(",", Fields.Select(c => c.Updated == null ? c.Original.Name : c.Updated.Name)),
                ChangeType, PortId, PortName);
        }
    }

    public class ChangeInfo<T>
    {
        public T Original { get; set; }

        public T Updated { get; set; }

        public override string ToString()
        {
            return string.Format("Original: {0}, Updated: {1}", Original, Updated);
        }
    }

    /// <summary>
    /// Bit flags that can be combined; for example, Add|Type is 1|4 = 5.
    /// </summary>
    [Flags]
    public enum FieldChangeType : short
    {
        None = 0,
        Add = 1 << 0,
        Delete = 1 << 1,
        Type = 1 << 2,
        FieldType = 1 << 3
    }

    public static class FieldChangeTypeExtensionMethods
    {
        /// <summary>
        /// Each test masks a single bit, so a combined value such as 5 makes both IsAdd and
        /// IsTypeChange return true.
        /// </summary>
        public static bool IsAdd(this FieldChangeType f)
        {
            return (f & FieldChangeType.Add) == FieldChangeType.Add;
        }

        public static bool IsDelete(this FieldChangeType f)
        {
            return (f & FieldChangeType.Delete) == FieldChangeType.Delete;
        }

        public static bool IsFieldTypeChange(this FieldChangeType f)
        {
            return (f & FieldChangeType.FieldType) == FieldChangeType.FieldType;
        }

        public static bool IsTypeChange(this FieldChangeType f)
        {
            return (f & FieldChangeType.Type) == FieldChangeType.Type;
        }
    }
}
