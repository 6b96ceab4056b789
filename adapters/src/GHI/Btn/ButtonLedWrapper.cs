/*
 * Adapts the LED built into a GHI Button module to IToggleLed by sending on, off and state queries
 * straight to the button it holds.
 */
using System;
using Gadgeteer.Interfaces.Led;
using Gadgeteer.Modules.GHIElectronics;

namespace Gadgeteer.Interfaces.GHI.Btn
{
    class ButtonLedWrapper : IToggleLed
    {
        private readonly Button button;

        public ButtonLedWrapper(Button button)
        {
            // Rejecting null here lets the members call the button without checking it.
            if (button == null)
            {
                throw new ArgumentNullException("button");
            }

            this.button = button;
        }

        public void TurnOn()
        {
            this.button.TurnLEDOn();
        }

        public bool IsTurnedOn
        {
            get { return this.button.IsLedOn; }
        }

        public void TurnOff()
        {
            this.button.TurnLEDOff();
        }
    }
}
