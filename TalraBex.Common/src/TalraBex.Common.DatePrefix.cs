using System;

namespace TalraBex.Common
{
    /// <summary>
    /// Represents a date prefix.
    /// Defines the prefix value as well as the data type representation
    /// </summary>
    [Serializable()]
    public class DatePrefix
    {
        #region Data Members
        /// <summary>
        /// The prefix string
        /// </summary>
        private string mPrefix;
        /// <summary>
        /// The prefix type
        /// </summary>
        private eDatePrefixType mType;
        /// <summary>
        /// The display text (Shown in the UI)
        /// </summary>
        private string mDisplayText;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DatePrefix"/> class.
        /// </summary>
        /// <param name="xiPrefix">The prefix.</param>
        /// <param name="xiType">The prefix type.</param>
        public DatePrefix(string xiPrefix, eDatePrefixType xiType)
        {
            // Without a separate display text the prefix string is shown in the UI as it is, so
            // Prefix and DisplayText start out equal.
            mPrefix = xiPrefix;
            mType = xiType;
            mDisplayText = xiPrefix;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatePrefix"/> class.
        /// </summary>
        /// <param name="xiPrefix">The prefix.</param>
        /// <param name="xiType">The prefix type.</param>
        /// <param name="xiDisplayText">The display text.</param>
        public DatePrefix(string xiPrefix, string xiDisplayText, eDatePrefixType xiType)
        {
            // Display text comes second here, before the type. Both are strings, so swapping the
            // first two arguments still compiles.
            mPrefix = xiPrefix;
            mType = xiType;
            mDisplayText = xiDisplayText;
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Gets the prefix value.
        /// </summary>
        /// <value>The prefix value.</value>
        public string Prefix
        {
            get
            {
                return mPrefix;
            }
        }

        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <value>The display text.</value>
        public string DisplayText
        {
            get
            {
                return mDisplayText;
            }
        }

        /// <summary>
        /// Gets the prefix type.
        /// </summary>
        /// <value>The prefix type.</value>
        public eDatePrefixType Type
        {
            get
            {
                return mType;
            }
        }
        #endregion 

        #region Operators
        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The as cast yields null for a null argument or any unrelated type, and both cases
            // return false. Subclass instances still compare.
            DatePrefix lPrefix = obj as DatePrefix;
            if (lPrefix != null)
            {
                // All three values must match. Two prefixes with the same string and type but
                // different display text are unequal. String == is ordinal and case-sensitive, and
                // two nulls count as equal.
                return lPrefix.Prefix == Prefix && lPrefix.Type == Type && lPrefix.DisplayText == DisplayText;
            }
            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type, consistent with <see cref="Equals"/>.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int lHash = (Prefix != null) ? Prefix.GetHashCode() : 0;
                lHash = (lHash * 397) ^ Type.GetHashCode();
                lHash = (lHash * 397) ^ ((DisplayText != null) ? DisplayText.GetHashCode() : 0);
                return lHash;
            }
        }
        #endregion  
    }
}
