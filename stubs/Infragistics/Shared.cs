// Stands in for the third-party UI control library: Infragistics.Shared (sub-object bases, resource customizer).
using System;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public class PropChangeInfo
    {
        public PropChangeInfo(object propId) { PropId = propId; }
        public object PropId { get; private set; }
    }

    public class SubObjectBase
    {
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }
        public event Infragistics.Win.SubObjectPropChangeEventHandler SubObjectPropChanged;
        protected void NotifyPropChange(object propId)
        {
            if (SubObjectPropChanged != null) SubObjectPropChanged(new PropChangeInfo(propId));
        }
    }

    public class KeyedSubObjectBase : SubObjectBase
    {
        public virtual string Key { get; set; }
        public virtual int Index { get { return -1; } }
    }

    public class ResourceCustomizer
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        /// <summary>
        /// Stored strings are never read here, unlike Infragistics, whose controls show them
        /// instead of built-in text.
        /// </summary>
        public void SetCustomizedString(string name, string text) { strings[name] = text; }
    }
}
