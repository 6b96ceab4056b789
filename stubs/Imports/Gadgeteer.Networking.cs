// Stand-in for the device's networking library: the files that import Gadgeteer.Networking take nothing from it,
// so the namespace only has to exist. Compiled into the projects that import it.
namespace Gadgeteer.Networking
{
    internal static class NamespaceStandIn
    {
    }
}
