/*
 * Adapts a GU.Relay_X1 module to the SB.IRelay interface by holding one module instance and
 * forwarding the Enabled property and the TurnOn and TurnOff calls to it unchanged.
 */
using System;
using SB = Gadgeteer.Interfaces;
using GM = Gadgeteer.Modules;
using GU = Gadgeteer.Modules.GHIElectronics;
using GB = Gadgeteer.SocketInterfaces;

namespace Gadgeteer.Interfaces.GHI.Relay
{
    class Relay_X1Wrapper : SB.IRelay
    {
        private readonly GU.Relay_X1 relay;
        
        /// <summary>
        /// Rejects null here, so every later member can forward to the relay without its own null
        /// check.
        /// </summary>
        internal Relay_X1Wrapper(GU.Relay_X1 relay)
        {
            if (relay == null)
            {
                throw new ArgumentNullException("relay");
            }
            this.relay = relay;
        }

        public bool Enabled
        {
            get
            {
                return this.relay.Enabled;
            }

            set
            {
                this.relay.Enabled = value;
            }
        }

        public void TurnOn()
        {
            this.relay.TurnOn();
        }

        public void TurnOff()
        {
            this.relay.TurnOff();
        }
    }
}
