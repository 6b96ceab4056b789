/*
 * Simulates a network module whose connection state is fixed at construction. Both status
 * properties read the same flag. NetworkUp and NetworkDown can be subscribed, and private helpers
 * raise them with the matching Up or Down state.
 */
using System.Runtime.CompilerServices;
using Gadgeteer.Interfaces.Network;
using Gadgeteer.Modules;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeNetworkModule : INetworkModule
    {
        private bool connected;

        /// <summary>
        /// Defaults to connected.
        /// </summary>
        public FakeNetworkModule()
            : this(true)
        {
        }

        /// <summary>
        /// The flag is assigned only here, so the reported state holds for the object's lifetime.
        /// </summary>
        public FakeNetworkModule(bool connected)
        {
            this.connected = connected;
        }

        public bool IsNetworkConnected
        {
            get { return connected; }
        }

        public bool IsNetworkUp
        {
            // Reports the same flag as IsNetworkConnected.
            get { return connected; }
        }

        /// <summary>
        /// Adding and removing handlers lock on the instance.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event NetworkEventHandler NetworkDown;

        private void OnNetworkDown()
        {
            // The local copy makes the null check and the invoke use the same delegate.
            NetworkEventHandler handler = NetworkDown;
            if (handler != null) 
                handler(this, Module.NetworkModule.NetworkState.Down);
        }

        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event NetworkEventHandler NetworkUp;

        private void OnNetworkUp()
        {
            NetworkEventHandler handler = NetworkUp;
            if (handler != null) 
                handler(this, Module.NetworkModule.NetworkState.Up);
        }
    }
}
