using System;

namespace TalraBex.DataModel
{
    /// <summary>
    /// An attribute class used to indicate that an object can be pasted
    /// into an existing object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public sealed class PasteToExistingObjectAttribute : Attribute
    {
        /// <summary>
        /// Defines whether pasting to an existing object is enabled.
        /// </summary>
        public readonly bool Enabled = false;

        /// <summary>
        /// Constructs a new instance of the <see cref="PasteToExistingObjectAttribute" /> class.
        /// </summary>
        /// <param name="xiEnabled">A boolean indicating if pasting is enabled.</param>
        public PasteToExistingObjectAttribute(bool xiEnabled)
        {
            // Enabled is readonly, so this constructor always replaces the false initialiser, and
            // the value stays fixed after construction.
            Enabled = xiEnabled;
        }
    }
}
