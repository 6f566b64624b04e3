/*
 * Event reporting whether a save succeeded; the flag is fixed by the constructor and is read-only
 * afterwards.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class AfterSaveEvent : AbstractEvent
    {
        private bool isSaveSucceed;
        public bool IsSaveSucceed
        {
            get { return isSaveSucceed; }
        }

        public AfterSaveEvent(bool saveStatus)
        {
            isSaveSucceed = saveStatus;
        }
    }
}
