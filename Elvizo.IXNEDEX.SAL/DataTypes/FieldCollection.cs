/*
 * Keeps an ordered list of fields plus a name index, fieldDictionary, so FindByName does not have
 * to scan the list. The class's own mutators update both, and Add, Insert, Remove and SetAt raise
 * FieldCollectionChanged. Fields that arrive through the constructors, Merge or the integer
 * indexer are converted into this namespace's Field or FWField. When several entries share a name,
 * the index holds only one of them: Add and Insert keep the earlier one, while SetAt and the
 * indexer setter switch to the new value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	// this class defines the collection of IField class and characterizes the
	// operations on the field object.
	/// <summary>
	/// Summary description for FieldCollection.
	/// </summary>
	[Serializable]
	public class FieldCollection : System.Collections.CollectionBase
	{
	    public event EventHandler FieldCollectionChanged;

        /// <summary>
        /// Fields with a null or empty Name are never entered here, so FindByName cannot find them.
        /// </summary>
        private readonly Dictionary<string, IField> fieldDictionary = new Dictionary<string, IField>();

        private const string listFieldTypeString = "ListFieldType";
        private const string SchemaFieldTypeString = "SchemaFieldType";
	    
        public FieldCollection()
        {            
        }

        /// <summary>
        /// Copies the entries in order: an FWField goes through its copy constructor, any other
        /// non-null entry goes through the Field constructor that takes an IField, and nulls are
        /// kept as null placeholders.
        /// </summary>
        public FieldCollection(FieldCollection fields)
        {
            if (fields != null)
            {
                foreach (IField temp in fields)
                {
                    if (temp is FWField)
                    {
                        FWField field = new FWField(temp as FWField);
                        Add(field);
                    }
                    else if (temp != null)
                    {
                        IField field = new Field(temp);
                        Add(field);
                    }
                    else
                    {
                        IField field = null;
                        Add(field);
                    }
                }
            }
        }

        public FieldCollection(IList fields)
        {
            AddInternal(fields, false);
	    }
	    

		/// <summary>
		/// An element that is an IField but not a Field is replaced in place by a new Field built
		/// from it, and its name is re-indexed to that new object, so repeated reads return the
		/// same instance. Elements that are not IField read as null.
		/// </summary>
		public Field this[int index]
		{
			get 
			{
                var field = InnerList[index] as IField;
                if (field != null && !(field is Field))
				{
                    Field tempField = new Field(InnerList[index] as IField);
					InnerList[index] = tempField;
                    SetAtDictionary(tempField);
				}
				return InnerList[index] as Field; 
			}
			// The old element leaves the list before RemoveFromDictionary runs, so its name can
			// fall back to another remaining field with that name. Unlike SetAt, this setter
			// raises no FieldCollectionChanged.
			set { IField oldField = InnerList[index] as IField; InnerList[index] = value; RemoveFromDictionary(oldField); SetAtDictionary(value);}
		}

        public IList<IField> ToList()
        {
            return new ReadOnlyCollection<IField>(InnerList.Cast<IField>().ToList());
        }

		public int Add(IField value)
		{
		    int result = InnerList.Add(value);
            // A duplicate name is still appended to the list, but the index keeps the field that
            // was added first. Null and unnamed values are appended without being indexed.
            if (!string.IsNullOrEmpty(value?.Name) && !fieldDictionary.ContainsKey(value.Name))
            {
                fieldDictionary.Add(value.Name, value);
            }
            OnFieldCollectionChanged();
            return result;
		}
        
        /// <summary>
        ///  Merge the fields to an existing fieldcollection. 
        /// </summary>
        /// <param name="list">The fields to add to Fieldcollection</param>
        public void Merge(IList list)
        {
            // Example: with "a" already present, merging fields named "a" and "b" adds only "b".
            // Each check reads the index after the previous add, so repeats inside the merged list
            // are dropped too. Unnamed fields and non-field entries are always added.
            AddInternal(list, true);
        }

        private void AddInternal(IList fields, bool uniqueFields)
        {
            if (fields != null)
            {                
                // Each field is stored as a new object and never as the caller's instance. Entries
                // that are not IField, null included, become null placeholders.
                foreach (object temp in fields)
                {
                    if (temp is Field)
                    {
                        if (temp is FWField)
                        {
                            FWField field = new FWField(temp as FWField);
                            // FWField copies always get the simple type "string", whatever type
                            // the source had.
                            field.FieldType = new SimpleFieldType() {Name = "string"};
                            if (!uniqueFields || (uniqueFields && FindByName(field.Name) == null))
                            {
                                Add(field);
                            }
                        }
                        else if (temp != null)
                        {
                            Field newfield = new Field(temp as Field);
                            if (!uniqueFields || (uniqueFields && FindByName(newfield.Name) == null))
                            {
                                Add(newfield);
                            }
                        }
                    }
                    else if (temp is IField)
                    {
                        Field field = null;

                        if (temp is Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Field)
                        {
                            Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Field collectionField =
                                temp as Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Field;
                            // Only the name and the field type are carried over. A missing
                            // FieldType is built from the Type text only when that text is empty
                            // or "string"; any other Type text leaves FieldType unset here.
                            field = new Field() {Name = collectionField.Name};
                            if (collectionField.FieldType != null)
                            {
                                field.FieldType = collectionField.FieldType;
                            }
                            else if (string.IsNullOrEmpty(collectionField.Type) || collectionField.Type.Equals("string"))
                            {
                                field.FieldType = new SimpleFieldType() {Name = collectionField.Type};
                            }
                                                       
                        }
                        else
                        {
                            IField iField = temp as IField;
                            // The Type text picks the field type: the two known type names give
                            // ListFieldType or SchemaFieldType, and anything else, null included,
                            // gives a SimpleFieldType named by that text.
                            field = new Field() { Name = iField.Name };
                            // CR# 27934 field added to Field Collection did not go through when work with Dataflow
                            // since fieldtype cannot be null
                            if (listFieldTypeString.Equals(iField.Type))
                            {
                                field.FieldType = new ListFieldType();
                            }
                            else if (SchemaFieldTypeString.Equals(iField.Type))
                            {
                                field.FieldType = new SchemaFieldType();
                            }
                            else
                            {
                                field.FieldType = new SimpleFieldType() { Name = iField.Type };
                            }
                        }

                        if (!uniqueFields || (uniqueFields && FindByName(field.Name) == null))
                        {
                            Add(field);
                        }
                    }
                    else
                    {
                        IField field = null;
                        Add(field);
                    }
                }
            }
        }

		public void Remove(IField value)
		{
            InnerList.Remove(value);
            // InnerList.Remove bypasses the CollectionBase hooks, so the index is updated here,
            // after the list removal, which lets it fall back to a remaining field with the same
            // name. A field that is not present still raises the event.
            RemoveFromDictionary(value);
            OnFieldCollectionChanged();
		}

		public int IndexOf(IField value)
		{
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, IField value) 
        {
			InnerList.Insert(index, value);
            // As in Add, an earlier field with the same name stays indexed, even when this one is
            // inserted before it.
            if (!string.IsNullOrEmpty(value?.Name) && !fieldDictionary.ContainsKey(value.Name))
            {
                fieldDictionary.Add(value.Name, value);
            }
            OnFieldCollectionChanged();
        }

		public bool Contains(IField value)
		{
			return InnerList.Contains(value);
		}

		public void SetAt(IField field , int index )
		{
			IField oldField = InnerList[index] as IField;
			InnerList[index] = field;
            RemoveFromDictionary(oldField);
            SetAtDictionary(field);
            OnFieldCollectionChanged();
		}

        private void RemoveFromDictionary(IField field)
        {
            // Acts only when the index holds this exact instance, so removing a duplicate that was
            // never indexed leaves the entry alone. Example: A and B are both named "x" and the
            // index holds x→A; once A is out of the list, x points to B.
            if (!string.IsNullOrEmpty(field?.Name) && fieldDictionary.ContainsKey(field.Name) && fieldDictionary[field.Name] == field)
            {
                fieldDictionary.Remove(field.Name);
                IField other = InnerList.OfType<IField>().FirstOrDefault(f => f.Name == field.Name);
                if (other != null)
                {
                    fieldDictionary.Add(field.Name, other);
                }
            }
        }

        protected override void OnClearComplete()
        {
            fieldDictionary.Clear();
        }

        /// <summary>
        /// Reached through CollectionBase.RemoveAt and List.Remove. Neither this path nor Clear
        /// raises FieldCollectionChanged.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            RemoveFromDictionary(value as IField);
        }

        private void SetAtDictionary(IField field)
        {
            if (!string.IsNullOrEmpty(field?.Name))
            {
                string name = field.Name;
                if (fieldDictionary.ContainsKey(name))
                {
                    fieldDictionary[name] = field;
                }
                else
                {
                    fieldDictionary.Add(name, field);
                }
            }
        }

        public IField FindByName(string name)
        {
            IField value = null;

            if (!string.IsNullOrEmpty(name) && fieldDictionary.ContainsKey(name))
            {
                value = fieldDictionary[name];
            }

            return value;
        }
        protected void OnFieldCollectionChanged()
        {
            if (FieldCollectionChanged != null)
            {
                FieldCollectionChanged(this, EventArgs.Empty);
            }
        }
	}
	
}
