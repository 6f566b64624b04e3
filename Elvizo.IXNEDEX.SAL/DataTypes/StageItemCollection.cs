using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// A collection of StageItems
    /// </summary>
    public class StageItemCollection: CollectionBase
    {
        /// <summary>
        /// Public empty constructor
        /// </summary>
        public StageItemCollection(){}

        /// <summary>
        /// Adds a StageItem to the collection
        /// </summary>
        /// <param name="stageItem">value to add the StageItem to the collection</param>
        public int Add(StageItem stageItem)
        {
            // Uses List rather than InnerList, so CollectionBase's OnInsert and OnValidate hooks
            // run; this class overrides none of them.
            return List.Add(stageItem);
        }

        /// <summary>
        /// Removes a StageItem from this collection.
        /// </summary>
        /// <param name="stageItem">StageItem to remove from the collection</param>
        public void Remove(StageItem stageItem)
        {
            List.Remove(stageItem);
        }

        /// <summary>
        /// Inserts a stageItem into the StageItemCollection at the specified index
        /// </summary>
        /// <param name="index">index to insert the item at</param>
        /// <param name="stageItem">item to insert</param>
        public void Insert(int index, StageItem stageItem)
        {
            List.Insert(index, stageItem);
        }

        /// <summary>
        /// Returns the StageItem at the specified index
        /// </summary>
        /// <param name="index">retrieves the StageItem from the specified index</param>
        public StageItem this[int index]
        {
            // 'as' yields null instead of throwing when the stored element is not a StageItem.
            get { return this.List[index] as StageItem; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Returns the StageItem at the specified name
        /// </summary>
        /// <param name="name">name of the desired item</param>
        /// <returns></returns>
        public StageItem FindByName(string name)
        {
            // Linear, case-sensitive search by name; returns the first match, or null when none
            // matches or the list is empty.
            StageItem si = null;
            foreach (object o in List)
            {
                StageItem stageItem = o as StageItem;
                if ((stageItem != null) && (stageItem.name == name))
                {
                    si = stageItem;
                    break;
                }
            }
            return si;
        }
    }
}
