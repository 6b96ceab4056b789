/*
 * Adapts a Seeed temperature/humidity module to the ITemperatureHumidity interface. Measurement
 * requests pass straight through to the module. Each completed measurement is split into a
 * temperature event followed by a humidity event.
 */
using System;

using Gadgeteer.Interfaces.Temp;

namespace Gadgeteer.Interfaces.GTM.Seed.TemperatureHumidity {
    internal class TemperatureHumidityWrapper: ITemperatureHumidity {

        internal TemperatureHumidityWrapper(Modules.Seeed.TemperatureHumidity sensorModule) {
            if (sensorModule == null) throw new ArgumentNullException("sensorModule");
            this.sensorModule = sensorModule;
            // Subscribing in the constructor means results arrive here whichever call started the
            // measurement. Temperature is always raised before humidity.
            sensorModule.MeasurementComplete += (sender, temperature, relativeHumidity) => {
                OnTemperatureMeasured(temperature);
                OnHumidityMeasured(relativeHumidity);
            };
        }

        private readonly Modules.Seeed.TemperatureHumidity sensorModule;

        public event TemperatureMeasurementEventHandler TemperatureMeasured;

        private void OnTemperatureMeasured(double temperature) {
            // Copying the delegate to a local first means a handler that unsubscribes between the
            // null check and the call cannot cause a null invocation.
            TemperatureMeasurementEventHandler handler = TemperatureMeasured;
            if (handler != null) handler(this, temperature);
        }

        public event HumidityMeasurementEventHandler HumidityMeasured;

        private void OnHumidityMeasured(double humidity) {
            HumidityMeasurementEventHandler handler = this.HumidityMeasured;
            if (handler != null) handler(this, humidity);
        }

        public void RequestMeasurement() {
            this.sensorModule.RequestMeasurement();
        }

        public void StartContinuousMeasurements() {
            this.sensorModule.StartContinuousMeasurements();
        }

        public void StopContinuousMeasurements() {
            this.sensorModule.StopContinuousMeasurements();
        }
    }
}
