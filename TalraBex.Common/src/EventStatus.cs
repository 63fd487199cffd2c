using System;
using TalraBex.Language;

namespace TalraBex.Common
{
	/// <summary>
	/// States that an ActionStep can be in.
	/// </summary>
  [ Serializable() ]
	public struct EventStatus : IComparable
	{
		#region Public Static Properties

		/// <summary>
		/// The Null status wraps eStatus.Null, the value of an unset status; its text is
		/// StatusNullText.
		/// </summary>
		public static EventStatus Null
		{
			get
			{
				return mNull;
			}
		}

		public static EventStatus NotStarted
		{
			get
			{
				return mNotStarted;
			}
		}

		public static EventStatus InProgress
		{
			get
			{
				return mInProgress;
			}
		}

		public static EventStatus Completed
		{
			get
			{
				return mCompleted;
			}
		}

		public static EventStatus Deferred
		{
			get
			{
				return mDeferred;
			}
		}

		public static EventStatus WaitingOnSomeoneElse
		{
			get
			{
				return mWaitingOnSomeoneElse;
			}
		}

		public static EventStatus Unscheduled
		{
			get
			{
				return mUnscheduled;
			}
		}

		public static EventStatus Scheduled
		{
			get
			{
				return mScheduled;
			}
		}

		public static EventStatus CompletedAndMinuted
		{
			get
			{
				return mCompletedAndMinuted;
			}
		}

		public static EventStatus NotYetAchieved
		{
			get
			{
				return mNotYetAchieved;
			}
		}

		public static EventStatus Achieved
		{
			get
			{
				return mAchieved;
			}
		}

		#endregion

		#region Implementation of System.IComparable

		/// <summary>
		/// Tells you how one object compares to another.
		/// </summary>
		/// <param name="x">Other ActionStepStatus object to compare to this object.</param>
		/// <returns>int.</returns>
		public int CompareTo( object x )
		{
			// Orders by the numeric value of eStatus. Comparing with anything that is not an
			// EventStatus, null included, throws.
			if( x is EventStatus )
			{
				if( (int) Status > (int) ((EventStatus) x).Status )
				{
					return 1;
				}
				else if( (int) Status < (int) ((EventStatus) x).Status )
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				throw new Exception( "Tried to compare a EventStatus struct and a non EventStatus object." );
			}
		}

		private EventStatus( eStatus xiStatus )
		{
			mStatus = xiStatus;
		}
		#endregion

		/// <summary>
		/// Returns the string value of the status represented by this object.
		/// This maps as follows:
		///
		/// <list type="table">
		///		<item>
		///			<description>Null -></description>
		///			<description>"Null"</description>
		///		</item>
		///		<item>
		///			<description>NotStarted -></description>
		///			<description>"Not Started"</description>
		///		</item>
		///		<item>
		///			<description>InProgress -></description>
		///			<description>"In Progress"</description>
		///		</item>
		///		<item>
		///			<description>Completed -></description>
		///			<description>"Completed"</description>
		///		</item>
		///		<item>
		///			<description>Deferred -></description>
		///			<description>"Deferred"</description>
		///		</item>
		///		<item>
		///			<description>WaitingOnSomeoneElse -></description>
		///			<description>"Waiting"</description>
		///		</item>
		///		<item>
		///			<description>Unscheduled -></description>
		///			<description>"Unscheduled"</description>
		///		</item>
		///		<item>
		///			<description>Scheduled -></description>
		///			<description>"Scheduled"</description>
		///		</item>
		///		<item>
		///			<description>CompletedAndMinuted -></description>
		///			<description>"Completed & Minuted"</description>
		///		</item>
		///		<item>
		///			<description>NotYetAchieved -></description>
		///			<description>"Not Achieved"</description>
		///		</item>
		///		<item>
		///			<description>Achieved -></description>
		///			<description>"Achieved"</description>
		///		</item>
		///	</list>
		/// </summary>
		/// <returns>String representing the status of this object.</returns>
		public override string ToString()
		{
			return StringFromStatus( mStatus );
		}

		#region Public Properties

		public eStatus Status
		{
			get
			{
				return mStatus;
			}
		}

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Any value not listed, eStatus.Null included, maps to the Null instance.
		/// </summary>
		public static EventStatus GetEventStatus( eStatus xiStatus )
		{
			switch( xiStatus )
			{
				case eStatus.NotStarted:
					return NotStarted;
				case eStatus.InProgress:
					return InProgress;
				case eStatus.Completed:
					return Completed;
				case eStatus.Deferred:
					return Deferred;
				case eStatus.WaitingOnSomeoneElse:
					return WaitingOnSomeoneElse;
				case eStatus.Unscheduled:
					return Unscheduled;
				case eStatus.Scheduled:
					return Scheduled;
				case eStatus.CompletedAndMinuted:
					return CompletedAndMinuted;
				case eStatus.NotYetAchieved:
					return NotYetAchieved;
				case eStatus.Achieved:
					return Achieved;
				default:
					return Null;
			}
		}


		public static string StringFromStatus( eStatus xiStatus )
		{
			switch( xiStatus )
			{
				case eStatus.NotStarted:
					return StringCache.Instance[ "StatusNotStartedText" ];
				case eStatus.InProgress:
					return StringCache.Instance[ "StatusInProgressText" ];
				case eStatus.Completed:
					return StringCache.Instance[ "StatusCompletedText" ];
				case eStatus.Deferred:
					return StringCache.Instance[ "StatusDeferredText" ];
				case eStatus.WaitingOnSomeoneElse:
					return StringCache.Instance[ "StatusWaitingText" ];
				case eStatus.Unscheduled:
					return StringCache.Instance[ "StatusUnscheduledText" ];
				case eStatus.Scheduled:
					return StringCache.Instance[ "StatusScheduledText" ];
				case eStatus.CompletedAndMinuted:
					return StringCache.Instance[ "StatusCompletedMinutedText" ];
				case eStatus.NotYetAchieved:
					return StringCache.Instance[ "StatusNotAchievedText" ];
				case eStatus.Achieved:
					return StringCache.Instance[ "StatusAchievedText" ];
				case eStatus.Null:
					return StringCache.Instance[ "StatusNullText" ];
				default:
					// A status with no string table entry shows its enum name.
					return xiStatus.ToString();
			}
		}

		#endregion

		private eStatus mStatus;

		private static EventStatus mNull = new EventStatus( eStatus.Null );
		private static EventStatus mNotStarted = new EventStatus( eStatus.NotStarted );
		private static EventStatus mInProgress = new EventStatus( eStatus.InProgress );
		private static EventStatus mCompleted = new EventStatus( eStatus.Completed );
		private static EventStatus mDeferred = new EventStatus( eStatus.Deferred );
		private static EventStatus mWaitingOnSomeoneElse = new EventStatus( eStatus.WaitingOnSomeoneElse );
		private static EventStatus mUnscheduled = new EventStatus( eStatus.Unscheduled );
		private static EventStatus mScheduled = new EventStatus( eStatus.Scheduled );
		private static EventStatus mCompletedAndMinuted = new EventStatus( eStatus.CompletedAndMinuted );
		private static EventStatus mNotYetAchieved = new EventStatus( eStatus.NotYetAchieved );
		private static EventStatus mAchieved = new EventStatus( eStatus.Achieved );
	}
}
