using System;

namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Source of date and time values handed out through ServiceLocator.Clock.
    /// </summary>
    public interface IClock
    {
        /// <summary>
        /// Gets the date value.
        /// </summary>
        DateTime Date { get; }
        /// <summary>
        /// Gets the current time.
        /// </summary>
        DateTime Current { get; }
    }
}
