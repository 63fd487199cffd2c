using System;
using TalraBex.Common;
using TalraBex.Common.Exceptions;

namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// A class for storing timeline order as a combination of the activity
    /// groups row sort order and its start date
    /// </summary>
    public class ActivityGroupTimelineOrder : IComparable 
    {
      #region private variables
        /// <summary>
        /// The activity groups row sort order
        /// </summary>
        private int mRowSortOrder;
        /// <summary>
        /// The activity group start date
        /// </summary>
        private DateTime mAGStartDate;
      #endregion //private variables

      #region Methods
        /// <summary>
        /// Constructor that requires all parameters
        /// </summary>
        /// <param name="xiRowSortOrder">Row sort order of the activity group</param>
        /// <param name="xiAGStartDate">Activity group start date</param>
        public ActivityGroupTimelineOrder(int xiRowSortOrder, DateTime xiAGStartDate)
        {
            mRowSortOrder = xiRowSortOrder;
            mAGStartDate = xiAGStartDate;
        }
      #endregion //Methods

      #region IComparable Members
        /// <summary>
        /// Comparable object returns -1, 0 , 1 if this is less
        /// than equal to or greater than the supplied (respectively)
        /// comparision object
        /// </summary>
        /// <param name="obj">Comparision object</param>
        /// <returns>-1, 0 , 1 if this is less
        /// than equal to or greater than the supplied (respectively)
        /// comparision object</returns>
        public int CompareTo(object obj)
        {
            // A null argument also fails this test, so comparing with null throws rather than
            // returning a positive value as IComparable usually expects.
            if (!(obj is ActivityGroupTimelineOrder))
            {
                throw new InvalidParameterException(eExceptionSeverity.Fatal
                    , "Tried to compare an ActivityGroupTimelineOrder with an invalid object");
            }
            ActivityGroupTimelineOrder comparitor = obj as ActivityGroupTimelineOrder;
            //test row order
            int compareResult = mRowSortOrder.CompareTo(comparitor.mRowSortOrder);
            
            if (compareResult == 0)
            {
                //if the rows are the same then test AG start date
                compareResult = mAGStartDate.ToUniversalTime().CompareTo(comparitor.mAGStartDate.ToUniversalTime());
            }

            return compareResult;
        }
      #endregion IComparable Members

        #region Overriden methods
        public override string ToString()
        {
            // Always an empty string, whatever the row order or date.
            return "";
        }
        #endregion Overriden methods
    }
}
