/*
 * Implements ILogger by discarding every message passed to Print.
 */
namespace Gadgeteer.Interfaces.Fakes.net4
{
    public class DebugLogger : ILogger
    {
        #region ILogger members

        public void Print(string value)
        {
        }

        #endregion ILogger members
    }
}
