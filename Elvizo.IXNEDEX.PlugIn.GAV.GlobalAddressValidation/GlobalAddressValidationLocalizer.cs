/*
 * Supplies the icon, label, tooltip and folder name that show the global address validation stage,
 * by overriding BaseLocalizer properties. The icon is read from a PNG embedded in this assembly,
 * and the three strings come from the project resources.
 */
using System.Reflection;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
	internal class GlobalAddressValidationLocalizer : BaseLocalizer
	{
		public override System.Drawing.Image Image
		{
            get
            {
                System.IO.Stream imageStream = this.GetType().Assembly.GetManifestResourceStream("Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Resources.International.png");
                // Returns null instead of throwing when no embedded resource has exactly this
                // name.
                if (imageStream == null)
                {
                    return null;
                }
                return System.Drawing.Image.FromStream(imageStream);
			}
		}

		public override string Label
		{
			get
			{
				return Properties.Resources.GlobalValidationAddressLabel;
			}
		}

		public override string Tooltip
		{
			get
			{
				return Properties.Resources.GlobalValidateAddressTip;
			}
		}

		public override string Folder
		{
			get
			{
				return Properties.Resources.GlobalValidateAddressFolder;
			}
		}

	}
}
