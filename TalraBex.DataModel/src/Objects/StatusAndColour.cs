using System;
using TalraBex.Language;
using TalraBex.Utils.Trace;
using TalraBex.Common;


namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// A class which represents a project object status however also allows
    /// a user defined colour to be used to highlight that object on the
    /// timeline
    /// </summary>
    [Serializable]
    public class StatusAndColour
    {
      #region Fields
        /// <summary>
        /// The object's status
        /// </summary>
        protected eStatus mStatus;
        /// <summary>
        /// The object's user defined highlight colour
        /// </summary>
        protected eColour mStatusColour;
      #endregion

      #region Methods
        /// <summary>
        /// A constructor with all the data populated
        /// </summary>
        /// <param name="xiStatus">The object's status</param>
        /// <param name="xiStatusColour">The object's user defined highlight colour</param>
        public StatusAndColour(eStatus xiStatus, eColour xiStatusColour)
        {
            Trace.Write(eTraceLevel.MethodEntry, "Enter: StatusAndColour.StatusAndColour()");
            mStatus = xiStatus;
            mStatusColour = xiStatusColour;

            Trace.Write(eTraceLevel.MethodEntry, "Exit: StatusAndColour.StatusAndColour()");
        }
      #endregion

      #region Properties
        /// <summary>
        /// Property to allow the user defined highlight colour to be set on the
        /// object
        /// Get or Set available
        /// </summary>
        public eColour StatusColour
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property mStatusColour");
                return mStatusColour;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property mStatusColour");
              mStatusColour = value;
            }
        }
        /// <summary>
        /// Property to allow the status of the object to be set or retrieved
        /// Get or Set available
        /// </summary>
        public eStatus Status
        {
            get
            {
                Trace.Write(eTraceLevel.Get, "Get the property mStatus");
                return mStatus;
            }
            set
            {
                Trace.Write(eTraceLevel.Set, "Set the property mStatus");
                mStatus = value;
            }
        }
      #endregion

        #region Overriden Methods
        /// <summary>
        /// Returns a string representation of the StatusAndColour object
        /// </summary>
        /// <returns>A string representation of the state of this StatusAndColour object</returns>
        public override string ToString()
        {
            Trace.Write(eTraceLevel.MethodEntry, "Entry: StatusAndColour.ToString()");
            // Stays null when the status matches none of the cases below, so callers must cope
            // with a null result.
            string statusAndColourString = null;
            // The highlight colour plays no part in the text; two objects with different colours
            // but the same status give the same string.
            switch (mStatus)
            {
                case eStatus.NotStarted:
                    statusAndColourString = StringCache.Instance["StatusNotStartedText"];
                    break;
                case eStatus.InProgress:
                    statusAndColourString = StringCache.Instance["StatusInProgressText"];
                    break;
                case eStatus.Completed:
                    statusAndColourString = StringCache.Instance["StatusCompletedText"];
                    break;
                default:
                    break;
            }
            Trace.Write(eTraceLevel.MethodEntry, "Exit: StatusAndColour.ToString()");
            return statusAndColourString;
        }
        /// <summary>
        /// this represents whether the input value is equal to the this instance.
        /// The Status and Highlight values are used to determine this value.
        /// </summary>
        /// <param name="obj">The value to test</param>
        /// <returns>true : if both f the input objects properties are equal to This instance's properties.
        /// false.: if the input object is not equal to this object.</returns>
        public override bool Equals(object obj)
        {
            // Null or any object that is not a StatusAndColour (or derived from it) is never
            // equal; both status and colour must match.
            bool objectsAreTheSame = false;
            StatusAndColour inputObject = obj as StatusAndColour;
            if (inputObject != null)
            {
               if (inputObject.mStatus == this.mStatus)
                {
                    if (inputObject.mStatusColour == this.mStatusColour)
                    {
                        objectsAreTheSame = true;
                    }
                }
            }
            return objectsAreTheSame;
        }
        /// <summary>
        /// The status value xor the status highlight value shifted.
        /// </summary>
        /// <returns>a hash of this objects status.</returns>
        public override int GetHashCode()
        {
            // Built from the same two fields Equals compares, so equal objects always hash alike.
            // The colour hash is shifted right by one so a status and a colour with the same
            // underlying hash do not simply cancel to zero.
            return (this.Status.GetHashCode() ^ (this.StatusColour.GetHashCode() >> 1));
        }
        #endregion
    }
}
