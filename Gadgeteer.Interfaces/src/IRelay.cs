namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Defines a device that allows to toggle the electrical paths within a circuit, can have any number of switches.
    /// </summary>
    public interface IRelay
    {
        /// <summary>
        /// Gets or sets a boolean value that determines if the relay is enabled.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Allows caller to set the relay state to on
        /// </summary>
        void TurnOn();

        /// <summary>
        /// Allows caller to set the relay state to off
        /// </summary>
        void TurnOff();
    }
}
