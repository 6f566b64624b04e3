/*
 * Acts as a Spring object post-processor: before each object is initialized, it passes every field
 * yielded by the configured scanners to the setter. The instance itself only picks the resource
 * manager (by its assembly). The fields are bound to whatever objects the scanners captured. The
 * instance is returned unchanged in both phases.
 */
using Spring.Objects.Factory.Config;

using Elvizo.IXNEDEX.Utilities.I18N.Scanners;
using Elvizo.IXNEDEX.Utilities.I18N.Setters;

namespace Elvizo.IXNEDEX.Utilities.I18N
{
	public class LocalizationVisitor : IObjectPostProcessor
	{
		#region Private members
		private ILocalizerScanner[] scanners;
		private ILocalizationSetter setter;
		#endregion

		#region Public Properties
		public ILocalizerScanner[] LocalizerScanners
		{
			set { scanners = value;  }
			get { return scanners;   }
		}
		public ILocalizationSetter LocalizationSetter
		{
			set { setter = value;  }
			get { return setter;   }
		}
		#endregion

        #region IObjectPostProcessor Interface Implementation
        public object PostProcessBeforeInitialization(object instance, string name)
        {
            // Nothing is localized until both LocalizerScanners and LocalizationSetter have been
            // assigned.
            if (scanners != null && setter != null)
            {
				foreach (ILocalizerScanner scanner in scanners)
				foreach ( ILocalizableField field in scanner.LocalizableFields )
					setter.SetValue(field, instance);
            }
            return instance;
        }

		public object PostProcessAfterInitialization(object instance, string name)
		{
			return instance;
		}
        #endregion
    }
}
