using Elvizo.IXNEDEX.ApplicationShell.Events;
using System;

namespace Elvizo.IXNEDEX.Managers.Painters.Events
{
   /// <summary>
   /// Represents an event that is related to an IPainter instance, for say, (ie) when the style of the painter has been changed.
   /// </summary>
   public abstract class PainterEvent : AbstractEvent
   {
      /// <summary>
      /// The ID of the IPainter instance unsurping the change.
      /// </summary>
      public string PainterID
      {
         get { return this.painterID; }
      }
      /// <summary>
      /// Protected, so a subclass can reassign it after the constructor's null check.
      /// </summary>
      protected string painterID = string.Empty;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="painterID">The ID of the IPainter instance unsurping the change.</param>
      public PainterEvent(string painterID)
      {
         // Null is rejected, but an empty ID is allowed; a NullPainter built from an exception has
         // one.
         if (painterID == null)
         {
            throw new ArgumentNullException("painterID");
         }
         this.painterID = painterID;
      }
   }
}
