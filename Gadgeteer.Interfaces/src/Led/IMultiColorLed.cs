namespace Gadgeteer.Interfaces.Led
{

    /// <summary>
    /// Defines a multicolor output device.
    /// </summary>
    public interface IMultiColorLed : ILed
    {
        /// <summary>
        /// Turns the LED to color BLUE.
        /// </summary>
        void TurnBlue();
        /// <summary>
        /// Turns the LED to color GREEN.
        /// </summary>
        void TurnGreen();
        /// <summary>
        /// Turns the LED to color RED.
        /// </summary>
        void TurnRed();
        /// <summary>
        /// Turns the LED to color WHITE.
        /// </summary>
        void TurnWhite();
        /// <summary>
        /// Turns the LED to a given color.
        /// </summary>
        /// <param name="color">The color to turn the LED to.</param>
        void TurnColor(Color color);
    }
}
