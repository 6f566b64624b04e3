/*
 * Concrete painter event carrying a painter ID; null IDs throw.
 */
namespace Elvizo.IXNEDEX.Managers.Painters.Events
{
   public class PainterChangedEvent : PainterEvent
   {
      public PainterChangedEvent(string painterID) : base(painterID)
      {
      }
   }
}
