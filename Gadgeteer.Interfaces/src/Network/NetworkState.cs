namespace Gadgeteer.Interfaces.Network
{
    /// <summary>
    /// Applicable state of the network interface.
    /// </summary>
    public enum NetworkState
    {
        /// <summary>
        /// The network interface is up.
        /// </summary>
        Up,
        /// <summary>
        /// The network interface is down.
        /// </summary>
        Down
    }
}
