using System;
using System.Runtime.InteropServices;

namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    public class Win32HandleRetriever : IHandleRetriever
    {
        [DllImport( "kernel32.dll" )]
        static extern IntPtr GetCurrentProcess();

        [DllImport( "User32.dll" )]
        static extern uint GetGuiResources( IntPtr hProcess, uint uiFlags );

        /// <summary>
        /// This number fluctuates depending on current focus of a control or window.  It has been determined that this value does not
        /// include basic GDI, which is far too volatile.  Using this metric on logging could be problematic as it may account for other stuff 
        /// going on with a user, such as toolbar context menus, screen saver.  But it was helpful in explaining this prolific leaking object case.
        /// </summary>
        /// <returns>The Handle count from the Win32 api</returns>
        public int GetUserHandles()
        {
            // Flag 1 is GR_USEROBJECTS, which counts USER objects. GetCurrentProcess returns a
            // pseudo-handle that needs no closing. A result of 0 can also mean the call failed.
            try
            {
                return Convert.ToInt32( GetGuiResources( GetCurrentProcess(), 1 ) );
            }
            catch ( Exception e ) when ( e is DllNotFoundException || e is EntryPointNotFoundException )
            {
                return 0;
            }
        }
    }
}
