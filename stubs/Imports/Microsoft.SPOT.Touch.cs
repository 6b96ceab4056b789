// Stand-in for the device's touch input: the files that import Microsoft.SPOT.Touch take nothing from it,
// so the namespace only has to exist. Compiled into the projects that import it.
namespace Microsoft.SPOT.Touch
{
    internal static class NamespaceStandIn
    {
    }
}
