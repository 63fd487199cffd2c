using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
    /// <summary>
    /// This class allows you to tap the current thread's keyboard and mouse inputs
    /// 
    /// Use the Start method to start capturing events and the Stop method to stop the capture.
    /// The events OnMouseActivity, OnKeyActivity and OnKeyDown are exposed
    /// </summary>
    public class UserActivityHook
    {
        #region PInvoke Stuff

        // Constant for Windows Hook
        private const int HC_ACTION = 0;

        // Constant for Low Level Mouse Windows Hook
        private const int WH_MOUSE_LL = 14;

        // Constant for Keyboard Windows Hook
        private const int WH_KEYBOARD = 2;

        // Constant for Mouse Hook
        private const int WH_MOUSE = 7;

        // Constants for Mouse Messages
        private const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// These are fixed Win32 message ids. The switch in MouseHookProc compares the hook's
        /// wParam against them.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;
        /// <summary>
        /// No case in the switch sets a button for these ids.
        /// </summary>
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDBLCLK = 0x0206;
        private const int WM_MBUTTONDBLCLK = 0x0209;
        private const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, which PtrToStructure relies on
        /// when reading native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// PtrToStructure fills fields by position. Reordering or resizing any field shifts every
        /// field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class MouseLLHookStruct
        {
            public POINT pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        /// <summary>
        /// Delegate for the windows hook callback.
        /// </summary>
        private delegate int HookProc(int nCode, int wParam, IntPtr lParam);

        // Declaring Global objects
        private int mMouseHookHandle = 0;
        /// <summary>
        /// Held by the instance so the delegate passed to native code is not collected while the hook is live.
        /// Each instance keeps its own, and each Start that installs a hook replaces it.
        /// </summary>
        private HookProc mMouseHookProcedure;

        /// <summary>
        /// A value of 0 means no keyboard hook is installed. Start and Stop both test for it.
        /// </summary>
        private int mKeyHookHandle = 0;
        private HookProc mKeyHookProcedure;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a zero handle came back.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto,
            CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern int SetWindowsHookEx(int idHook,
                    HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto,
            CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern int UnhookWindowsHookEx(int idHook);

        /// <summary>
        /// No SetLastError here. The result is handed back to Windows unchanged and is never
        /// checked.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto,
            CallingConvention = CallingConvention.StdCall)]
        private static extern int CallNextHookEx(int idHook, int nCode,
                    int wParam, IntPtr lParam);
        #endregion

        #region Events

        /// <summary>
        /// Occurs when the user moves or clicks the mouse.
        /// </summary>
        public event MouseHookEventHandler OnMouseActivity;
        /// <summary>
        /// Delegate for mouse event handler.
        /// </summary>
        public delegate void MouseHookEventHandler(object xiSender, MouseHookEventArgs e);

        /// <summary>
        /// Key activity event.
        /// </summary>
        public event KeyHookEventHandler OnKeyActivity;

        /// <summary>
        /// Delegate for handling Key events.
        /// </summary>
        public delegate void KeyHookEventHandler(object xiSender, EventArgs e);

        /// <summary>
        /// Occurs when a key is pressed
        /// </summary>
        public event KeyDownEventHandler OnKeyDown;

        /// <summary>
        /// Delegate for handling Key Down event.
        /// </summary>
        public delegate void KeyDownEventHandler(object xiSender, KeyEventArgs e);

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UserActivityHook"/> class.
        /// </summary>
        public UserActivityHook()
        {
            // The constructor installs both hooks at once, so creating the object can throw
            // Win32Exception. The hooks watch only the thread that constructs it.
            Trace.Write(eTraceLevel.INFO, "Entry: UserActivityHook.UserActivityHook()");
            Start();
            Trace.Write(eTraceLevel.INFO, "Exit : UserActivityHook.UserActivityHook()");
        }
        #endregion
        #region Destructors
        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="UserActivityHook"/> is reclaimed by garbage collection.
        /// </summary>
        ~UserActivityHook()
        {
            // A finalizer must not throw, so Stop is called with exceptions off and any unhook
            // failure is ignored.
            Trace.Write(eTraceLevel.INFO, "Entry: UserActivityHook.~UserActivityHook()");
            //True signifies that we want mouse and key hooks to unadvise no matter what
            Stop(true, true, false);
            Trace.Write(eTraceLevel.INFO, "Exit : UserActivityHook.~UserActivityHook()");
        }
        #endregion

        #region Public API
        /// <summary>
        /// Installs both mouse and keyboard hooks and starts rasing events
        /// </summary>
        /// <exception cref="Win32Exception">Any windows problems.</exception>
        public void Start()
        {
            Trace.Write(eTraceLevel.INFO, "Entry: UserActivityHook.Start()");
            // install Mouse hook only if it is not installed
            if (mMouseHookHandle == 0)
            {
                // Kept in a field to avoid GC to clean it up.
                mMouseHookProcedure = new HookProc(MouseHookProc);

                // A zero module handle with a thread id installs a hook for this thread only. If
                // this fails, the error code is read before Stop runs, because Stop's unhook calls
                // could overwrite it. Stop runs without throwing, so the original error is the one
                // raised.
                mMouseHookHandle = SetWindowsHookEx(WH_MOUSE,
                                    mMouseHookProcedure,
                                    IntPtr.Zero,
                                    AppDomain.GetCurrentThreadId());

                //If SetWindowsHookEx fails.
                if (mMouseHookHandle == 0)
                {
                    //Returns the error code returned by the last unmanaged function called using platform invoke that has the DllImportAttribute.SetLastError flag set. 
                    int lLastError = Marshal.GetLastWin32Error();

                    //do cleanup
                    Stop(true, true, false);

                    //Initializes and throws a new instance of the Win32Exception class with the specified error. 
                    throw new Win32Exception(lLastError);
                }
            }

            // install Keyboard hook only if it is not installed
            if (mKeyHookHandle == 0)
            {
                // Kept in a field to avoid GC to clean it up.
                mKeyHookProcedure = new HookProc(KeyHookProc);
                // Failure here also undoes the mouse hook installed just above, so the object is
                // never left half hooked.
                mKeyHookHandle = SetWindowsHookEx(WH_KEYBOARD,
                            mKeyHookProcedure,
                            IntPtr.Zero,
                            AppDomain.GetCurrentThreadId());

                //If SetWindowsHookEx fails.
                if (mKeyHookHandle == 0)
                {
                    //Returns the error code returned by the last unmanaged function called using platform invoke that has the DllImportAttribute.SetLastError flag set. 
                    int lErrorCode = Marshal.GetLastWin32Error();

                    //do cleanup
                    Stop(true, true, false);

                    //Initializes and throws a new instance of the Win32Exception class with the specified error. 
                    throw new Win32Exception(lErrorCode);
                }
            }
            Trace.Write(eTraceLevel.INFO, "Entry: UserActivityHook.Start()");
        }

        /// <summary>
        /// Uninstalls both the mouse and the keyboard hooks.
        /// This is a wrapper around the 
        /// <see cref="Stop(bool,bool,bool)">Stop</see> function.
        /// </summary>
        ///<seealso cref="Stop(bool,bool,bool)"></seealso>
        public void Stop()
        {
            // Exceptions are on here. If unhooking the mouse fails, the throw happens before the
            // keyboard block, leaving that hook installed.
            Stop(true, true, true);
        }

        /// <summary>
        /// Stops the hotkeys and or keys from being broadcasted.
        /// </summary>
        /// <param name="xiUninstallMouseHook">Uninstalls the mouse hook.</param>
        /// <param name="xiUninstallKeyHook">Uninstalls the key hook.</param>
        /// <param name="xiThrowExceptions">if set to <c>true</c> functions will throw exceptions.</param>
        /// <exception cref="Win32Exception">Any windows problems.</exception>
        /// <remarks>
        /// <para>The three parameters are so that finalisers can be 
        /// written for each object.
        /// </para>
        /// </remarks>
        public void Stop(bool xiUninstallMouseHook, bool xiUninstallKeyHook, bool xiThrowExceptions)
        {
            Trace.Write(eTraceLevel.INFO, "Entry: UserActivityHook.Stop()");

            //if mouse hook set and must be uninstalled
            if (mMouseHookHandle != 0 && xiUninstallMouseHook == true)
            {
                // The handle is cleared whether or not the unhook succeeds. A failed unhook is not
                // retried, and the next Start installs a fresh hook.
                int lRetMouse = UnhookWindowsHookEx(mMouseHookHandle);
                mMouseHookHandle = 0;
                //if failed and exception must be thrown
                if (lRetMouse == 0 && xiThrowExceptions == true)
                {
                    //Returns the error code returned by the last unmanaged function called using platform invoke that has the DllImportAttribute.SetLastError flag set. 
                    int lErrorCode = Marshal.GetLastWin32Error();

                    //Initializes and throws a new instance of the Win32Exception class with the specified error. 
                    throw new Win32Exception(lErrorCode);
                }
            }

            //if keyboard hook set and must be uninstalled
            if (mKeyHookHandle != 0 && xiUninstallKeyHook == true)
            {
                // As with the mouse, the handle is reset before the result is checked.
                int lRetKeyboard = UnhookWindowsHookEx(mKeyHookHandle);
                mKeyHookHandle = 0;
                //if failed and exception must be thrown
                if (lRetKeyboard == 0 && xiThrowExceptions == true)
                {
                    //Returns the error code returned by the last unmanaged function called using platform invoke that has the DllImportAttribute.SetLastError flag set. 
                    int lErrorCode = Marshal.GetLastWin32Error();

                    //Initializes and throws a new instance of the Win32Exception class with the specified error. 
                    throw new Win32Exception(lErrorCode);
                }
            }
            Trace.Write(eTraceLevel.INFO, "Exit : UserActivityHook.Stop()");
        }
        #endregion

        #region Windows Hook System Functions

        /// <summary>
        /// A callback Function for Mouse Hook.
        /// </summary>
        /// <param name="xiCode">The Hook code.</param>
        /// <param name="xiWParam">The wParameter.</param>
        /// <param name="xiLParam">The lParameter.</param>
        /// <returns>Expects <see cref="CallNextHookEx"/> returned value.</returns>
        private int MouseHookProc(int xiCode, int xiWParam, IntPtr xiLParam)
        {
            //Only handle the action code and only if someone listens
            if (xiCode == HC_ACTION && OnMouseActivity != null)
            {
                //Marshall the data from the Callback.
                MouseLLHookStruct lMouseHookStruct = (MouseLLHookStruct)Marshal.PtrToStructure(xiLParam, typeof(MouseLLHookStruct));

                //Init the buttons
                MouseButtons lButton = MouseButtons.None;

                //Init the Middle button state
                eMiddleButtonState lMiddleState = eMiddleButtonState.None;

                //Init wheel up/down delta
                short lDelta = 0;

                // Only left and right button down are mapped, while middle is mapped on both down
                // and up. Moves, other button ups and double-clicks leave the button as None, and
                // the event is still raised for them.
                switch (xiWParam)
                {
                    case WM_LBUTTONDOWN: //513
                        lButton = MouseButtons.Left;
                        break;
                    case WM_RBUTTONDOWN: //516
                        lButton = MouseButtons.Right;
                        break;
                    case WM_MBUTTONDOWN: //519
                        lButton = MouseButtons.Middle;
                        lMiddleState = eMiddleButtonState.Down;
                        break;
                    case WM_MBUTTONUP: //520
                        lButton = MouseButtons.Middle;
                        lMiddleState = eMiddleButtonState.Up;
                        break;
                    case WM_MOUSEWHEEL: //522
                        //Get the wheel delta from the struct
                        lDelta = (short)((lMouseHookStruct.dwExtraInfo >> 16) & 0xffff);
                        break;
                }

                // Stays 0 whenever the button is None, including wheel and move messages.
                int lClickCount = 0;
                if (lButton != MouseButtons.None)
                {
                    if (xiWParam == WM_LBUTTONDBLCLK || xiWParam == WM_RBUTTONDBLCLK)
                        lClickCount = 2;
                    else
                        lClickCount = 1;
                }

                //Create a mouse event  arguments object.
                MouseHookEventArgs lMouseEventArgs = new MouseHookEventArgs(
                                                    lButton,
                                                    lClickCount,
                                                    lMouseHookStruct.pt.x,
                                                    lMouseHookStruct.pt.y,
                                                    lDelta,
                                                    lMiddleState);

                //Raise the event
                OnMouseActivity(this, lMouseEventArgs);
            }
            //According to the Microsoft documentation the Hook Procedure must 
            //pass the hook information to the next hook procedure and 
            //return the value returned by <see cref="CallNextHookEx"/>.
            return CallNextHookEx(mMouseHookHandle, xiCode, xiWParam, xiLParam);
        }

        /// <summary>
        /// A callback Function for Keyboard Hook.
        /// </summary>
        /// <param name="xiCode">The Hook code.</param>
        /// <param name="xiWParam">The wParameter.</param>
        /// <param name="xiLParam">The lParameter.</param>
        /// <returns>Expects <see cref="CallNextHookEx"/> returned value.</returns>
        private int KeyHookProc(int xiCode, int xiWParam, IntPtr xiLParam)
        {
            //Only handle the action code and only if someone listens
            if (xiCode == HC_ACTION && OnKeyDown != null)
            {
                // Bit 31 of lParam is the transition state, and 0 means the key is going down. For
                // example, 0xC0000001 has bit 31 set, so it is a release and raises nothing.
                bool lDown = (((long)xiLParam) & 0x80000000) == 0;

                if (lDown == true)
                {
                    //Create event arguments
                    KeyEventArgs lKeyEventArgs = new KeyEventArgs((Keys)xiWParam | Control.ModifierKeys);

                    //Raise the event
                    OnKeyDown(this, lKeyEventArgs);
                }
            }

            //According to the Microsoft documentation the Hook Procedure must 
            //pass the hook information to the next hook procedure and 
            //return the value returned by <see cref="CallNextHookEx"/>.
            return CallNextHookEx(mKeyHookHandle, xiCode, xiWParam, xiLParam);
        }

        #endregion
    }
}
