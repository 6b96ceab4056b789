namespace Gadgeteer.Interfaces.Led
{

    /// <summary>
    /// Defines an output device that can be either on or off.
    /// </summary>
    public interface IToggleLed : ILed
    {
        /// <summary>
        /// Turns the led on.
        /// </summary>
        void TurnOn();
        /// <summary>
        /// Gets a flag indicating whether the LED is turned on or off.
        /// </summary>
        bool IsTurnedOn { get; }
    }
}
