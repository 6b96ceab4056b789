/*
 * Wraps a GHI MulticolorLed in a new adapter on each call, returning it as IMultiColorLed.
 */
namespace Gadgeteer.Interfaces.GHI
{
    using Gadgeteer.Interfaces.Led;
    using Gadgeteer.Modules.GHIElectronics;

    public static class MulticolorLedWrapperExtensions
    {
        public static IMultiColorLed AsInterface(this MulticolorLed value)
        {
            return new Led.MulticolorLedWrapper(value);
        }
    }
}
