namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Defines an input device that can be pressed and released.
    /// </summary>
    public interface IButton
    {
        /// <summary>
        /// Gets a flag indicating whether the button is pressed.
        /// </summary>
        bool IsPressed { get; }

        /// <summary>
        /// Raised when the button is pressed.
        /// </summary>
        event ButtonEventHandler ButtonPressed;

        /// <summary>
        /// Raised when the button is released.
        /// </summary>
        event ButtonEventHandler ButtonReleased;
    }
}
