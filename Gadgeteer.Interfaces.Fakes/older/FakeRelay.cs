/*
 * A relay fake that only records whether it is on; TurnOn and TurnOff set Enabled.
 */
namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeRelay : IRelay
    {
        private bool current;

        public FakeRelay()
        { }

        public bool Enabled
        {
            get { return this.current; }
            set { this.current = value; }
        }

        public void TurnOn()
        {
            this.Enabled = true;
        }

        public void TurnOff()
        {
            this.Enabled = false;
        }
    }
}
