// Stand-in for the device's socket interfaces: the files that import Gadgeteer.SocketInterfaces take nothing from it,
// so the namespace only has to exist. Compiled into the projects that import it.
namespace Gadgeteer.SocketInterfaces
{
    internal static class NamespaceStandIn
    {
    }
}
