namespace Gadgeteer.Interfaces.Network 
{
	/// <summary>
	/// An event raised by a NetworkModule indicating the network interface goes down or up.
	/// </summary>
	/// <param name="sender">The network module sending the event.</param>
	/// <param name="state">The current network state.</param>
	public delegate void NetworkEventHandler(INetworkModule sender, Gadgeteer.Modules.Module.NetworkModule.NetworkState state);
}
