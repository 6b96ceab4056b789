using Gadgeteer.Interfaces.Led;
using Gadgeteer.Modules.GHIElectronics;

namespace Gadgeteer.Interfaces.GHI
{
    public static class ButtonWrapperExtensions
    {
        /// <summary>
        /// Wraps a Gadgeteer.Modules.GHIElectronics.Button instance to a Gadgeteer.Interfaces.IButton instance.
        /// </summary>
        /// <param name="value">The Gadgeteer.Modules.GHIElectronics.Button instance to wrap.</param>
        /// <returns>A Gadgeteer.Interfaces.IButton instance wrapping the Gadgeteer.Modules.GHIElectronics.Button instance.</returns>
        public static IButton AsInterface(this Button value)
        {
            // Each call builds a new wrapper that subscribes to the module's events again, so
            // wrapping one button twice yields two independent subscribers.
            return new Btn.ButtonWrapper(value);
        }

        /// <summary>
        /// Wraps a Gadgeteer.Modules.GHIElectronics.Button instance to a <see cref="IToggleLed"/> instance.
        /// </summary>
        /// <param name="value">The Gadgeteer.Modules.GHIElectronics.Button instance to wrap.</param>
        /// <returns>A <see cref="IToggleLed"/> instance wrapping the Gadgeteer.Modules.GHIElectronics.Button instance.</returns>
        public static IToggleLed AsLedInterface(this Button value)
        {
            // The returned wrapper holds no state of its own; the light state is always read from
            // the module.
            return new Btn.ButtonLedWrapper(value);
        }
    }
}
