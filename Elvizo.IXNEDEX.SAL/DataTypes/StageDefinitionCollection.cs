/*
 * Keeps StageDefinition objects in a typed list built on CollectionBase and raises
 * StageDefinitionCollectionChanged after each Add, Remove or Insert. The members use InnerList
 * directly, so CollectionBase's OnInsert and OnValidate hooks are skipped. As a result null items
 * are accepted, and replacing an item through the indexer raises no event.
 */
using System;
using System.Collections;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class StageDefinitionCollection : CollectionBase
    {

        #region Public interface

        public event EventHandler StageDefinitionCollectionChanged;

        public StageDefinitionCollection() : base()
        {
            // This area intentionally left empty...
        }

        public StageDefinition this[int index]
        {
            get { return (StageDefinition)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(StageDefinition value)
        {
            int result = InnerList.Add(value);
            OnStageDefinitionCollectionChanged();
            return result;
        }

        public void Remove(StageDefinition value)
        {
            // ArrayList.Remove uses Equals to drop the first match and ignores an absent item; the
            // event is raised either way.
            InnerList.Remove(value);
            OnStageDefinitionCollectionChanged();
        }

        public int IndexOf(StageDefinition value)
        {
            return (InnerList.IndexOf(value));
        }

        public void Insert(int index, StageDefinition value)
        {
            InnerList.Insert(index, value);
            OnStageDefinitionCollectionChanged();
        }

        public bool Contains(StageDefinition value)
        {
            return (InnerList.Contains(value));
        }

        protected void OnStageDefinitionCollectionChanged()
        {
            if (StageDefinitionCollectionChanged != null)
            {
                StageDefinitionCollectionChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
