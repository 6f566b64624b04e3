using System;

namespace Elvizo.IXNEDEX.Controls {
    
	//
	//	This class provides periodic clean up of caches in Infragistics
	//	program.  This is necessary when the developer does not release memory associated
	//	with an Infragisitics control.
	//
	internal class PeriodicInfragisticsCleaner {
		private readonly InfragisticsCleaner infragisticsCleaner = new InfragisticsCleaner();
		
		/// <summary>
		/// Minimum time between cleans, in milliseconds: 60000 ms is one minute.
		/// </summary>
		private const int THRESHOLD = 60000;
		
		/// <summary>
		/// Static, so every instance shares the one throttle; MinValue makes the first call always
		/// clean.
		/// </summary>
		private static DateTime lastCleanTime = DateTime.MinValue;
		
		public void Clean() {
			DateTime now = DateTime.Now;
			// Calls within a minute of the last clean do nothing.
			if ((now - lastCleanTime).TotalMilliseconds > THRESHOLD) {
				infragisticsCleaner.Clean();
				lastCleanTime = now;
			}
		}
	}//end class
}//end namespace
