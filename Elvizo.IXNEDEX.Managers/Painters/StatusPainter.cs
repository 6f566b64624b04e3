using System;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// An IPainter that wraps another IPainter and extents it with the functionality of IStatusPainter.
   /// </summary>
   public class StatusPainter : OverlayPainter, IStatusPainter
   {
      /// <summary>
      /// The remote service overlay index.
      /// </summary>
      private const int REMOTE_SERVICE_INDEX = 3;
      /// <summary>
      /// The error overlay index.
      /// </summary>
      private const int ERROR_INDEX = 2;
      /// <summary>
      /// The warning overlay index.
      /// </summary>
      private const int WARNING_INDEX = 1;
      /// <summary>
      /// The report overlay index.
      /// </summary>
      private const int REPORT_INDEX = 0;
      /// <summary>
      /// Indexes 4 and 5 follow the four older overlays; each index must match its slot in the
      /// arrays built in the constructor.
      /// </summary>
      private const int STAGE_UNCONFIG_INDEX = 4;
      private const int STAGE_ERROR_INDEX = 5;


      /// <summary>
      /// Create a new StatusPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the StatusPainter.</param>
      public StatusPainter(IPainter originalPainter)
         : this(originalPainter, null)
      {
      }

      /// <summary>
      /// Create a new StatusPainter based on an existing IPainter.
      /// </summary>
      /// <param name="originalPainter">The base painter to use for the StatusPainter.</param>
      /// <param name="toolTip">A tool tip String.</param>
      public StatusPainter(IPainter originalPainter, String toolTip)
         : base(toolTip, originalPainter)
      {
         // Overlay image and position settings
         string[] overlayImages = new string[] { "report.png", "warning24.png", "error.png", "remoteServiceOverlay.png", "unConfig.png", "error.png" };
         // Every overlay sits upper left, so overlays shown together are drawn over one another in
         // index order.
         OverlayPosition[] overlayPositions = new OverlayPosition[6] { OverlayPosition.UpperLeft, OverlayPosition.UpperLeft, OverlayPosition.UpperLeft, OverlayPosition.UpperLeft, OverlayPosition.UpperLeft, OverlayPosition.UpperLeft };

         // Overlay Shown?
         bool[] show = new bool[] { false, false, false, false, false, false };

         // Set the overlays based on these settings
         SetOverlays(overlayImages, overlayPositions, show);
      }

      #region IStatusPainter Members

      /// <summary>
      /// Whether to show an error overlay.
      /// </summary>
      public bool Error
      {
         get { return IsShowingOverlayIndex(ERROR_INDEX); }
         set { ShowOverlayIndex(value, ERROR_INDEX); }
      }

      /// <summary>
      /// Whether to show a warning overlay.
      /// </summary>
      public bool Warning
      {
         get { return IsShowingOverlayIndex(WARNING_INDEX); }
         set { ShowOverlayIndex(value, WARNING_INDEX); }
      }

      /// <summary>
      /// Whether to show a report overlay.
      /// </summary>
      public bool Report
      {
         get { return IsShowingOverlayIndex(REPORT_INDEX); }
         set { ShowOverlayIndex(value, REPORT_INDEX); }
      }

      /// <summary>
      /// Whether to show a remote service overlay.
      /// </summary>
      public bool RemoteServer
      {
         get { return IsShowingOverlayIndex(REMOTE_SERVICE_INDEX); }
         set { ShowOverlayIndex(value, REMOTE_SERVICE_INDEX); }
      }

      /// <summary>
      /// Whether to show a stage unconfig overlay.
      /// </summary>
      public bool StageUnConfig
      {
         get { return IsShowingOverlayIndex(STAGE_UNCONFIG_INDEX); }
         set { ShowOverlayIndex(value, STAGE_UNCONFIG_INDEX); }
      }

      /// <summary>
      /// Whether to show a stage error overlay.
      /// </summary>
      public bool StageError
      {
         get { return IsShowingOverlayIndex(STAGE_ERROR_INDEX); }
         set { ShowOverlayIndex(value, STAGE_ERROR_INDEX); }
      }


      #endregion
   }
}
