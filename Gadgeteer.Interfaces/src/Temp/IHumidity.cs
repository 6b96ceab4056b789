namespace Gadgeteer.Interfaces.Temp {

    /// <summary>
    /// Defines a measuring unit of humidity levels.
    /// </summary> 
    public interface IHumidity : ISensor {
        /// <summary>
        /// Called when humidity has been sampled.
        /// </summary>
        event HumidityMeasurementEventHandler HumidityMeasured;
    }
}
