using Elvizo.IXNEDEX.SAL.Mapping.Data;
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// Autho-script definition of a Transition between two activities.
    /// 
    /// &lt;p&gt;Java class for transitionDefinition complex type.
    /// 
    /// &lt;p&gt;The following schema fragment specifies the expected content contained within this class.
    /// 
    /// &lt;pre&gt;
    ///  &lt;complexType name="transitionDefinition"&gt;
    ///    &lt;complexContent&gt;
    ///      &lt;restriction base="{http://www.w3.org/2001/XMLSchema}anyType"&gt;
    ///        &lt;sequence&gt;
    ///        &lt;/sequence&gt;
    ///        &lt;attribute name="condition" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///        &lt;attribute name="fromActivity" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///        &lt;attribute name="id" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///        &lt;attribute name="label" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///        &lt;attribute name="toActivity" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///        &lt;attribute name="transitionType" type="{http://www.w3.org/2001/XMLSchema}string" /&gt;
    ///      &lt;/restriction&gt;
    ///    &lt;/complexContent&gt;
    ///  &lt;/complexType&gt;
    /// &lt;/pre&gt;
    public class TransitionDefinition
    {
        /// <summary>
        /// Plain string constants; no property in this class checks TransitionType or any other
        /// value against them.
        /// </summary>
        public const string CONDITION = "condition";
        public const string SIMPLE = "simple";
        public const string OTHERWISE = "otherwise";

        /// <summary>
        /// All fields start null, any string including null is accepted, and setters raise no
        /// change events, unlike most other types in this namespace.
        /// </summary>
        private string conditionField;
        private string fromActivityField;
        private string idField;
        private string labelField;
        private string toActivityField;
        private string transitionTypeField;

        /// 
        /// Gets the value of the condition property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("condition")]
        public string Condition {
            // Each NameMapping name matches an attribute in the schema fragment above; keep the
            // two in step when editing either.
            get {
                return conditionField;
            }
            set {
                conditionField = value;
            }
        }

        /// 
        /// Gets the value of the fromActivity property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("fromActivity")]
        public string FromActivity {
            // FromActivity and ToActivity hold strings naming the activities at each end; nothing
            // here checks that those activities exist.
            get {
                return fromActivityField;
            }
            set {
                fromActivityField = value;
            }
        }

        /// 
        /// Gets the value of the id property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("id")]
        public string ID {
            // ID is not checked for uniqueness or emptiness here.
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }

        /// 
        /// Gets the value of the label property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("label")]
        public string Label {
            get {
                return labelField;
            }
            set {
                labelField = value;
            }
        }

        /// 
        /// Gets the value of the toActivity property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("toActivity")]
        public string ToActivity {
            get {
                return toActivityField;
            }
            set {
                toActivityField = value;
            }
        }

        /// 
        /// Gets the value of the transitionType property.
        /// 
        /// possible object is
        ///     {@link String }
        ///     
        [NameMapping("transitionType")]
        public string TransitionType {
            get {
                return transitionTypeField;
            }
            set {
                transitionTypeField = value;
            }
        }
    }
}
