/*
 * A list field type, always named "ListFieldType" by its constructor, whose element type is held
 * in Item.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// Summary description for JSListFieldType.
	/// </summary>
	public class ListFieldType: FieldType
	{
		#region Public Constants
		public const string LIST_TYPE_STRING = "ListFieldType";
		#endregion

		#region Default Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public ListFieldType()
		{
			this.Name = ListFieldType.LIST_TYPE_STRING;
		}
		#endregion

		#region Item property
		public IFieldType Item
		{
			get { return this.item; }
			set { this.item = value; }
		}
		#endregion

		#region General overrides
		public override bool Equals(object obj)
		{
			var compared = obj as ListFieldType;
			// Two list types are equal when their item types have the same name, and both must
			// have Item set.
			return compared != null && compared.item.Name == item.Name;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		
		#region ICloneable Members

		public override object Clone()
		{
			// Copies the name and deep-clones Item when it is present, leaving a null Item null in
			// the copy.
			var copy = new ListFieldType {Name = Name};

			if (Item != null)
			{
			    copy.Item = Item.Clone() as IFieldType;
			}
			return copy;
		}

	    #endregion

		#region Private Members
		private IFieldType item = null;
		#endregion
	}
}
