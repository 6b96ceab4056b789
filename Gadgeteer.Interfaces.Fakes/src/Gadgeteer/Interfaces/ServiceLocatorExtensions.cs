/*
 * Extension that fills the static service locator with the threading timer factory, the debug
 * logger and the fake clock; the instance it is called on is only checked for null.
 */
namespace Gadgeteer.Interfaces
{
  #region Using

  using System;
  using Gadgeteer.Interfaces.Fakes;

  #endregion

  /// <exclude/>
  public static class ServiceLocatorExtensions
  {
    /// <exclude/>
    public static void Setup(this ServiceLocator locator)
    {
      if(locator == null)
      {
        throw new ArgumentNullException("locator");
      }
      ServiceLocator.Setup(new ThreadingTimerFactory(), new DebugLogger(), new FakeClock());
    }
  }
}
