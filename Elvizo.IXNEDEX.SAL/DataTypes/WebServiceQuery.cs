namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Contains the parameters necessary to call the stored proc, 
    /// and a list of information defining how to build the IXNEDEXSortOrder  SQL to pass to it.
    /// </summary>
    public class WebServiceQuery
    {
        private string _filter;
        private string _join;
        private IXNEDEXSortOrder[] _ordering;
        private MapEntry[] _parameters;
        private MapEntry[] _variables;

        public WebServiceQuery()
        { }
        public string filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        public string join
        {
            get { return _join; }
            set { _join = value; }
        }
        public IXNEDEXSortOrder[] ordering
        {
            get { return _ordering; }
            set { _ordering = value; }
        }
        public MapEntry[] parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public MapEntry[] variables
        {
            get { return _variables; }
            set { _variables = value; }
        }
    }
}

namespace Elvizo.IXNEDEX.SAL.DataTypes.InternalSettings
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transformer.g1.com/columnMapping")]
    public class ColumnMapping {
        
        private string newNameField;
        
        private string originalNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string originalName {
            get {
                return this.originalNameField;
            }
            set {
                this.originalNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transformer.g1.com/columnMapping")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://transformer.g1.com/columnMapping", IsNullable=false)]
    public class ColumnMappingFieldTransformerSettings {
        
        private ColumnMapping[] columnMappingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("columnMapping", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ColumnMapping[] columnMappings {
            get {
                return this.columnMappingsField;
            }
            set {
                this.columnMappingsField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transformer.g1.com/converter")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://transformer.g1.com/converter", IsNullable=false)]
    public class ConverterFieldTransformerSettings {
        
        private failedTransformationAction actionField;
        
        private bool actionFieldSpecified;
        
        private string defaultValueField;
        
        private string fieldNameField;
        
        private string fromTypeField;
        
        private bool groupingUsedField;
        
        private bool groupingUsedFieldSpecified;

        private Locale localeField;
        
        private int maximumFractionDigitsField;
        
        private bool maximumFractionDigitsFieldSpecified;

        private string patternField;

        private string toTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public failedTransformationAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fromType {
            get {
                return this.fromTypeField;
            }
            set {
                this.fromTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool groupingUsed {
            get {
                return this.groupingUsedField;
            }
            set {
                this.groupingUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupingUsedSpecified {
            get {
                return this.groupingUsedFieldSpecified;
            }
            set {
                this.groupingUsedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Locale locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maximumFractionDigits {
            get {
                return this.maximumFractionDigitsField;
            }
            set {
                this.maximumFractionDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumFractionDigitsSpecified {
            get {
                return this.maximumFractionDigitsFieldSpecified;
            }
            set {
                this.maximumFractionDigitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pattern {
            get {
                return this.patternField;
            }
            set {
                this.patternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toType {
            get {
                return this.toTypeField;
            }
            set {
                this.toTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Locale {
        
        private string countryField;
        
        private string languageField;
        
        private string variantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string variant {
            get {
                return this.variantField;
            }
            set {
                this.variantField = value;
            }
        }
    }
}
