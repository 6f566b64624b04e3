/*
 * Describes one directory listing entry: whether it is a directory, its last modified time, its
 * name and its size. Each set raises PropertyChanged tagged with the changed property.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for DirectoryItem in the SharedRepository schema.
	/// </summary>
	public class DirectoryItem
	{
        public event PropertyEventHandler PropertyChanged;
		internal bool		_directory;
		/// <summary>
		/// Holds DateTime.MinValue until set.
		/// </summary>
		internal DateTime	_lastModifiedDate;
		internal string		_name;
		/// <summary>
		/// A long, so sizes beyond the int range fit.
		/// </summary>
		internal long		_size;

		public DirectoryItem()
		{
		}
		public bool directory
		{
			get
			{
				return(_directory);
			}
			set
			{
				_directory = value;
                // Fires on every assignment, even with an unchanged value.
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.directory));
			}
		}
		public DateTime lastModifiedDate
		{
			get
			{
				return(_lastModifiedDate);
			}
			set
			{
				_lastModifiedDate = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.lastModifiedDate));
			}
		}
		public string name
		{
			get
			{
				return(_name);
			}
			set
			{
				_name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
			}
		}
		public long size
		{
			get
			{
				return(_size);
			}
			set
			{
				_size = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.size));
			}
		}
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
	}
}
