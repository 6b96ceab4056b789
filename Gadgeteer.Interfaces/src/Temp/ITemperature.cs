namespace Gadgeteer.Interfaces.Temp
{

    /// <summary>
    /// Defines a measuring unit of temperature.
    /// </summary>
    public interface ITemperature : ISensor
    {
        /// <summary>
        /// Called when temperature has been sampled.
        /// </summary>
        event TemperatureMeasurementEventHandler TemperatureMeasured;
    }
}
