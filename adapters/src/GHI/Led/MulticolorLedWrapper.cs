/*
 * Adapts a GHI MulticolorLed module to the IMultiColorLed interface by passing each call on
 * unchanged to the wrapped module, adding no state or logic of its own.
 */
namespace Gadgeteer.Interfaces.GHI.Led
{
    using Gadgeteer.Interfaces.Led;
    using Gadgeteer.Modules.GHIElectronics;
    /// <summary>
    /// Wrapper for polymorphism with the <see cref="MulticolorLed"/> GHI module.
    /// </summary>
    class MulticolorLedWrapper : IMultiColorLed
    {
        /// <summary>
        /// Assigned once by the constructor and never replaced; every method forwards to it, so a
        /// null module fails on the first call rather than at construction.
        /// </summary>
        private readonly MulticolorLed led;

        public MulticolorLedWrapper(MulticolorLed led)
        {
            this.led = led;
        }

        public void TurnBlue()
        {
            this.led.TurnBlue();
        }

        public void TurnGreen()
        {
            this.led.TurnGreen();
        }

        public void TurnRed()
        {
            this.led.TurnRed();
        }

        public void TurnWhite()
        {
            this.led.TurnWhite();
        }

        public void TurnColor(Color color)
        {
            this.led.TurnColor(color);
        }

        public void TurnOff()
        {
            this.led.TurnOff();
        }
    }
}
