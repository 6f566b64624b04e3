using System;
using System.Collections.Generic;
using System.Linq;

namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Syntax
{
    public class KeywordCommandList : List<KeywordCommand>
    {
        private readonly IList<char> prefixes = new List<char>();

        /// <summary>
        /// Gets the list of prefixes declared in the keywords list.
        /// </summary>
        public IList<char> Prefixes
        {
            // Returns a fixed-size copy, so callers cannot change the recorded prefixes.
            get { return prefixes.ToArray(); }
        }

        /// <summary>
        /// Adds a new keyword to the list.
        /// </summary>
        /// <param name="item">The keyword to be added.</param>
        public new void Add(KeywordCommand item)
        {
            // Null items are kept in the list but add no prefix. Each prefix is recorded once, in
            // first-seen order. Items added through AddRange, Insert or a List<KeywordCommand>
            // reference skip this method.
            base.Add(item);
            if (item != null && !prefixes.Contains(item.Prefix))
                prefixes.Add(item.Prefix);
        }
    }
}
