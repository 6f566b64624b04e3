/*
 * Extension helpers for formatting a DateTime through an IFormatter, copying a string list into a
 * StringCollection, and pausing and resuming a control's painting. SuspendDrawing and
 * ResumeDrawing work as a pair, and painting stays off until ResumeDrawing runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    /// <summary>
    /// Extension methods
    /// </summary>
    public static class ExtensionMethods
    {
        public static string ToString(this DateTime dateTime, IFormatter formatter)
        {
            return formatter.Format(dateTime);
        }


        public static StringCollection ToStringCollection(this List<string> list)
        {
            // A null list gives null, not an empty collection, so callers must check the result.
            if (list == null)
                return null;

            var toReturn = new StringCollection();
            toReturn.AddRange(list.ToArray());

            return toReturn;
        }

        /// <summary>
        /// SuspendDrawing on the given control.
        /// </summary>
        /// <param name="control">The control to suspend drawing on.</param>
        public static void SuspendDrawing(this Control control)
        {
            // Sends WM_SETREDRAW with wParam zero straight to the default window procedure, which
            // turns painting off; reading Handle creates the window handle if needed.
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, System.IntPtr.Zero, System.IntPtr.Zero);
            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgSuspendUpdate);
        }
        /// <summary>
        /// ResumeDrawing on the given control.
        /// </summary>
        /// <param name="control">The control to resume drawing on.</param>
        public static void ResumeDrawing(this Control control)
        {
            // A wParam of one turns painting back on.
            System.IntPtr wparam = new System.IntPtr(1);
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam, System.IntPtr.Zero);
            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);
            // Turning redraw back on does not repaint by itself, so the control is invalidated to
            // show changes made while painting was off.
            control.Invalidate();
        }
        private const int WM_SETREDRAW = 0x000B;
    }
}
