/*
 * Records an on/off state in one flag. TurnOn and TurnOff set it and IsTurnedOn reads it. A new
 * instance starts off, because a bool field defaults to false.
 */
using Gadgeteer.Interfaces.Led;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeToggleLed : IToggleLed
    {
        public FakeToggleLed()
        {
        }

        public void TurnOn()
        {
            ledIsOn = true;
        }

        public bool IsTurnedOn
        {
            get { return ledIsOn; }
        }

        public void TurnOff()
        {
            ledIsOn = false;
        }

        private bool ledIsOn;
    }
}
