namespace Gadgeteer.Interfaces.Network
{

    /// <summary>
    /// Encapsulates behavior of a Network Module.
    /// </summary>
    public interface INetworkModule
    {
        /// <summary>
        /// Occurs when the physical connection goes down.
        /// </summary>
        event NetworkEventHandler NetworkDown;
        /// <summary>
        /// Occurs when the physical connection goes up.
        /// </summary>
        event NetworkEventHandler NetworkUp;

        /// <summary>
        /// Gets a flag indicating whether the network interface is connected.
        /// </summary>
        bool IsNetworkConnected { get; }
        /// <summary>
        /// Gets a flag indicating whether the network interface is up (DHCP or static IP).
        /// </summary>
        bool IsNetworkUp { get; }
        /// <summary>
        /// Gets the network settings of the network interface.
        /// </summary>
        INetworkInterface NetworkSettings { get; }

        /// <summary>
        /// Enables the DHCP client for the network interface.
        /// </summary>
        void UseDHCP();

        /// <summary>
        /// Configures the network interface with the specified IP address, subnet mask and gateway address.
        /// </summary>
        /// <param name="IPAddress">The IP address of the network interface.</param>
        /// <param name="SubnetMask">The subnet mask of the network interface.</param>
        /// <param name="GatewayAddress">The IP address of the default gateway used to determine the next network destination for non-local packets.</param>
        void UseStaticIP(string IPAddress, string SubnetMask, string GatewayAddress);

        /// <summary>
        /// Configures the network interface with the specified IP address, subnet mask, gateway address
        /// and an array of <see cref="string">String</see> objects that specify the DNS IP addresses.
        /// </summary>
        /// <param name="IPAddress">The IP address of the network interface.</param>
        /// <param name="SubnetMask">The subnet mask of the network interface.</param>
        /// <param name="GatewayAddress">The IP address of the default gateway used to determine the next network destination for non-local packets.</param>
        /// <param name="DnsAddresses">DNS IP addresses</param>
        void UseStaticIP(string IPAddress, string SubnetMask, string GatewayAddress, string[] DnsAddresses);
    }
}
