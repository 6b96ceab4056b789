/*
 * Lets a GHI multicolor LED module be used as an IMultiColorLed by wrapping it in a new
 * MulticolorLedWrapper.
 */
namespace Gadgeteer.Interfaces
{
    public static class MulticolorLedWrapperExtensions
    {
        public static Gadgeteer.Interfaces.Led.IMultiColorLed AsInterface(this Gadgeteer.Modules.GHIElectronics.MulticolorLed value)
        {
           return new GHI.Led.MulticolorLedWrapper(value);
        }
    }
}
