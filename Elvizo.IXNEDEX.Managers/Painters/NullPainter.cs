using Elvizo.IXNEDEX.Managers.Models;
using System;
using System.Drawing;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// The NullPainter object serves as a Painter object if an errorin found retrieving
   /// the desired painter - but not so much as to cause the app to fall down.
   /// May use this as a place holder of sorts...
   /// </summary>
   public class NullPainter : IPainter
   {
      #region IPainter Members

      /// <summary>
      /// The painter ID from the NullPainter - a GUID ensures a set of unique instances.
      /// </summary>
      public string ID
      {
         // Empty unless the parameterless constructor ran; the Exception constructor does not
         // assign a GUID.
         get { return this.id; }
      }
      private string id = string.Empty;

      /// <summary>
      /// The image in the NullPainter - always null...
      /// </summary>
      public Image Image
      {
         get { return null; }
      }

      /// <summary>
      /// The NullPainter tool tip - returns string.Empty
      /// </summary>
      public string Tooltip
      {
         get { return string.Empty; }
      }

      /// <summary>
      /// Stores the model with the painter.
      /// </summary>
      /// <param name="model">The model to associate with the painter.</param>
      public void Initialize(IModel model)
      {
         // Stored but not read anywhere in this class.
         this.model = model;
      }

      /// <summary>
      /// The shutdown is dropped on the floor...
      /// </summary>
      public void Shutdown()
      {
         //intentionally left blank
      }
      #endregion

      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(NullPainter));

      private Exception exception = null;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="e">The Exception that generated the desire to use the NullPainter.
      /// Used to dislay the error, since nothing else will be...</param>
      public NullPainter(Exception e)
      {
         // A painter built for an error must carry the exception that caused it.
         if (e == null)
         {
            throw new ArgumentNullException("e");
         }
         // The id stays empty here, so every painter built this way shares the key "" when stored
         // by ID.
         this.exception = e;
      }

      /// <summary>
      /// No-param constructor
      /// </summary>
      public NullPainter()
      {
         // Only this constructor gives the instance a unique GUID id.
         log.Debug("Constructed");
         this.id = Guid.NewGuid().ToString();
      }

      /// <summary>
      /// Retrieves the Exception assocaited with this painter. Possibly null...
      /// </summary>
      public Exception Exception
      {
         get { return this.exception; }
      }

      private IModel model;
      #region IPainter Members


      public string Label
      {
         get { return string.Empty; }
      }

      /// <summary>
      /// The folder the painter should be associated with.
      /// </summary>
      public string Folder
      {
         get { return string.Empty; }
      }

      /// <summary>
      /// The folder image.
      /// </summary>
      public Image FolderImage
      {
         get { return null; }
      }

      #endregion
   }
}
