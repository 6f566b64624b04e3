using Elvizo.IXNEDEX.Managers.Models;
using Elvizo.IXNEDEX.Utilities;
using System;
using System.Drawing;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// This class represents a generic painter object.
   /// </summary>
   public class DefaultPainter : IPainter
   {
      /// <summary>
      /// Logger shared by every instance; only LoadImage and Initialize write to it.
      /// </summary>
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DefaultPainter));

      /// <summary>
      /// Stays null when the parameterless constructor is used, so ID can be null and
      /// PainterCache.Add skips such a painter.
      /// </summary>
      private string id = null;
      private Image image = null;
      private string imageName = null;
      private string imageEncodedString = null;
      /// <summary>
      /// Tooltip and label start empty rather than null so callers can use them without a null
      /// check.
      /// </summary>
      private string tooltip = string.Empty;
      private string label = string.Empty;

      /// <summary>
      /// Leaves id, image and names null; nothing is loaded until another constructor runs.
      /// </summary>
      public DefaultPainter()
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="image">The image instance that will be associated with the painter object.</param>
      public DefaultPainter(Image image)
      {
         // Create a unique ID
         this.id = Guid.NewGuid().ToString();
         // The image is stored as given, with no lookup and no null check, so Image may return
         // null.
         this.image = image;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="imageName">The image name that will be used to find the associated Image instance.</param>
      public DefaultPainter(string imageName)
         : this(imageName, false)
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="imageNameOrEncodedString">Either the image name or its encoded string;</param>
      /// <param name="isImageEncodedString">States whether the first parameter is an encoded string or not.</param>
      public DefaultPainter(string imageNameOrEncodedString, bool isImageEncodedString)
         : this(imageNameOrEncodedString, isImageEncodedString, string.Empty)
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="imageNameOrEncodedString">Either the image name or its encoded string;</param>
      /// <param name="isImageEncodedString">States whether the first parameter is an encoded string or not.</param>
      /// <param name="newLabel">The label to display on the pointer</param>
      public DefaultPainter(string imageNameOrEncodedString, bool isImageEncodedString, string newLabel)
         : this(imageNameOrEncodedString, isImageEncodedString, newLabel, string.Empty)
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="imageNameOrEncodedString">Either the image name or its encoded string;</param>
      /// <param name="isImageEncodedString">States whether the first parameter is an encoded string or not.</param>
      /// <param name="newLabel">The label to display on the pointer</param>
      /// <param name="newTooltip">The tooltip to display for the pointer</param>
      public DefaultPainter(string imageNameOrEncodedString, bool isImageEncodedString, string newLabel, string newTooltip)
      {
         // Create a unique ID
         this.id = Guid.NewGuid().ToString();
         // Exactly one of imageName and imageEncodedString is set, and LoadImage tries only the
         // one that is set.
         if (isImageEncodedString)
         {
            this.imageEncodedString = imageNameOrEncodedString;
         }
         else
         {
            this.imageName = imageNameOrEncodedString;
         }
         this.label = newLabel;
         this.tooltip = newTooltip;
         // Runs last, after the name or encoded string is stored, because LoadImage reads those
         // fields.
         LoadImage();
      }

      /// <summary>
      /// On a failed lookup the image stays null and only an error is logged, so construction never
      /// fails on a missing image.
      /// </summary>
      private void LoadImage()
      {
         if (this.imageName != null)
         {
            // Looks the image up by name through ImageManager.
            Image foundImage = ImageManager.GetImage(this.imageName);
            if (foundImage != null)
            {
               this.image = foundImage;
            }
            else
            {
               log.ErrorFormat("Did not find image {0}", this.imageName);
            }
         }
         else if (this.imageEncodedString != null)
         {
            // Decodes the image from its string form instead of looking it up by name.
            Image foundImage = Elvizo.IXNEDEX.Utilities.ImageConverter.StringToImage(this.imageEncodedString);
            if (foundImage != null)
            {
               this.image = foundImage;
            }
            else
            {
               // Logs the whole encoded string, which can make a long log line.
               log.ErrorFormat("Did not find image {0}", this.imageEncodedString);
            }
         }
      }

      #region IPainter Members

      /// <summary>
      /// Get the ID  for the painter.
      /// </summary>
      public string ID
      {
         get { return this.id; }
      }

      /// <summary>
      /// Get the image for the painter.
      /// </summary>
      public Image Image
      {
         get { return this.image; }
      }

      /// <summary>
      /// The tooltip for the painter.
      /// </summary>
      public string Tooltip
      {
         get { return this.tooltip; }
         set { this.tooltip = value; }
      }

      /// <summary>
      /// Initialize the painter.
      /// </summary>
      /// <param name="model">The model to associate with the painter.</param>
      public void Initialize(IModel model)
      {
         // The model is not kept; this painter does not depend on it.
         log.Debug("Initialized");
      }

      /// <summary>
      /// Shutdown the painter.
      /// </summary>
      public void Shutdown()
      {
         // Drops the image reference only; the image is not disposed and no other field is
         // cleared.
         this.image = null;
      }

      /// <summary>
      /// Returns the label to be associated with the painter
      /// </summary>
      public string Label
      {
         get { return this.label; }
      }


      /// <summary>
      /// The folder the painter should be associated with.
      /// </summary>
      public string Folder
      {
         // Always empty; this painter belongs to no folder.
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
