/*
 * Stores field definitions in order and keeps a Hashtable from each definition's name to its list
 * position, so the string indexer finds a definition without scanning.
 */
using System;
using System.Collections;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for FieldDefinitionCollection.
    /// </summary>
    public class FieldDefinitionCollection : System.Collections.CollectionBase
    {
        private Hashtable nameToIndexMap = new Hashtable();

        public FieldDefinitionCollection()
    
        {
        }

        protected override void OnClearComplete()
        {
            nameToIndexMap.Clear();
        }

        /// <summary>
        /// Keeps positions valid after a removal through the CollectionBase hooks: the removed name
        /// is dropped and every later position moves down by one. Example: a→0, b→1, c→2 becomes
        /// a→0, c→1 after RemoveAt(1). The keys are copied first because the Hashtable cannot be
        /// changed while it is being enumerated.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            ArrayList keys = new ArrayList(nameToIndexMap.Keys);
            foreach (object key in keys)
            {
                int mapped = (int)nameToIndexMap[key];
                if (mapped == index)
                {
                    nameToIndexMap.Remove(key);
                }
                else if (mapped > index)
                {
                    nameToIndexMap[key] = mapped - 1;
                }
            }
        }

        public void AddFieldDefinition(FieldDefinition fieldDefinition)
        {
            int index = this.List.Add(fieldDefinition);
            // A repeated or null name makes Hashtable.Add throw, and by then the definition has
            // already been appended to the list.
            nameToIndexMap.Add(fieldDefinition.name, index);
        }

        public FieldDefinition this[int index]
        {
            get { return this.List[index] as FieldDefinition; }
        }

        public FieldDefinition this[string name]
        {
            get 
            { 
                if (nameToIndexMap.Contains(name))
                {
                    int index = (int)nameToIndexMap[name];
                    return this.List[index] as FieldDefinition; 
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
