using System.Collections.Specialized;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IStageOptions interface.
	/// You should derive your model classes from this class.
	/// </summary>
	public abstract class BaseOptionModel : BaseModel, IStageOptions
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		protected BaseOptionModel()
		{}
		#endregion

		#region IState FeatureControlling
		/// <summary>
		/// This is the set of key/value pairs that can be stored in an
		/// html form like encoded manner. This field is saved by the
		/// host application (EAC or CAC) when the object is dirty to
		/// an XML file.
		/// (cloning of other "Settings" members must also be copied.)
		/// </summary>
		public NameValueCollection Options 
		{
			get { return options; }

			set { options = value; }
		}

		/// <summary>
		/// Copies the all of the data fields from this object to a new object.
		/// </summary>
		/// <returns>A copy of the current object with the same data and null context.</returns>
		public override object Clone()
		{
			// The derived class supplies a fresh instance, and only the options are copied here.
			// Any other state has to be copied by the derived class.
			BaseOptionModel model = this.CreateModel();
			// The collection is copied, so later edits to the clone's options do not reach this
			// model.
			model.options = this.options == null ? null : new NameValueCollection(this.options);
			return model;
		}
		protected abstract BaseOptionModel CreateModel();

		#endregion

		#region Member Variables

		/// <summary>
		/// Null until a caller assigns Options.
		/// </summary>
		NameValueCollection options = null;

		#endregion
	}
}
