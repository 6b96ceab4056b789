/*
 * Lets callers get an IRelay view of a GU.Relay_X1 module through an extension method.
 */
using SB = Gadgeteer.Interfaces;
using GM = Gadgeteer.Modules;
using GU = Gadgeteer.Modules.GHIElectronics;
using GB = Gadgeteer.SocketInterfaces;
using GI = Gadgeteer.Interfaces.GHI.Relay;

namespace Gadgeteer.Interfaces
{
    public static class Relay_X1Extensions
    {
        public static IRelay AsInterface(this GU.Relay_X1 value)
        {
            // Each call builds a new wrapper, and a null value throws ArgumentNullException from
            // its constructor.
            return new GI.Relay_X1Wrapper(value);
        }
    }
}
