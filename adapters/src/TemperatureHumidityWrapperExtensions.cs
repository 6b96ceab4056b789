/*
 * Exposes the internal wrapper through an extension method. Each AsInterface call creates a
 * separate wrapper that subscribes to the module's events on its own.
 */
using Gadgeteer.Interfaces.GTM.Seed.TemperatureHumidity;
using Gadgeteer.Interfaces.Temp;

namespace Gadgeteer.Interfaces {
    public static class TemperatureHumidityWrapperExtensions {
        public static ITemperatureHumidity AsInterface(this Modules.Seeed.TemperatureHumidity value) { return new TemperatureHumidityWrapper(value); }
    }
}
