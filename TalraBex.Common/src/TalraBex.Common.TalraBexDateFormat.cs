using System;

namespace TalraBex.Common
{
    /// <summary>
    /// Represents a date format.
    /// Defines the format value as well as the date format representation
    /// </summary>
    [Serializable()]
    public class TalraBexDateFormat
    {
        #region Data Members
        /// <summary>
        /// The actual format string
        /// </summary>
        private string mFormat;
        /// <summary>
        /// The display text (Shown in the UI)
        /// </summary>
        private string mDisplayText;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TalraBexDateFormat"/> class.
        /// </summary>
        /// <param name="xiFormat">The format.</param>
        public TalraBexDateFormat(string xiFormat)
        {
            // With one argument the format string is also the UI text, so Format and DisplayText
            // start out identical.
            mFormat = xiFormat;
            mDisplayText = xiFormat;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalraBexDateFormat"/> class.
        /// </summary>
        /// <param name="xiFormat">The format.</param>
        /// <param name="xiDisplayText">The display text.</param>
        public TalraBexDateFormat(string xiFormat, string xiDisplayText)
        {
            // Both arguments are strings, so passing them in the wrong order compiles and silently
            // swaps what is shown with what is used.
            mFormat = xiFormat;
            mDisplayText = xiDisplayText;
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Gets the format value.
        /// </summary>
        /// <value>The format value.</value>
        public string Format
        {
            get
            {
                return mFormat;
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
            // A null argument or another type makes the cast yield null, which returns false.
            TalraBexDateFormat lFormat = obj as TalraBexDateFormat;
            if (lFormat != null)
            {
                // Both the format and its display text must match. The same format with a
                // different label is not equal. The comparison is ordinal and case-sensitive.
                return lFormat.Format == Format && lFormat.DisplayText == DisplayText;
            }
            return false;
        }
        #endregion  
    }
}
