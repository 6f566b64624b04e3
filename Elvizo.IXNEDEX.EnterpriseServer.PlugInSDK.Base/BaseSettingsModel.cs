using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IStageSettings interface.
	/// You should derive your model classes from this class.
	/// </summary>
	public abstract class BaseSettingsModel : BaseModel, IStageSettings
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected BaseSettingsModel()
		{
		}

		#region IState FeatureControlling

		/// <summary>
		/// This is the set of key/value pairs that can be stored in an
		/// html form like encoded manner. This field is saved by the
		/// host application (EAC or CAC) when the object is dirty to
		/// an XML file.
		/// (cloning of other "Settings" members must also be copied.)
		/// </summary>
		public string Settings { get; set; }

		/// <summary>
		/// Settings is an immutable string, so copying the reference gives an independent value.
		/// CreateModel supplies the new instance, and any other members must be copied by the
		/// derived class.
		/// </summary>
		public override object Clone()
		{
			BaseSettingsModel model = this.CreateModel();
			model.Settings = this.Settings;
			return model;
		}
		protected abstract BaseSettingsModel CreateModel();
		#endregion
	}
}
