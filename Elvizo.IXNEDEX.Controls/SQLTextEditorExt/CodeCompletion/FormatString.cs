using System;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.CodeCompletion
{
    /// <summary>
    /// Turns a keyword description into display text.
    /// </summary>
    internal static class FormatString
    {
        /// <summary>
        /// A literal "/n" becomes a line break, as in the templates.
        /// </summary>
        public static string Format(string text)
        {
            return text.Replace("/n", Environment.NewLine);
        }
    }
}
