/*
 * Holds an ordered list of option targets and answers questions about them by type-testing each
 * entry. A GroupTarget entry counts when its Type equals OptionTarget.all or
 * OptionTarget.transforms, and a StageTarget entry is identified by its StageId. Add, Remove and
 * Insert raise OptionTargetCollectionChanged; the indexer setter, CheckTargetsForStageId and the
 * inherited CollectionBase members do not. Clone gives a deep copy and ToArray a shallow one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable()]
    public class OptionTargetCollection : CollectionBase, ICloneable
    {
        [field: NonSerialized]
        public event EventHandler OptionTargetCollectionChanged;

        public OptionTargetCollection()
        {
        }

        /// <summary>
        /// Only OptionTarget entries are added; other objects and nulls are skipped, and a null
        /// list gives an empty collection.
        /// </summary>
        public OptionTargetCollection(IList list)
            : this()
        {
            if (list != null)
            {
                foreach (object obj in list)
                {
                    if (obj is OptionTarget)
                    {
                        this.Add((obj as OptionTarget));
                    }
                }
            }
        }

        /// <summary>
        /// The is test skips null slots in the array, so this constructor never adds them to the
        /// collection.
        /// </summary>
        public OptionTargetCollection(OptionTarget[] list)
            : this()
        {
            if (list != null)
            {
                foreach (object obj in list)
                {
                    if (obj is OptionTarget)
                    {
                        this.Add((obj as OptionTarget));
                    }
                }
            }
        }

        public OptionTarget this[int index]
        {
            get
            {
                return (OptionTarget)this.InnerList[index];
            }
            set
            {
                this.InnerList[index] = value;
            }
        }

        public int Add(OptionTarget value)
        {
            int index = InnerList.Add(value);
            OnOptionTargetCollectionChanged();
            return index;
        }

        public void Remove(OptionTarget value)
        {
            InnerList.Remove(value);
            OnOptionTargetCollectionChanged();
        }

        public int IndexOf(OptionTarget value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, OptionTarget value)
        {
            InnerList.Insert(index, value);
            OnOptionTargetCollectionChanged();
        }

        public bool Contains(OptionTarget value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Builds a display string. A GroupTarget of type "all" adds "All Stages", any other
        /// GroupTarget adds nothing, and each StageTarget adds its StageId followed by a space. For
        /// stage targets s1 and s2 the result is "s1 s2 ", with a trailing space; an empty
        /// collection gives "".
        /// </summary>
        public string ToDisplay()
        {
            StringBuilder result = new StringBuilder("");
            foreach (OptionTarget obj in List)
            {
                GroupTarget groupTarget = obj as GroupTarget;
                if (groupTarget != null)
                {
                    if (groupTarget.Type == OptionTarget.all)
                    {
                        result.Append("All Stages");
                    }
                }
                else
                {
                    StageTarget stageTarget = obj as StageTarget;
                    if (stageTarget != null)
                    {
                        result.Append(stageTarget.StageId + " ");
                    }
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Each StageTarget whose StageId equals oldId is changed in place, so every holder of that
        /// target object sees newId. The list itself is unchanged, so no collection event is
        /// raised.
        /// </summary>
        public void CheckTargetsForStageId(string oldId, string newId)
        {
            foreach (OptionTarget obj in List)
            {
                StageTarget t = obj as StageTarget;
                if (t != null && t.StageId == oldId)
                {
                    t.StageId = newId;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one GroupTarget has type "transforms"; stage targets and other
        /// group types never count.
        /// </summary>
        public bool IncludesTransforms()
        {
            bool result = false;
            foreach (OptionTarget target in List)
            {
                if (target is GroupTarget && (target as GroupTarget).Type == OptionTarget.transforms)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only for a GroupTarget of type "all"; StageTarget entries that name every
        /// stage one by one still give false.
        /// </summary>
        public bool ApplysToAllStages()
        {
            bool result = false;
            foreach (OptionTarget target in List)
            {
                GroupTarget grTarget = target as GroupTarget;
                if (grTarget != null && grTarget.Type == OptionTarget.all)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// The new collection holds the same StageTarget instances, not copies, so editing one
        /// through the result also edits it here.
        /// </summary>
        public OptionTargetCollection StageTargets()
        {
            OptionTargetCollection result = new OptionTargetCollection();
            foreach (OptionTarget target in List)
            {
                if (target is StageTarget)
                {
                    result.Add(target as StageTarget);
                }
            }
            return result;
        }

        protected void OnOptionTargetCollectionChanged()
        {
            if (OptionTargetCollectionChanged != null)
                OptionTargetCollectionChanged(this, EventArgs.Empty);
        }

        
        /// <summary>
        /// Copies the references into a new array in list order; an empty collection gives an empty
        /// array.
        /// </summary>
        public OptionTarget[] ToArray()
        {
            OptionTarget[] srcArr = new OptionTarget[this.Count];

            for (Int32 i = 0; i < this.Count; i++)
            {
                srcArr[i] = this[i];
            }
            return srcArr;
        }

        /// <summary>
        /// Makes a deep copy by binary serialization. Because the event is NonSerialized, the copy
        /// has no subscribers. Any target type that is not serializable makes Serialize throw.
        /// </summary>
        public object Clone() {
          System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
          System.IO.MemoryStream ms = new System.IO.MemoryStream();
          bf.Serialize(ms, this);
          ms.Flush();
          ms.Position = 0;

          return (bf.Deserialize(ms));
        }
    }
}
