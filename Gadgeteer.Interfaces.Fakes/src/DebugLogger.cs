/*
 * Implements the logger by writing each printed string to the debug output through
 * Debug.WriteLine.
 */
namespace Gadgeteer.Interfaces.Fakes
{
  #region Using

  using System.Diagnostics;

  #endregion

  /// <exclude/>
  public class DebugLogger : ILogger
  {
    /// <exclude/>
    public void Print(string value)
    {
      Debug.WriteLine(value);
    }
  }
}
