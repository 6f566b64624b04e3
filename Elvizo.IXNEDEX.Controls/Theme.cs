using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Xml;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Theme class - each inherited class will have its own internal Theme class.
    /// </summary>
    [ToolboxItem(false)]
    public class Theme : Component
    {
        // appearance values 
        string stringValue;
        string name;
        bool supportXPTheme = false;
        bool flatStyle = false;
        Appearance appearance = null;

        // storage for application themes
        Hashtable appearances = new Hashtable();

        // the current theme instance
        private static Theme theme = null;

        // support for xml theme document
        XmlTextReader xmlReader;
        string themeFile;
        string resource;
        System.Reflection.Assembly assembly;
        string nameSpace;
        string dllFile;
        /// <summary>
        /// Separator for comma-separated font and colour values.
        /// </summary>
        char[] delimiter = new char[]{','};

        // constructor
        private Theme()
        {
        }

        // static accessor methods
        public static Theme GetTheme()
        {
            // The first call loads the embedded DefaultTheme. Later calls return the same
            // instance, including after LoadTheme reloads it in place.
            if(theme == null)
            {	
                // The static field is assigned before loading, because the load methods parse
                // through theme rather than this.
                theme = new Theme();
                theme.LoadDefaultValues();
            }

            return theme;
        }

        /// <summary>
        /// Loads the skin specified in the Skin.xml file
        /// </summary>
        public static void LoadTheme(string DllFile, string NameSpace, string ThemeFile)
        {
            // Both branches assign theme before LoadValues for the same reason as in GetTheme.
            // Reloading changes values in place, so controls that already applied the theme keep
            // the old values until they apply it again.
            if (theme == null)
            {
                theme = new Theme();
                theme.LoadValues(DllFile, NameSpace, ThemeFile);
            }
            else
            {
                theme.LoadValues(DllFile, NameSpace, ThemeFile);
            }
        }


        /// <summary>
        /// Loads the skin specified in the SkinName.xml file. 
        /// </summary>
        public static void LoadTheme(string DllFile)
        {
            // One name serves as DLL, namespace and theme file. For example, LoadTheme("Skin")
            // loads Skin.dll and reads the resource "Skin.Skin.xml".
            Theme.LoadTheme(DllFile, DllFile, DllFile);
        }


        /// <summary>
        /// Returns appearance values for the current theme as specified in themes xml file
        /// </summary>
        public Appearance this[string Key]
        {
            get 
            { 
                // A local, so the appearance field that GetThemeValues is filling stays as it is.
                Appearance found = (Appearance) appearances[Key];
                if(found == null)
                {		
                    // return default theme
                    return (Appearance) appearances["Default"];  
                }
                else
                {	// return specified theme
                    return found;
                }
            }
        }


        /// <summary>
        /// Returns specified property from a given theme category.
        /// If the property, or the category pr both, does not exist it returns
        /// the property from the Default category which is created by default.
        /// </summary>
        public object ControlProperty(string Category, string Property)
        {
            // category exists
            if(this[Category][Property] == null)
            {	
                // but the property was not specified
                if(this["Default"][Property] == null)
                {	
                    // and neither does it exist in the Default category
                    // so return null
                    return null;
                }
                // property not specified but it does exist in the Default category
                // so return the property from the default category
                else
                {
                    // Lookup order is the category's value, then the Default category's value,
                    // then null. A missing category has already fallen back to Default through
                    // this[], so both tests read Default.
                    return this["Default"][Property];
                }
            }
            // category does not exist
            else	
            {	// if property exists in the default category then return it
                return this[Category][Property];
            }
        }

        #region Properties
        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            get { return name;}
        }

        /// <summary>
        /// Gets a value indicating whether the theme supports XP-style display.
        /// </summary>
        /// <value>
        /// true if the theme supports XP-style display; otherwise, false.
        /// </value>
        public bool SupportXPTheme
        {
            get { return supportXPTheme;}
        }

        /// <summary>
        /// Gets a value indicating whether the theme supports flat-style display.
        /// </summary>
        /// <value>
        /// true if the theme supports flat-style display; otherwise, false.
        /// </value>
        public bool FlatStyle
        {
            get { return flatStyle;}
        }


        public string Resource
        {
            get { return resource; }
        }
        #endregion

        /// <summary>
        /// Adds the specified category and returns its Appearance object.
        /// </summary>
        private Appearance Add(string Category)
        {
            // Hashtable.Add throws ArgumentException for a repeated Category name. GetThemeValues
            // does not catch it, so two Appearance elements with the same Category fail the load.
            appearance = new Appearance();
            appearances.Add(Category, appearance);
            return appearance;
        }

        #region Load methods

        /// <summary>
        /// Loads theme values from xml file into theme collections.
        /// </summary>
        private void LoadValues(string DllFile, string NameSpace, string ThemeFile)
        {
            // Clearing first makes a load replace the previous theme instead of merging with it.
            appearances.Clear();
            themeFile = ThemeFile;
            nameSpace = NameSpace;
            dllFile = DllFile;

            // LoadFrom resolves a relative path against the current directory, so ".dll" is
            // appended to a bare name.
            assembly = Assembly.LoadFrom(dllFile + ".dll");
            string [] resources = assembly.GetManifestResourceNames();

            // The resource name is namespace, theme file and ".xml" joined by dots. For example,
            // "Elvizo.IXNEDEX.Controls.DefaultTheme.xml".
            System.IO.Stream xsdStream = assembly.GetManifestResourceStream(nameSpace + "." + themeFile + ".xml");
            xmlReader = new XmlTextReader(xsdStream);
            theme.GetThemeValues(xmlReader);

            // theme must contain at least a default category
            if (this["Default"] == null)
            {
                // Raised when the file defines no Appearance with Category "Default".
                // ControlProperty and the empty-font case depend on that category.
                ResourceManager resources2 = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());
                string noDefaultExceptionMessage = resources2.GetString("NoDefaultMsg");
                throw new ThemeException(noDefaultExceptionMessage);
            }
        }


        /// <summary>
        /// Loads theme values from xml file into theme collections.
        /// </summary>
        private void LoadDefaultValues()
        {
            // Fixed names select the embedded resource "Elvizo.IXNEDEX.Controls.DefaultTheme.xml" in
            // this assembly. dllFile is recorded but not used to load anything here.
            appearances.Clear();
            themeFile = "DefaultTheme";
            nameSpace = "Elvizo.IXNEDEX.Controls";
            dllFile = "IXNEDEXControls";
            assembly = Assembly.GetExecutingAssembly();

            System.IO.Stream xsdStream = assembly.GetManifestResourceStream(nameSpace + "." + themeFile + ".xml");
            xmlReader = new XmlTextReader(xsdStream);
            theme.GetThemeValues(xmlReader);

            // theme must contain at least a default category
            if (this["Default"] == null)
            {
                ResourceManager resources = new ResourceManager("Elvizo.IXNEDEX.Controls", Assembly.GetExecutingAssembly());
                string noDefaultExceptionMessage = resources.GetString("NoDefaultMsg");
                throw new ThemeException(noDefaultExceptionMessage);
            }
        }

        /// <summary>
        /// Converts string value to Image
        /// </summary>
        private Image StringToImage(string Value)
        {
            try{
                // Value must be a full manifest resource name in the theme's assembly: the loaded
                // DLL for LoadTheme, or this assembly for the default theme.
                Image image = Image.FromStream(assembly.GetManifestResourceStream(Value));
                return image;
            }
            catch{
                // Outside design mode a bad resource name aborts the load. In design mode null is
                // stored as the value instead.
                if(!DesignMode)
                {
                    ResourceManager resources = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());
                    string imageExceptionMessage = (resources.GetString("ImageExceptionMsg") + "'" + Value + "'");
                    throw new ThemeException(imageExceptionMessage);
                }
                return null;
            }
        }

        /// <summary>
        /// Converts string value to Bitmap
        /// </summary>
        private Bitmap StringToBitmap(string Value)
        {
            try{
                Bitmap image = new Bitmap(assembly.GetManifestResourceStream(Value));
                return image;
            }
            catch{
                if(!DesignMode)
                {
                    ResourceManager resources = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());
                    string imageExceptionMessage = (resources.GetString("ImageExceptionMsg") + "'" + Value + "'");
                    throw new ThemeException(imageExceptionMessage);
                }
                return null;
            }
        }

        /// <summary>
        /// Converts string value to Icon
        /// </summary>
        private Icon StringToIcon(string Value)
        {
            try{
                Icon icon = new Icon(assembly.GetManifestResourceStream(Value));
                return icon;
            }
            catch{
                if(!DesignMode)
                {
                    ResourceManager resources = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());
                    string imageExceptionMessage = (resources.GetString("ImageExceptionMsg") + "'" + Value + "'");
                    throw new ThemeException(imageExceptionMessage);
                }
                return null;
            }
        }

        /// <summary>
        /// Converts string value to Font
        /// </summary>
        private Font StringToFont(string Value)
        {
            string[] strArray;
            int val = 0;

            try
            {
                // An empty value copies the Default category's Font. That font must appear earlier
                // in the file, otherwise this yields null.
                if (Value.Length == 0)
                {
                    return (Font)this["Default"]["Font"];
                }
                if (Value == "SystemDefault")
                {
                    return Control.DefaultFont;
                }

                // The format is family,size,bold,italic,underline, with "Y" switching a style on.
                // Fewer than five parts fall into the catch below.
                strArray = Value.Split(this.delimiter);

                if (strArray[2] == "Y")
                {
                    val = 1;
                }
                if (strArray[3] == "Y")
                {
                    val = val + 2;
                }
                if (strArray[4] == "Y")
                {
                    val = val + 4;
                }

                // The flags add up as FontStyle bits: bold 1, italic 2, underline 4. For example,
                // "Tahoma,8.25,Y,N,Y" gives Bold|Underline = 5.
                Font font = new Font(strArray[0], Convert.ToSingle(strArray[1]), (FontStyle)val);
                return font;

            }
            catch
            {
                // Reached for short lists, a non-numeric size, or an unknown family error. Outside
                // design mode this becomes a ThemeException; in design mode the Default font is
                // used.
                if (!DesignMode)
                {
                    ResourceManager resources = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());
                    string fontExceptionMessage = (resources.GetString("FontExceptionMsg") + " '" + Value + "' " + resources.GetString("UseDefaultMsg"));

                    throw new ThemeException(fontExceptionMessage);
                }
                else
                {
                    return (Font)this["Default"]["Font"];
                }
            }
        }

        /// <summary>
        /// Converts string value to Color
        /// </summary>
        private Color StringToColor(string Value)
        {
            // "SystemDefault", an empty value and an unknown colour name all yield Color.Empty.
            if (Value=="SystemDefault")
            {
                return new Color();
            }
            else
            {
                Color color = new Color();
                if (Value.Length == 0)
                {
                    return new Color();
                }
                
                // A leading digit means numbers. For example, "255,0,0" is opaque red and
                // "128,255,0,0" is half-transparent red. Each component must lie between 0 and
                // 255.
                if(Char.IsNumber(Value[0]))
                {
                    // custom rgb color
                    string[] strArray = Value.Split(this.delimiter);
                    int r, g, b;
                    if (strArray.Length == 3)
                    {
                        r = Convert.ToInt32(strArray[0]);
                        g = Convert.ToInt32(strArray[1]);
                        b = Convert.ToInt32(strArray[2]);
                        color = Color.FromArgb(r, g, b);
                    }
                    else
                    {
                        // Any count other than three is read as alpha first. Parts beyond four are
                        // ignored, and fewer than four throw IndexOutOfRangeException.
                        int a;
                        a = Convert.ToInt32(strArray[0]);
                        r = Convert.ToInt32(strArray[1]);
                        g = Convert.ToInt32(strArray[2]);
                        b = Convert.ToInt32(strArray[3]);
                        color = Color.FromArgb(a, r, g, b);
                    }
                    return color;
                }
                // named color
                else
                {
                    color = System.Drawing.Color.FromName(Value);
                    // Unrecognised names give a colour that is not a known colour, so they fall
                    // through to Color.Empty.
                    if (color.IsKnownColor)
                    {
                        return color;
                    }
                }
                return new Color();
            }
        }

        /// <summary>
        /// Converts string value to Integer
        /// </summary>
        private int StringToInteger(string Value)
        {
            // Non-numeric or out-of-range text throws FormatException or OverflowException, which
            // GetThemeValues does not catch.
            return Int32.Parse(Value);
        }

        /// <summary>
        /// Reads theme values from Xml document and loads theme instance
        /// </summary>
        private void GetThemeValues(XmlTextReader xmlReader)
        {
            try
            {
                // With no resolver, DTDs and external entities referenced by the theme file are
                // not fetched.
                xmlReader.XmlResolver = null;
                // Whitespace nodes are dropped, so the Read after a start tag lands directly on
                // its text.
                xmlReader.WhitespaceHandling = WhitespaceHandling.None;

                while (xmlReader.Read())
                {                        
                    // Empty elements such as <Name/> are skipped and leave the current values
                    // unchanged.
                    if(xmlReader.NodeType == XmlNodeType.Element && !xmlReader.IsEmptyElement)
                    {

                        switch(xmlReader.Name)
                        {
                            case "Name":
                                // If the element holds child elements instead of text, the
                                // property keeps its previous value.
                                xmlReader.Read();
                    
                                if(xmlReader.NodeType == XmlNodeType.Text)
                                {
                                    name = xmlReader.Value;
                                }
                                break;

                            case "SupportXPTheme":
                                xmlReader.Read();

                                if(xmlReader.NodeType == XmlNodeType.Text)
                                {
                                    stringValue = xmlReader.Value;
                                    // Only the exact text "N" means false. "n", "No" or any other
                                    // text gives true.
                                    if(stringValue =="N")
                                        supportXPTheme=false;
                                    else
                                        supportXPTheme =true;
                                }
                                break;
                        
                            case "FlatStyle":
                                xmlReader.Read();

                                if(xmlReader.NodeType == XmlNodeType.Text)
                                {
                                    stringValue = xmlReader.Value;
                                    if(stringValue =="N")
                                        flatStyle=false;
                                    else
                                        flatStyle =true;
                                }
                                break;

                            case "Resource":
                                xmlReader.Read();

                                if(xmlReader.NodeType == XmlNodeType.Text)
                                {
                                    resource = xmlReader.Value;
                                }
                                break;

                            case "Appearance":
                                // An Appearance element with attributes starts a new category,
                                // named by its Category attribute. Every following value element
                                // is stored there until the next Appearance.
                                if(xmlReader.HasAttributes)
                                {
                                    xmlReader.MoveToAttribute("Category");
                                    stringValue = xmlReader.Value;

                                    // add the appearance category and set
                                    appearance = this.Add(stringValue);
                                }
                                else
                                {
                                    // Skip passes over the whole element and its children, so
                                    // values inside it are not stored anywhere.
                                    xmlReader.Skip();
                                }
                                break;

                            default:
                                // The element name becomes the key and the Type attribute picks
                                // the conversion. For example, <BackColor
                                // Type="Color">255,0,0</BackColor> stores red under "BackColor".
                                if(xmlReader.HasAttributes)
                                { 
                                    string aName = xmlReader.Name;
                                    xmlReader.MoveToAttribute("Type");
                                    string type = xmlReader.Value;
                                    xmlReader.Read();

                                    if (xmlReader.NodeType==XmlNodeType.Text)
                                    {
                                        switch(type)
                                        { 
                                            case "Color":
                                                AddAppearanceValue(aName, this.StringToColor(xmlReader.Value));
                                                break;

                                            case "Font":
                                                AddAppearanceValue(aName, this.StringToFont(xmlReader.Value));
                                                break;

                                            case "Image":
                                                AddAppearanceValue(aName, this.StringToImage(xmlReader.Value));
                                                break;
                                
                                            case "Bitmap":
                                                AddAppearanceValue(aName, this.StringToBitmap(xmlReader.Value));
                                                break;

                                            case "Icon":
                                                AddAppearanceValue(aName, this.StringToIcon(xmlReader.Value));
                                                break;

                                            case "Integer":
                                                AddAppearanceValue(aName, this.StringToInteger(xmlReader.Value));
                                                break;

                                            default:
                                                // An unrecognised Type stores the raw text as a
                                                // string.
                                                AddAppearanceValue(aName, xmlReader.Value);
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Value elements without attributes are always stored as
                                    // strings.
                                    string aName = xmlReader.Name;
                                    xmlReader.Read();

                                    if (xmlReader.NodeType==XmlNodeType.Text)
                                    {
                                        AddAppearanceValue(aName, xmlReader.Value);
                                    }
                                }
                                break;
                        
                        }
                    }
                }
                xmlReader.Close();

            }
            catch (XmlException e)
            {
                // The message gives both the exception's position and the reader's current
                // position, which can differ.
                ResourceManager resources = new ResourceManager("IXNEDEXControls.IXNEDEXControls", Assembly.GetExecutingAssembly());

                throw new ThemeException(resources.GetString("XmlReadMsg") + " " 
                    + e.Message + " Exception object Line, pos: (" + e.LineNumber 
                    + "," + e.LinePosition + ") XmlReader Line, pos: (" 
                    + xmlReader.LineNumber + "," + xmlReader.LinePosition + ")");
            }
            catch(System.IO.FileNotFoundException e)
            {
                // only throw this error if not in design mode, the component in designer
                // will load its default theme later if this fails and will be drawn
                // as components are always drawn beofre their values are loaded
                if(!DesignMode)
                    throw e;
            }

        }
    
        /// <summary>
        /// Adds Appearance value to Appearance object
        /// </summary>
        private void AddAppearanceValue(string Name, object Value)
        {
            // add new appearance values if they do not exist
            // this supports cascading values down from parent themes
            if(appearance[Name] == null)
            {
                // Within one category a repeated name keeps the last value read.
                appearance.Add(Name, Value);	// try adding appearance value, throws ArgumentException exception if exists
            }
            else
            {
                // value already exists overwrite instead of adding
                // cascading new values
                appearance[Name] = Value;
            }
        }
        # endregion
    }
}
