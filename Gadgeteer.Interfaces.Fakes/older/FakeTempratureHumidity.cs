/*
 * A fake combined temperature and humidity sensor built on SensorBase, with a 0.2 s delay before a
 * measurement and 0.3 s between continuous ones. Each measurement raises TemperatureMeasured and
 * then HumidityMeasured. Both events report the current property values, which tests can set
 * directly. They start at 25 and 50.
 */
using Gadgeteer.Interfaces.Fakes.Framework;
using Gadgeteer.Interfaces.Temp;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeTempratureHumidity : SensorBase, ITemperatureHumidity
    {
        public double Temperature { get; set; }

        public double Humidity { get; set; }

        public FakeTempratureHumidity(string name)
            : base(name, 0.2, 0.3)
        {
            this.Temperature = 25;
            this.Humidity = 50;
        }

        protected override void CreateMeasurement()
        {
            this.OnTemperatureMeasured();
            this.OnHumidityMeasured();
        }

        #region Implementation of ITemperature

        public event TemperatureMeasurementEventHandler TemperatureMeasured;
        protected void OnTemperatureMeasured()
        {
            // The delegate is copied first so that an unsubscribe between the null check and the
            // call cannot leave it null.
            TemperatureMeasurementEventHandler handler = this.TemperatureMeasured;
            if (handler != null)
            {
                handler(this, this.Temperature);
            }
        }

        #endregion

        #region Implementation of IHumidity

        public event HumidityMeasurementEventHandler HumidityMeasured;
        protected void OnHumidityMeasured()
        {
            HumidityMeasurementEventHandler handler = this.HumidityMeasured;
            if (handler != null)
            {
                handler(this, this.Humidity);
            }
        }

        #endregion

    }
}
