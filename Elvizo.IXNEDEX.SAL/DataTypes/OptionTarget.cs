/*
 * Supplies the "all" and "transforms" type names that OptionTargetCollection compares with
 * GroupTarget.Type, plus a shallow memberwise Clone.
 */
using System;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable()]
    public class OptionTarget : Object, ICloneable
    {
        public const string all = "all";

        public const string transforms = "transforms";

        internal OptionTarget()
        {
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
