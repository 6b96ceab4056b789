namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Possible states of a button.
    /// </summary>
    public enum ButtonState
    {
        /// <summary>
        /// The button is pressed.
        /// </summary>
        Pressed,
        /// <summary>
        /// The button is released.
        /// </summary>
        Released
    }
}
