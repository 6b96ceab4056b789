namespace Gadgeteer.Interfaces.Temp
{
    /// <summary>
    /// Defines one sensor that measures both temperature and humidity.
    /// </summary>
    public interface ITemperatureHumidity : ITemperature, IHumidity
    {
    }
}
