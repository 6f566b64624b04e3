using Elvizo.IXNEDEX.Managers.Models;
using Elvizo.IXNEDEX.Utilities;
using System;
using System.Drawing;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// An IPainter that draws overlay images onto the image of another IPainter.
   /// </summary>
   public class OverlayPainter : IPainter
   {
      /// <summary>
      /// Represents the possible ways to position an overlay.
      /// </summary>
      [Flags]
      public enum OverlayPosition
      {
         /// <summary>
         /// Values are single bits, but GetOverlayPoint handles only single values; a combined
         /// value falls to the default, upper left.
         /// </summary>
         UpperLeft = 1,
         UpperRight = 2,
         LowerLeft = 4,
         LowerRight = 8,
      }

      /// <summary>
      /// Logs under DefaultPainter's type, so these entries appear with that logger name.
      /// </summary>
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DefaultPainter));

            /// <summary>
      /// The original painter.
      /// </summary>
      private readonly IPainter originalPainter;

      /// <summary>
      /// The overlay images.
      /// </summary>
      private string[] overlayImages;

      /// <summary>
      /// The position of the overlay.
      /// </summary>
      private OverlayPosition[] overlayPositions;

      /// <summary>
      /// The overlay's tool tip.
      /// </summary>
      private readonly string overlayTooltip;

      /// <summary>
      /// Whether to show an overlay.
      /// </summary>
      private bool[] showOverlays;

      /// <summary>
      /// Leaves the overlay arrays unset; a subclass must call SetOverlays before Image,
      /// ShowOverlay or the index helpers are used.
      /// </summary>
      protected OverlayPainter(string overlayTooltip, IPainter originalPainter)
      {
         this.originalPainter = originalPainter;
         this.overlayTooltip = overlayTooltip;
      }

      /// <summary>
      /// Create a new OverlayPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the OverlayPainter.</param>
      /// <param name="overlayImage">The image to show overlaid onto the base image.</param>
      public OverlayPainter(IPainter originalPainter, String overlayImage)
         : this(originalPainter, overlayImage, OverlayPosition.UpperLeft, null)
      {
      }

      /// <summary>
      /// Create a new OverlayPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the OverlayPainter.</param>
      /// <param name="overlayImage">The image to show overlaid onto the base image.</param>
      /// <param name="overlayPosition">The position within the base image to position the overlay image.</param>
      public OverlayPainter(IPainter originalPainter, String overlayImage, OverlayPosition overlayPosition)
         : this(originalPainter, overlayImage, overlayPosition, null)
      {
      }

      /// <summary>
      /// Create a new OverlayPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the OverlayPainter.</param>
      /// <param name="overlayImage">The image to show overlaid onto the base image.</param>
      /// <param name="overlayTooltip">The overlay's tool tip.</param>
      public OverlayPainter(IPainter originalPainter, String overlayImage, String overlayTooltip)
         : this(originalPainter, overlayImage, OverlayPosition.UpperLeft, overlayTooltip)
      {
      }

      /// <summary>
      /// Create a new OverlayPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the OverlayPainter.</param>
      /// <param name="overlayImage">The image to show overlaid onto the base image.</param>
      /// <param name="overlayPosition">The position within the base image to position the overlay image.</param>
      /// <param name="overlayTooltip">The overlay's tool tip.</param>
      public OverlayPainter(IPainter originalPainter, String overlayImage, OverlayPosition overlayPosition, String overlayTooltip)
      {
         // Keeps a reference to the base painter; ID, Label, Folder and FolderImage all delegate
         // to it.
         this.originalPainter = originalPainter;
         this.overlayImages = new string[] { overlayImage };
         this.overlayPositions = new OverlayPosition[] { overlayPosition };
         this.overlayTooltip = overlayTooltip;
         // A single overlay is shown by default; ShowOverlay toggles it.
         this.showOverlays = new bool[] { true };

         log.DebugFormat("Created OverlayPainter with overlay image {0} and tooltip {1}", overlayImage, overlayTooltip);
      }

      /// <summary>
      /// Clamps each side of the overlay on its own. Example: overlay 32x10 on a 24x24 background
      /// gives 24x10.
      /// </summary>
      private Size GetOverlaySize(Image imageBack, Image imageFront)
      {
         // Get the RAW sizes for convenience later
         int backgroundImageSizeWidth = imageBack.Size.Width;
         int backgroundImageSizeHeight = imageBack.Size.Height;

         int overlayImageSizeWidth = imageFront.Size.Width;
         int overlayImageSizeHeight = imageFront.Size.Height;

         // See if we need to crop the overlay image
         Size sizeOverlay;
         // Only oversized sides are clamped; smaller overlays keep their native size.
         if (overlayImageSizeWidth > backgroundImageSizeWidth || overlayImageSizeHeight > backgroundImageSizeHeight)
         {
            sizeOverlay =
               new Size(
                  (overlayImageSizeWidth > backgroundImageSizeWidth) ? backgroundImageSizeWidth : overlayImageSizeWidth,
                  (overlayImageSizeHeight > backgroundImageSizeHeight) ? backgroundImageSizeHeight : overlayImageSizeHeight
                  );
         }
         else
         {
            sizeOverlay = imageFront.Size;
         }
         return sizeOverlay;
      }

      /// <summary>
      /// Places the clamped overlay flush against the chosen corner.
      /// </summary>
      private Point GetOverlayPoint(Image imageBack, Image imageFront, OverlayPosition overlayPosition)
      {
         Size sizeOverlay = GetOverlaySize(imageBack, imageFront);

         // Calc the gap 
         int gapX = (imageBack.Size.Width - sizeOverlay.Width);
         int gapY = (imageBack.Size.Height - sizeOverlay.Height);

         switch (overlayPosition)
         {
            case OverlayPosition.UpperLeft:
               return new Point(0, 0);

            case OverlayPosition.UpperRight:
               return new Point(gapX, 0);

            case OverlayPosition.LowerLeft:
               return new Point(0, gapY);

            case OverlayPosition.LowerRight:
               return new Point(gapX, gapY);

            default:
               return new Point(0, 0);
         }
      }

      /// <summary>
      /// Builds a new composite on every call to Image, drawing each shown overlay in array order
      /// so later ones paint over earlier ones.
      /// </summary>
      private Image GetImage()
      {
         // Works on a clone so the base painter's image is left unchanged; a null base image
         // throws here, before the try block.
         Image background = (Image)this.originalPainter.Image.Clone();

         for (int i = 0; i < overlayImages.Length; i++)
         {
            // Loops over overlayImages; showOverlays and overlayPositions must be at least as
            // long.
            if (showOverlays[i])
            {
               try
               {
                  // Replace the background with an image with an overlay
                  Image backgroundImage = background;
                  Image overlayImage = ImageManager.GetImage(overlayImages[i]);

                  // A missing overlay image is skipped, so the remaining overlays still draw.
                  if (backgroundImage != null && overlayImage != null)
                  {
                     Image overlayedImage = backgroundImage;
                     // Draws straight onto the clone, so each overlay adds to the result of the
                     // previous one.
                     using (Graphics graphics = Graphics.FromImage(backgroundImage))
                     {
                        // Create a new canvas for the new image
                        graphics.DrawImageUnscaled(backgroundImage, 0, 0);

                        // Get the overlay size and point to use for the overlay image
                        Size sizeOverlay = GetOverlaySize(backgroundImage, overlayImage);
                        // Size and point come from the same clamping, so the overlay never draws past
                        // the background edge.
                        Point pointOverlay = GetOverlayPoint(backgroundImage, overlayImage, overlayPositions[i]);

                        // Will perform cropping based on our point and size...
                        graphics.DrawImage(overlayImage, pointOverlay.X, pointOverlay.Y, sizeOverlay.Width, sizeOverlay.Height);
                        graphics.Save();
                     }

                     background = overlayedImage;
                  }
                  else
                  {
                     log.Debug("Either background or overlay image is undefined");
                  }
               }
               catch (Exception e)
               {
                  // Any drawing failure is logged and that overlay skipped; the image built so far
                  // is still returned.
                  log.Error(e);
               }
            }
         }

         return background;
      }

      /// <summary>
      /// Out-of-range indexes are ignored silently.
      /// </summary>
      protected void ShowOverlayIndex(bool show, int overlayIndex)
      {
         if (overlayIndex >= 0 && overlayIndex < this.showOverlays.Length)
         {
            this.showOverlays[overlayIndex] = show;
         }
      }

      /// <summary>
      /// Out-of-range indexes read as not shown instead of throwing.
      /// </summary>
      protected bool IsShowingOverlayIndex(int overlayIndex)
      {
         return (overlayIndex >= 0 && overlayIndex < this.showOverlays.Length && this.showOverlays[overlayIndex]);
      }

      /// <summary>
      /// Replaces all three arrays by reference. They must be the same length, because GetImage
      /// indexes them in step.
      /// </summary>
      protected void SetOverlays(string[] images, OverlayPosition[] positions, bool[] show)
      {
         this.overlayImages = images;
         this.overlayPositions = positions;
         this.showOverlays = show;
      }

      /// <summary>
      /// Specifies whether an overlay is to be shown or not.
      /// </summary>
      public bool ShowOverlay
      {
         // Only meaningful for single-overlay painters; with several overlays it reads false and
         // writes are ignored.
         get { return (this.showOverlays.Length == 1) ? this.showOverlays[0] : false; }
         set { if (this.showOverlays.Length == 1) this.showOverlays[0] = value; }
      }


      #region IPainter Implementation

      /// <summary>
      /// The ID of the IPainter instance.
      /// </summary>
      public string ID
      {
         // Shares the base painter's ID, so both cannot be held in the same PainterCache.
         get { return this.originalPainter.ID; }
      }

      /// <summary>
      /// The Image of the IPainter instance.
      /// </summary>
      public Image Image
      {
         get { return GetImage(); }
      }

      /// <summary>
      /// The ToolTip of the IPainter instance.
      /// </summary>
      public string Tooltip
      {
         // Falls back to the base tooltip only when no overlay tooltip was given (null); an empty
         // string still overrides it.
         get { return this.overlayTooltip ?? this.originalPainter.Tooltip; }
      }

      public string Label
      {
         get { return this.originalPainter.Label; }
      }

      /// <summary>
      /// The folder the painter should be associated with.
      /// </summary>
      public string Folder
      {
         get { return this.originalPainter.Folder; }
      }

      /// <summary>
      /// The folder image.
      /// </summary>
      public Image FolderImage
      {
         get { return this.originalPainter.FolderImage; }
      }

      /// <summary>
      /// Initializes the IPainter instance with a given IModel instance.
      /// </summary>
      /// <param name="model">The IModel instance with which to Initialize the IPainter instance.</param>
      public void Initialize(IModel model)
      {
         log.Debug("Initialized");
      }

      /// <summary>
      /// Shuts down any components in use by the IPainter instance.
      /// </summary>
      public void Shutdown()
      {
         // The wrapped painter is not shut down here; its owner must do that.
         return;
      }

      #endregion
   }
}
