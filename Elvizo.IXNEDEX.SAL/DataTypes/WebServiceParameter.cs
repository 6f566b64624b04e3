using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Contains additional information or "meta" data about a query parameter.
    /// </summary>
    public class WebServiceParameter : ICloneable
    {
        /// <summary>
        /// The default value of the parameter (if not specified by a consumer).
        /// </summary>
        public string DefaultValue { get; set; }
        /// <summary>
        /// Should this parameter be exposed to consumers?
        /// </summary>
        public bool Expose { get; set; }
        /// <summary>
        /// The name of the parameter.
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// The XPath expression that allows the consumer value to be inserted into the SQL query.
        /// </summary>
        public string XPath{ get; set; }
        /// <summary>
        /// Are NULLs allowed as values for the parameter
        /// </summary>
        public bool AllowNulls { get; set; }
        /// <summary>
        /// Indicates whether or not the parameter will serve as a Search list.
        /// </summary>
        public bool IsList { get; set; }

        /// <summary>
        /// Returns object, so callers must cast back to WebServiceParameter.
        /// </summary>
        public Object Clone()
        {
            // Copies all six properties into a new instance; a property added to the class must
            // also be added here, or clones lose it.
            return new WebServiceParameter()
                          {
                              XPath = XPath,
                              DefaultValue = DefaultValue,
                              FieldName = FieldName,
                              Expose = Expose,
                              AllowNulls = AllowNulls,
                              IsList = IsList
                          };

        }
    }
}
