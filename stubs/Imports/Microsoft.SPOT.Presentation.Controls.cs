// Stand-in for the device's UI controls: the files that import Microsoft.SPOT.Presentation.Controls take nothing from it,
// so the namespace only has to exist. Compiled into the projects that import it.
namespace Microsoft.SPOT.Presentation.Controls
{
    internal static class NamespaceStandIn
    {
    }
}
