using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Help
{
    /// <summary>
    /// Stores the help items based on the control’s ID.
    /// </summary>
    public class HelpStore : DictionaryBase
    {
        /// <summary>
        /// Adds a help item to the store.
        /// </summary>
        /// <param name="HelpItem">The help item to add to the store.</param>
        public void Add(IViewHelpItem HelpItem)
        {
            // Duplicate view IDs are ignored, so the first registration wins. A null ViewID throws
            // from the Hashtable.
            if (!Contains(HelpItem.ViewID))
                Dictionary.Add(HelpItem.ViewID, HelpItem);
        }

        /// <summary>
        /// Return true if a Help item exists for the specified view.
        /// </summary>
        /// <param name="ViewID">The name of the view ID.</param>
        /// <returns>
        /// True if the control or form for which the ViewID was created has an associated Help item; false otherwise.
        /// </returns>
        public bool Contains(string ViewID)
        {
            // Throws ArgumentNullException for a null ID.
            return Dictionary.Contains(ViewID);
        }

        /// <summary>
        /// Gets the help item.
        /// </summary>
        /// <param name="ViewID">The name of the view ID.</param>
        /// <returns>The IHelpItem instance associated with the specified view; null if the item does not exist.</returns>
        public IViewHelpItem Get(string ViewID)
        {
            // Returns null for an unknown ID instead of throwing.
            return Dictionary[ViewID] as IViewHelpItem;
        }

        public void Remove(string viewID)
        {
            // Removing an ID that is not present is a no-op.
            Dictionary.Remove(viewID);
        }
    }
}
