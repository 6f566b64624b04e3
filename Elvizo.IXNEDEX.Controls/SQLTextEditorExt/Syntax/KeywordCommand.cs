/*
 * Holds one entry for the SQL editor's completion list: a name, the text to show, a kind, a prefix
 * character, a description and a template. A constructor sets every value. The description is
 * looked up in the resource table by name and passed through FormatString.Format, with the given
 * text used as a fallback.
 */
using System;
using System.Text;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Resources;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Syntax
{
    public class KeywordCommand
    {

        private KeywordCommandType _Type;
        private char _Prefix;

        /// <summary>
        /// Uses the name itself as the display text.
        /// </summary>
        public KeywordCommand(string name, string type, char prefix, string description, string template)
            : this(name, name, type, prefix, description, template)
        {
        }

        string _Name = string.Empty;
        string _DisplayName = string.Empty;
        string _Description = string.Empty;
        string _Template = string.Empty;

        public KeywordCommand(string name, string displayName, string type, char prefix, string description, string template)
        {
            _Name = name;
            _DisplayName = displayName;

            // The match is case-sensitive; null or any other string becomes Command.
            if (type == "InputField")
                _Type = KeywordCommandType.InputField;
            else if(type == "Operator")
                _Type = KeywordCommandType.Operator;
            else
                _Type = KeywordCommandType.Command;

            _Prefix = prefix;
            // Must come after the _Name assignment, since SetDescription looks up the resource by
            // _Name.
            SetDescription(description);
            _Template = template;
        }

        public string Name
        {
            get { return _Name; }
        }

        public string DisplayName
        {
            get { return _DisplayName; }
        }

        public KeywordCommandType Type
        {
            get { return _Type; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public char Prefix
        {
            get { return _Prefix; }
        }

        public string Template
        {
            get { return _Template; }
        }

        public override string ToString()
        {
            return string.Format("{0}", _DisplayName);
        }

        private void SetDescription(string description)
        {
            try
            {
                string templatedDescription = Resource.ResourceManager.GetString(_Name);

                // A resource string found for the name wins. The passed description is used only
                // when the resource is missing or blank and the passed text is not.
                if (string.IsNullOrWhiteSpace(templatedDescription) && !string.IsNullOrWhiteSpace(description))
                {
                    templatedDescription = description;
                }

                _Description = FormatString.Format(templatedDescription);
            }
            catch (System.Exception)
            {
                // On any exception from the lookup or the formatting, the passed description is
                // kept as it is, without formatting.
                this._Description = description;
            }
        }
    }
}
