namespace Gadgeteer.Interfaces.Network
{
    /// <summary>
    /// Describes a network interface
    /// </summary>
    public enum NetworkInterfaceType
    {   
        /// <summary>
        /// Indicates that the NetworkInterfaceType is unknown.
        /// </summary>
        Unknown = 1,
        /// <summary>
        /// Indicates an Ethernet network adapter.
        /// </summary>
        Ethernet = 6,
        /// <summary>
        /// Indicates a wireless 802.11 network adapter.
        /// </summary>
        Wireless80211 = 71
    }
}
