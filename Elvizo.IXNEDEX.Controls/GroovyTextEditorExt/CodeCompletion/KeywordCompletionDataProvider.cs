/*
 * Supplies the entries for the keyword completion window. They come from built-in XML commands,
 * optionally from a second XML of function groups, and from the current input and output fields.
 * The parameterless LoadKeywords rebuilds this list from scratch at construction and whenever
 * InputFields or OutputFields is set. When the window opens, GenerateCompletionData keeps the
 * commands whose prefix matches the typed character, ignoring case. Fields become plain entries
 * with their own icons, and all other commands become templates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Resources;
using Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Syntax;
using Elvizo.IXNEDEX.Core.Xml;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.CodeCompletion
{
    internal class KeywordCompletionDataProvider : AbstractCodeCompletionDataProvider
    {
        private KeywordCommandList keywordList;
        private IList<IField> inputFields;
        private IList<IField> outputFields;
        /// <summary>
        /// Stays false with the parameterless constructor, so only built-in commands and fields are
        /// loaded.
        /// </summary>
        private bool loadCustomKeywords;

        public KeywordCompletionDataProvider()
        {
            LoadKeywords();
        }

        public KeywordCompletionDataProvider(bool loadCustomKeywords)
        {
            this.loadCustomKeywords = loadCustomKeywords;
            LoadKeywords();
        }

        public IList<char> Prefixes
        {
            get { return keywordList.Prefixes; }
        }

        public IList<IField> InputFields
        {
            // Null is accepted here; LoadFields then adds nothing for this kind.
            set { inputFields = value; LoadKeywords(); }
        }

        public IList<IField> OutputFields
        {
            set { outputFields = value; LoadKeywords(); }
        }

        public KeywordCommandList KeywordList { get { return keywordList; } }

        protected override void GenerateCompletionData(TextArea textArea, char charTyped)
        {
            // Images are added as blank, input, output, which gives the indices 0, 1 and 2 that
            // templates, input fields and output fields use below.
            InitImageList();

            // New entries are appended to any list already present rather than replacing it.
            if (completionData == null)
            {
                completionData = new List<ICompletionData>();
            }

            foreach (KeywordCommand command in keywordList)
            {
                // Both sides are upper-cased, so typing 'a' or 'A' matches prefix 'a' or 'A'
                // alike.
                if (char.ToUpper(command.Prefix) == char.ToUpper(charTyped))
                {
                    if (command.Type.Equals(KeywordCommandType.InputField))
                    {
                        completionData.Add(new DefaultCompletionData(string.Format("{0}", command), Resource.InputField, 1));

                    }
                    else if (command.Type.Equals(KeywordCommandType.OutputField))
                    {
                        completionData.Add(new DefaultCompletionData(string.Format("{0}", command), Resource.OutputField, 2));
                    }
                    else
                    {
                        completionData.Add(new TemplateCompletionData(command.ToString(), command.Description, command.Template, 0));
                    }
                }
            }

            // Ends as "" when the typed character is a known prefix, and null otherwise.
            preSelection = "";
            if (!keywordList.Prefixes.Contains(char.ToUpper(charTyped)))
            {
                preSelection = null;
            }
        }

        private void InitImageList()
        {
            ImageList.Images.Add(Resource.blank);
            ImageList.Images.Add(Resource.data_in);
            ImageList.Images.Add(Resource.data_out);
        }

        /// <summary>
        /// The list is replaced first, then built-in commands, optional custom functions, input
        /// fields and output fields are appended in that order, so input fields always precede
        /// output fields.
        /// </summary>
        private void LoadKeywords()
        {
            keywordList = new KeywordCommandList();
            LoadKeywords(Resource.Groovy_KeywordCommands);

            if (loadCustomKeywords)
            {
                LoadCustomKeywords(Resource.Groovy_KeywordFunctions);
            }

            LoadFields(inputFields,  KeywordCommandType.InputField);
            LoadFields(outputFields, KeywordCommandType.OutputField);
        }

        /// <summary>
        /// Reads every KeywordCommand element. Its prefix must be exactly one character, since
        /// Convert.ToChar throws for any other length, and each "/n" in a template becomes a line
        /// break. A displayName attribute selects the constructor overload that takes a display
        /// name.
        /// </summary>
        private void LoadKeywords(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlNode node in document.GetElementsByTagName("KeywordCommand"))
            {
                if (node != null && node.Attributes != null)
                {
                    var name = XmlUtility.GetAttributeValue(node, "name");
                    var description = XmlUtility.GetAttributeValue(node, "description");
                    var typeAsString = XmlUtility.GetAttributeValue(node, "type");
                    var prefix = Convert.ToChar(XmlUtility.GetAttributeValue(node, "prefix"));
                    var template = XmlUtility.GetAttributeValue(node, "template").Replace("/n", Environment.NewLine);
                    var displayNameAttribute = node.Attributes["displayName"];
                    if (displayNameAttribute != null)
                    {
                        var displayName = displayNameAttribute.Value;
                        keywordList.Add(new KeywordCommand(name, displayName, typeAsString, prefix, description, template));
                    }
                    else
                    {
                        keywordList.Add(new KeywordCommand(name, typeAsString, prefix, description, template));
                    }
                }
            }
        }

        private void LoadCustomKeywords(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlNode node in document.GetElementsByTagName("FunctionGroup"))
            {
                if (node != null && node.Attributes != null)
                {
                    // Each FunctionGroup takes its type from its first child's text, and that type
                    // applies to every command element inside the second child.
                    string typeAsString = node.ChildNodes[0].InnerText;

                    foreach (XmlNode commandNode in node.ChildNodes[1].ChildNodes)
                    {
                        var name = XmlUtility.GetAttributeValue(commandNode, "name");
                        var description = XmlUtility.GetAttributeValue(commandNode, "description");
                        // Applies the same one-character prefix and "/n" rules as the built-in
                        // commands.
                        var prefix = Convert.ToChar(XmlUtility.GetAttributeValue(commandNode, "prefix"));
                        var template = XmlUtility.GetAttributeValue(commandNode, "template").Replace("/n", Environment.NewLine);
                        var displayNameAttribute = commandNode.Attributes["displayName"];
                        if (displayNameAttribute != null)
                        {
                            var displayName = displayNameAttribute.Value;
                            keywordList.Add(new KeywordCommand(name, displayName, typeAsString, prefix, description, template));
                        }
                        else
                        {
                            keywordList.Add(new KeywordCommand(name, typeAsString, prefix, description, template));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each field becomes an entry keyed by its first character in upper case, with its name as text,
        /// description and template; a field named "Amount" is offered when 'a' or 'A' is typed.
        /// </summary>
        private void LoadFields(IEnumerable<IField> fields, KeywordCommandType fieldType)
        {
            // A null list, as before any field is assigned, adds nothing.
            if (fields == null)
                return;
            foreach (IField field in fields)
            {
                // An empty field name makes field.Name[0] throw IndexOutOfRangeException.
                keywordList.Add(
                    new KeywordCommand(field.Name, fieldType,
                                       char.ToUpper(field.Name[0]), field.Name,
                                       field.Name));
            }
        }
    }
}
