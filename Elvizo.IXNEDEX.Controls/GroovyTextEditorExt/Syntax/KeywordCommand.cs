using System;

namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Syntax
{
    public class KeywordCommand
    {
        private KeywordCommandType _Type;
        private char _Prefix;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Keyword's name.</param>
        /// <param name="type">Keyword's type.</param>
        /// <param name="prefix">Prefix used to open the intellisense list.</param>
        /// <param name="description">Keyword's description.</param>
        /// <param name="template">Template that should be inserted.</param>
        public KeywordCommand(string name, string type, char prefix, string description, string template)
            : this(name, name, type, prefix, description, template)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Keyword's name.</param>
        /// <param name="type">Keyword's type.</param>
        /// <param name="prefix">Prefix used to open the intellisense List.</param>
        /// <param name="description">Keyword's description.</param>
        /// <param name="template">Template that should be inserted.</param>
        public KeywordCommand(string name, KeywordCommandType type, char prefix, string description, string template)
            : this(name, name, type.ToString(), prefix, description, template)
        {

        }

        private string _Name = string.Empty;
        private string _DisplayName = string.Empty;
        private string _Description = string.Empty;
        private string _Template = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Keyword's name.</param>
        /// <param name="displayName">Keyword's display name.</param>
        /// <param name="type">Keyword's type.</param>
        /// <param name="prefix">Prefix used to open the intellisense List.</param>
        /// <param name="description">Keyword's description.</param>
        /// <param name="template">Template that should be inserted.</param>
        public KeywordCommand(string name, string displayName, string type, char prefix, string description, string template)
        {
            _Name = name;
            _DisplayName = displayName;
            _Template = template;
            _Prefix = prefix;
            // Any type other than "InputField" or "OutputField", including null, becomes Groovy.
            // The comparison is case-sensitive.
            if (type == "InputField")
                _Type = KeywordCommandType.InputField;
            else if (type == "OutputField")
                _Type = KeywordCommandType.OutputField;
            else
                _Type = KeywordCommandType.Groovy;
            // The description is looked up in the resources by keyword name. A missing or empty
            // entry falls back to the default text. A null name makes GetString throw.
            _Description = Resources.Resource.ResourceManager.GetString(_Name);
            if (string.IsNullOrEmpty(_Description))
                _Description = Resources.Resource.DefaultInsertTemplateDescription;
        }

        /// <summary>
        /// Keyword's name
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// Keyword's Display name. Displayed on the Intellisense Listbox.
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
        }

        /// <summary>
        /// Keyword's type.
        /// </summary>
        public KeywordCommandType Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// Keyword's description. Displayed on the tooltip.
        /// </summary>
        public string Description
        {
            get { return _Description; }
        }

        /// <summary>
        /// Gets the prefix used to open the intellisense List.
        /// </summary>
        public char Prefix
        {
            get { return _Prefix; }
        }

        /// <summary>
        /// Keyword's template. 
        /// </summary>
        public string Template
        {
            get { return _Template; }
        }

        public override string ToString()
        {
            // A null display name gives an empty string here, not null.
            return string.Format("{0}", _DisplayName);
        }
    }
}
