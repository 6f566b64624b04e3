using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using Elvizo.IXNEDEX.Controls.EnhancedTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Resources;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Syntax;
using Elvizo.IXNEDEX.Core.Xml;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Builds completion entries from the SQL keyword resource (only the where-clause ones when
    /// <see cref="WhereClauseOnly"/>), the input fields and the function operators, in that order.
    /// </summary>
    internal class KeywordCompletionDataProvider : AbstractCodeCompletionDataProvider
    {
        private KeywordCommandList keywordList;
        private StringCollection inputFields;
        private NameValueCollection functionOperators;
        private bool whereClauseOnly;

        // Each setter drops the list; it is rebuilt on the next key press.
        public StringCollection InputFields
        {
            set { inputFields = value; keywordList = null; }
        }

        public NameValueCollection FunctionOperators
        {
            set { functionOperators = value; keywordList = null; }
        }

        public bool WhereClauseOnly
        {
            set { whereClauseOnly = value; keywordList = null; }
        }

        public IList<char> Prefixes
        {
            get { return KeywordList.Prefixes; }
        }

        /// <summary>
        /// Loaded on first use, so a failing load surfaces on a key press, where the editor absorbs it,
        /// and not in the editor's constructor.
        /// </summary>
        private KeywordCommandList KeywordList
        {
            get
            {
                if (keywordList == null)
                {
                    LoadKeywords();
                }
                return keywordList;
            }
        }

        protected override void GenerateCompletionData(TextArea textArea, char charTyped)
        {
            foreach (KeywordCommand command in KeywordList)
            {
                if (char.ToUpper(command.Prefix) == char.ToUpper(charTyped))
                {
                    if (command.Type == KeywordCommandType.InputField)
                    {
                        completionData.Add(new DefaultCompletionData(command.ToString(), command.Description, -1));
                    }
                    else
                    {
                        completionData.Add(new TemplateCompletionData(command.ToString(), command.Description, command.Template, -1));
                    }
                }
            }
            preSelection = "";
        }

        private void LoadKeywords()
        {
            KeywordCommandList list = new KeywordCommandList();
            XmlDocument document = new XmlDocument();
            document.LoadXml(Resource.SQL_KeywordCommands);
            foreach (XmlNode node in document.GetElementsByTagName("KeywordCommand"))
            {
                if (whereClauseOnly && XmlUtility.GetAttributeValue(node, "where") != "true")
                {
                    continue;
                }
                // A keyword opens the list with its first letter.
                string name = XmlUtility.GetAttributeValue(node, "name");
                list.Add(new KeywordCommand(name, XmlUtility.GetAttributeValue(node, "type"), name[0],
                                            XmlUtility.GetAttributeValue(node, "description"),
                                            XmlUtility.GetAttributeValue(node, "template")));
            }

            if (inputFields != null)
            {
                foreach (string field in inputFields)
                {
                    list.Add(new KeywordCommand(field, "InputField", char.ToUpper(field[0]), Resource.InputField, field));
                }
            }

            if (functionOperators != null)
            {
                // The value is the operator's template and its description.
                foreach (string name in functionOperators.AllKeys)
                {
                    list.Add(new KeywordCommand(name, "Operator", char.ToUpper(name[0]), functionOperators[name], functionOperators[name]));
                }
            }
            keywordList = list;
        }
    }
}
