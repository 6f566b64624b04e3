/*
 * Typed list of Folder objects. Add, Remove and Insert raise FolderCollectionChanged. The indexer
 * setter and the inherited members such as Clear and RemoveAt change the list without raising it.
 */
using System;
using System.Collections;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for FolderCollection.
    /// </summary>
    public class FolderCollection : System.Collections.CollectionBase
    {
        public FolderCollection()
        {
        }
        	public Folder this[int index]	
		{
			// An element that is not a Folder makes this cast throw InvalidCastException.
			get {return ( Folder ) this.InnerList[index];}
			set {this.InnerList[index] = value;}
		}	

        public event EventHandler FolderCollectionChanged;
		public int Add( Folder value) 
		{
			int result = this.InnerList.Add(value);
            OnFolderCollectionChanged();
            return result;
		}

		public void Remove( Folder value) 
		{
			// Removing a folder that is not in the list changes nothing, but the event is still
			// raised.
			this.InnerList.Remove(value);
            OnFolderCollectionChanged();
		}

		public int IndexOf( Folder value ) 
		{
			return( this.InnerList.IndexOf(value) );
		}

		public void Insert( int index, Folder value ) 
		{
			this.InnerList.Insert( index, value );
            OnFolderCollectionChanged();
		}

		public bool Contains( Folder value ) 
		{
			return this.InnerList.Contains( value );
		}

        protected void OnFolderCollectionChanged()
        {
            if (FolderCollectionChanged != null)
            {
                FolderCollectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
