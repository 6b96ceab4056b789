namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Defines an input device which measures something from the outside world.
    /// </summary>
    public interface ISensor
    {
        /// <summary>
        /// Requests a single measurement (in a separate thread).
        /// </summary>
        void RequestMeasurement();

        /// <summary>
        /// Starts continuous measurements (in a separate thread). Each time a measurement becomes available, an event will be raised.
        /// </summary>
        void StartContinuousMeasurements();

        /// <summary>
        /// Stops taking continuous measurements.
        /// </summary>
        void StopContinuousMeasurements();
    }
}
