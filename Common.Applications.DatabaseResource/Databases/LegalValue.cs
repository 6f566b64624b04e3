/*
 * Serializable label-and-value pair. DatabaseControl binds Label as the text a list shows and
 * Value as what it returns.
 */
using System;

namespace Common.Applications.DatabaseResource.Databases
{
    [Serializable]
    public class LegalValue
    {
        private string label;
        private string value;

        public LegalValue()
        {
        }

        public LegalValue(string label, string value)
        {
            this.value = value;
            this.label = label;
        }

        /// <summary>
        /// The label comes first and the value second, as in the constructor; neither is checked
        /// for null.
        /// </summary>
        public void SetLegalValue(string label, string value)
        {
            this.value = value;
            this.label = label;
        }

        public string Value
        {
            set { this.value = value; }
            get { return value; }
        }

        public string Label
        {
            set { this.label = value; }
            get { return label; }
        }
    }
}
