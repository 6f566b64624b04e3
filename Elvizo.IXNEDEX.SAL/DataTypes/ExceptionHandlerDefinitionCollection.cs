/*
 * Typed list of ExceptionHandlerDefinition objects. Every Add, Remove and Insert first changes the
 * inner list and then raises ExceptionHandlerDefinitionCollectionChanged with empty arguments, so
 * handlers see the new contents.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is a strongly-typed collection of ExceptionHandlerDefinition objects (defined in ExceptionHandlerDefinition.cs).
	/// </summary>
	public class ExceptionHandlerDefinitionCollection:CollectionBase
	{
        public event EventHandler ExceptionHandlerDefinitionCollectionChanged;
        
        public ExceptionHandlerDefinitionCollection() { }

        public ExceptionHandlerDefinition this[int index]
		{
			get
			{
				return((ExceptionHandlerDefinition)InnerList[index]);
			}
			set
			{
				// No event here, so replacing an entry by index is silent.
				InnerList[index] = value;
			}
		}
		public int Add(ExceptionHandlerDefinition value)
		{
			int itemIndex;

			itemIndex = InnerList.Add(value);
			OnExceptionHandlerDefinitionCollectionChanged();
			return(itemIndex);
		}
		public void Remove(ExceptionHandlerDefinition value)
		{
			// Matching uses Equals, which is reference equality for this type, and the event fires
			// even when nothing was removed.
			InnerList.Remove(value);
			OnExceptionHandlerDefinitionCollectionChanged();
		}
		public int IndexOf(ExceptionHandlerDefinition value)
		{
			// Returns -1 if the definition is not present.
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,ExceptionHandlerDefinition value)
		{
			InnerList.Insert(index,value);
			OnExceptionHandlerDefinitionCollectionChanged();
		}
		public bool Contains(ExceptionHandlerDefinition value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnExceptionHandlerDefinitionCollectionChanged()
		{
			if(ExceptionHandlerDefinitionCollectionChanged != null)
				ExceptionHandlerDefinitionCollectionChanged(this,EventArgs.Empty);
		}
	}
}
