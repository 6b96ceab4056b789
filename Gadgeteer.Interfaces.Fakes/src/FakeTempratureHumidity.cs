/*
 * Fake sensor that reports settable temperature and humidity values, starting at 25 and 50.
 * SensorBase decides when a measurement is due and calls CreateMeasurement, which raises the
 * temperature event and then the humidity event with the current property values.
 */
namespace Gadgeteer.Interfaces.Fakes
{
  #region Using

  using Gadgeteer.Interfaces.Fakes.Framework;
  using Gadgeteer.Interfaces.Temp;

  #endregion

  /// <exclude/>
  public class FakeTempratureHumidity : SensorBase, ITemperatureHumidity
  {
    /// <exclude/>
    public event TemperatureMeasurementEventHandler TemperatureMeasured;

    /// <exclude/>
    public event HumidityMeasurementEventHandler HumidityMeasured;

    /// <exclude/>
    public double Temperature
    {
      get;
      set;
    }

    public double Humidity
    {
      get;
      set;
    }

    /// <exclude/>
    public FakeTempratureHumidity(string name)
      : base(name, 0.2d, 0.3d)
    {
      // The base constructor has already called Start, with a 0.2 s delay before a requested
      // reading and 0.3 s between continuous ones.
      this.Temperature = 25d;
      this.Humidity = 50d;
    }

    protected override void CreateMeasurement()
    {
      this.OnTemperatureMeasured();
      this.OnHumidityMeasured();
    }

    /// <exclude/>
    protected void OnTemperatureMeasured()
    {
      // Copying the handler to a local keeps an unsubscribe between the null check and the call
      // from leaving it null.
      var handler = this.TemperatureMeasured;
      if(handler != null)
      {
        handler(this, this.Temperature);
      }
    }

    /// <exclude/>
    protected void OnHumidityMeasured()
    {
      var handler = this.HumidityMeasured;
      if(handler != null)
      {
        handler(this, this.Humidity);
      }
    }
  }
}
