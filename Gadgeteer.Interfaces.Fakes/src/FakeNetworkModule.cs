/*
 * Reports a network connection state fixed at construction, which is connected by default. Both
 * the IsNetworkConnected and IsNetworkUp queries return the same flag. Handlers can subscribe to
 * the NetworkUp and NetworkDown events, which carry the matching NetworkState value.
 */
using Gadgeteer.Interfaces.Network;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeNetworkModule : INetworkModule
    {
        /// <summary>
        /// Set only by the constructor, so both properties keep returning the value chosen when the
        /// instance was created.
        /// </summary>
        private bool connected;

        public FakeNetworkModule() : this(true)
        {
        }

        public FakeNetworkModule(bool connected)
        {
            this.connected = connected;
        }

        #region Network down event

        private void OnNetworkDown()
        {
            NetworkEventHandler handler = NetworkDown;
            // The handler is copied first so that an unsubscribe racing with the null check cannot
            // cause a null invocation.
            if (handler != null) handler(this, Gadgeteer.Modules.Module.NetworkModule.NetworkState.Down);
        }

        public event NetworkEventHandler NetworkDown;

        #endregion

        #region Network up event

        private void OnNetworkUp()
        {
            NetworkEventHandler handler = NetworkUp;
            if (handler != null) handler(this, Gadgeteer.Modules.Module.NetworkModule.NetworkState.Up);
        }

        public event NetworkEventHandler NetworkUp;

        #endregion

        #region Implementation of INetworkModule

        public bool IsNetworkConnected
        {
            get { return connected; }
        }

        /// <summary>
        /// Deliberately identical to IsNetworkConnected; this fake does not model a connected link
        /// that is down.
        /// </summary>
        public bool IsNetworkUp
        {
            get { return connected; }
        }

        #endregion
    }
}
