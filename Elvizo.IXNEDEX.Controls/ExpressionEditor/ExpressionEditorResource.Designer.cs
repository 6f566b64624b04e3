namespace Elvizo.IXNEDEX.Controls.ExpressionEditor {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExpressionEditorResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ExpressionEditorResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elvizo.IXNEDEX.Controls.ExpressionEditor.ExpressionEditorResource", typeof(ExpressionEditorResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        internal static string FalseString {
            get {
                return ResourceManager.GetString("FalseString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid big decimal number.
        /// </summary>
        internal static string InvalidBigDecimalValueMsg {
            get {
                return ResourceManager.GetString("InvalidBigDecimalValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid date and time.
        /// </summary>
        internal static string InvalidDateTimeValueMsg {
            get {
                return ResourceManager.GetString("InvalidDateTimeValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid date.
        /// </summary>
        internal static string InvalidDateValueMsg {
            get {
                return ResourceManager.GetString("InvalidDateValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid double number.
        /// </summary>
        internal static string InvalidDoubleValueMsg {
            get {
                return ResourceManager.GetString("InvalidDoubleValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid float number.
        /// </summary>
        internal static string InvalidFloatValueMsg {
            get {
                return ResourceManager.GetString("InvalidFloatValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid integer.
        /// </summary>
        internal static string InvalidIntegerValueMsg {
            get {
                return ResourceManager.GetString("InvalidIntegerValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid long integer.
        /// </summary>
        internal static string InvalidLongValueMsg {
            get {
                return ResourceManager.GetString("InvalidLongValueMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be numeric.
        /// </summary>
        internal static string InvalidNumericDataMsg {
            get {
                return ResourceManager.GetString("InvalidNumericDataMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a valid time.
        /// </summary>
        internal static string InvalidTimeValueMsg {
            get {
                return ResourceManager.GetString("InvalidTimeValueMsg", resourceCulture);
            }
        }
    }
}
