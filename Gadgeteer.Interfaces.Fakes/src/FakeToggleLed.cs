/*
 * Models an LED as a single on/off flag that starts off and is changed only by TurnOn and TurnOff.
 */
using Gadgeteer.Interfaces.Led;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeToggleLed : IToggleLed
    {
        private bool ledIsOn;

        #region Implementation of ILed

        public void TurnOn()
        {
            this.ledIsOn = true;
        }

        public bool IsTurnedOn
        {
            get { return ledIsOn; }
        }

        public void TurnOff()
        {
            this.ledIsOn = false;
        }

        #endregion
    }
}
