/*
 * Implements ILogger by sending each printed string to the Micro Framework debug output.
 */
using Gadgeteer.Interfaces;

namespace Gadgeteer.Interfaces.GT {
    public class Logger : ILogger {
        public static ILogger Create() => new Logger();

        public void Print(string value) => Microsoft.SPOT.Debug.Print(value);
    }
}
