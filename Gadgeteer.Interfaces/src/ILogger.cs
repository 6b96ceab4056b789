namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Defines a sink for diagnostic output.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Prints the given text.
        /// </summary>
        /// <param name="value">The text to print.</param>
        void Print(string value);
    }
}
