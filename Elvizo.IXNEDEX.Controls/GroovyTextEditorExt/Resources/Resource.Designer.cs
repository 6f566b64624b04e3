namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written by hand in the shape of the StronglyTypedResourceBuilder output; Resource.resx holds the values.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap blank {
            get {
                object obj = ResourceManager.GetObject("blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap data_in {
            get {
                object obj = ResourceManager.GetObject("data_in", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap data_out {
            get {
                object obj = ResourceManager.GetObject("data_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserts this template.
        /// </summary>
        internal static string DefaultInsertTemplateDescription {
            get {
                return ResourceManager.GetString("DefaultInsertTemplateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the XML list of the Groovy keywords (KeywordCommand elements).
        /// </summary>
        internal static string Groovy_KeywordCommands {
            get {
                return ResourceManager.GetString("Groovy_KeywordCommands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the XML list of the custom functions (FunctionGroup elements).
        /// </summary>
        internal static string Groovy_KeywordFunctions {
            get {
                return ResourceManager.GetString("Groovy_KeywordFunctions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input field.
        /// </summary>
        internal static string InputField {
            get {
                return ResourceManager.GetString("InputField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output field.
        /// </summary>
        internal static string OutputField {
            get {
                return ResourceManager.GetString("OutputField", resourceCulture);
            }
        }
    }
}
