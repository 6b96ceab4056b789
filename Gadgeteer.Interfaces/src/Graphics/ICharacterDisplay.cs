namespace Gadgeteer.Interfaces.Graphics
{
    /// <summary>
    /// Possible states of the display backlight.
    /// </summary>
    public enum BackLightMode
    {
        /// <summary>
        /// None, for a display without backlight (i.e. Character display without backlight)
        /// </summary>
        None,
        /// <summary>
        /// The backlight is on
        /// </summary>
        On,
        /// <summary>
        /// The backlight is off
        /// </summary>
        Off
    }

    /// <summary>
    /// Defines a display that shows characters.
    /// </summary>
    public interface ICharacterDisplay
    {
        /// <summary>
        /// Clears the display.
        /// </summary>
        void Clear();

        /// <summary>
        /// Moves the cursor to its home position.
        /// </summary>
        void CursorHome();

        /// <summary>
        /// Prints the given text at the cursor position.
        /// </summary>
        /// <param name="text">The text to print.</param>
        void PrintString(string text);

        /// <summary>
        /// Writes a single character at the cursor position.
        /// </summary>
        /// <param name="c">The character to write.</param>
        void Putc(byte c);

        /// <summary>
        /// Sets the state of the backlight.
        /// </summary>
        /// <param name="mode">The new backlight state.</param>
        void SetBacklight(BackLightMode mode);

        /// <summary>
        /// Moves the cursor to the given position.
        /// </summary>
        /// <param name="row">The row of the cursor.</param>
        /// <param name="col">The column of the cursor.</param>
        void SetCursor(byte row, byte col);
    }
}
