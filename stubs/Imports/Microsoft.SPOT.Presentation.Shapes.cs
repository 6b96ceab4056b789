// Stand-in for the device's UI shapes: the files that import Microsoft.SPOT.Presentation.Shapes take nothing from it,
// so the namespace only has to exist. Compiled into the projects that import it.
namespace Microsoft.SPOT.Presentation.Shapes
{
    internal static class NamespaceStandIn
    {
    }
}
