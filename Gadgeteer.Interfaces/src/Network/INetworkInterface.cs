using System;

namespace Gadgeteer.Interfaces.Network
{
    /// <summary>
    /// Encapsulates information about a network interface.
    /// </summary>
    public interface INetworkInterface
    {
        /// <summary>
        /// Gets the IP addreses of DNS servers.
        /// </summary>
        string[] DnsAddresses { get; }
        /// <summary>
        /// Gets the IP address of the default gateway.
        /// </summary>
        string GatewayAddress { get; }
        /// <summary>
        /// Gets the current IP address.
        /// </summary>
        string IPAddress { get; }
        /// <summary>
        /// Indicates whether the network interface is configured for using DHCP.
        /// </summary>
        bool IsDhcpEnabled { get; }

        /// <summary>
        /// Indicates whether the network interface is configured for using dynamic DNS.
        /// </summary>
        bool IsDynamicDnsEnabled { get; }

        /// <summary>
        /// Gets the network interface type.
        /// </summary>
        NetworkInterfaceType NetworkInterfaceType { get; }
        /// <summary>
        /// Gets or sets the physical address of the network interface.
        /// </summary>
        byte[] PhysicalAddress { get; set; }
        /// <summary>
        /// Gets the subnet mask for the network interface.
        /// </summary>
        string SubnetMask { get; }

        /// <summary>
        /// Enables the DHCP client for the network interface.
        /// </summary>
        void EnableDhcp();

        /// <summary>
        /// Enables the dynamic DNS client for the network interface.
        /// </summary>
        void EnableDynamicDns();

        /// <summary>
        /// Configures the network interface with the specified DNS Server IP addresses.
        /// </summary>
        /// <param name="dnsAddresses">An array of <see cref="String"/> objects that contains the DNS Server IP addresses.</param>
        void EnableStaticDns(string[] dnsAddresses);

        /// <summary>
        /// Configures the network interface with the specified IP address, subnet mask, and default gateway IP address.
        /// </summary>
        /// <param name="ipAddress">The IP address of the network interface.</param>
        /// <param name="subnetMask">The subnet mask of the network interface.</param>
        /// <param name="gatewayAddress">The IP address of the default gateway.</param>
        void EnableStaticIP(string ipAddress, string subnetMask, string gatewayAddress);

        /// <summary>
        /// Releases the leased IP address.
        /// </summary>
        void ReleaseDhcpLease();

        /// <summary>
        /// Renews the IP address lease from a DHCP server.
        /// </summary>
        void RenewDhcpLease();
    }
}
