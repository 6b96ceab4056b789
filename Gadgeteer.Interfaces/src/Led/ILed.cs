namespace Gadgeteer.Interfaces.Led
{

    /// <summary>
    /// Defines an output device which is represented as part of the user interface.
    /// </summary>
    public interface ILed
    {
        /// <summary>
        /// Turns the led off.
        /// </summary>
        void TurnOff();
    }
}
