namespace Gadgeteer.Interfaces.Temp
{
    /// <summary>
    /// Callback for when a humidity reading is available.
    /// </summary>
    /// <param name="sender">The hygrometer</param>
    /// <param name="relativeHumidity">The humidity sampled (between 0.0 and 1.0)</param>
    public delegate void HumidityMeasurementEventHandler(ITemperatureHumidity sender, double relativeHumidity);
}
