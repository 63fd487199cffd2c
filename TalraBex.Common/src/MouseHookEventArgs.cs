using System.Windows.Forms;
using TalraBex.Utils.Trace;


namespace TalraBex.Common
{
    /// <summary>
    /// Class for automatic event raising in MouseWatcher
    /// </summary>
    public class MouseHookEventArgs : MouseEventArgs
    {
        #region instance fields

        /// <summary>
        /// Kept separately because MouseEventArgs has no field for this state.
        /// </summary>
        private eMiddleButtonState mMiddleButtonState;

        #endregion

        #region instance methods

        /// <summary>
	/// Simple constructor
	/// </summary>
        /// <param name="xiButton">The mouse button pressed</param>
        /// <param name="xiClickCount">How many times pressed</param>
        /// <param name="xiXPos">X position of pointer</param>
        /// <param name="xiYPos">Y position of pointer</param>
        /// <param name="xiMouseDelta">Direction and amount of mouse wheel movement</param>
        /// <param name="xiMiddleButtonState">State of middle button</param>
        public MouseHookEventArgs(MouseButtons xiButton, int xiClickCount, int xiXPos, int xiYPos, int xiMouseDelta, eMiddleButtonState xiMiddleButtonState) :
            base(xiButton, xiClickCount, xiXPos, xiYPos, xiMouseDelta)
	{
            // The button, click count, position and wheel delta are stored by the MouseEventArgs
            // base class.
            Trace.Write(eTraceLevel.DEEP_DEBUG, "Entry: MouseHookEventArgs.MouseHookEventArgs()");

            // Read-only after construction, like the base event data.
            mMiddleButtonState = xiMiddleButtonState;

            Trace.Write(eTraceLevel.DEEP_DEBUG, "Exit : MouseHookEventArgs.MouseHookEventArgs()");
	}

        #endregion instance methods

        #region instance properties

        /// <summary>
        /// Read only property for MiddleButtonState
        /// </summary>
        public eMiddleButtonState MiddleButtonState { get { return mMiddleButtonState; } }

        #endregion instance properties


    }
}
