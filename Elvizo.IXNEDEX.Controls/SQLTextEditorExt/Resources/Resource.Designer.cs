namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Resources.Resource", typeof(Resource).Assembly);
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
        ///   Looks up a localized string similar to Input field.
        /// </summary>
        internal static string InputField {
            get {
                return ResourceManager.GetString("InputField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the XML list of the SQL keywords (KeywordCommand elements; where="true" marks the where-clause ones).
        /// </summary>
        internal static string SQL_KeywordCommands {
            get {
                return ResourceManager.GetString("SQL_KeywordCommands", resourceCulture);
            }
        }
    }
}
