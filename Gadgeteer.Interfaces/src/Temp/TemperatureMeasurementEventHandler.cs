namespace Gadgeteer.Interfaces.Temp
{
    /// <summary>
    /// Callback for when a temperature reading is available.
    /// </summary>
    /// <param name="sender">The thermometer</param>
    /// <param name="temperature">The temperature sampled in degrees celsius</param>
    public delegate void TemperatureMeasurementEventHandler(ITemperatureHumidity sender, double temperature);
}
