/*
 * Typed list of ExceptionHandlerDescriptor objects; Add, Remove and Insert each modify the inner
 * list and then raise ExceptionHandlerDescriptorCollectionChanged.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is a strongly-typed collection of ExceptionHandlerDescriptor objects (defined in ExceptionHandlerDescriptor.cs).
	/// </summary>
	public class ExceptionHandlerDescriptorCollection:CollectionBase
	{
        public event EventHandler ExceptionHandlerDescriptorCollectionChanged;
        
        public ExceptionHandlerDescriptorCollection() { }
        
		public ExceptionHandlerDescriptor this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
				return((ExceptionHandlerDescriptor)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(ExceptionHandlerDescriptor value)
		{
			int itemIndex;

			// Null is accepted and stored, and reading it back through the indexer returns null.
			itemIndex = InnerList.Add(value);
			OnExceptionHandlerDescriptorCollectionChanged();
			return(itemIndex);
		}
		public void Remove(ExceptionHandlerDescriptor value)
		{
			InnerList.Remove(value);
			OnExceptionHandlerDescriptorCollectionChanged();
		}
		public int IndexOf(ExceptionHandlerDescriptor value)
		{
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,ExceptionHandlerDescriptor value)
		{
			// Inserting at Count appends, and the event fires after later items have shifted.
			InnerList.Insert(index,value);
			OnExceptionHandlerDescriptorCollectionChanged();
		}
		public bool Contains(ExceptionHandlerDescriptor value)
		{
			// True only for the same instance, since this type has no Equals override.
			return(InnerList.Contains(value));
		}
		protected void OnExceptionHandlerDescriptorCollectionChanged()
		{
			if(ExceptionHandlerDescriptorCollectionChanged != null)
				ExceptionHandlerDescriptorCollectionChanged(this,EventArgs.Empty);
		}
	}
}
