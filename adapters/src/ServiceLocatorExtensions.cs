/*
 * Registers the GT timer factory, logger and clock through the static ServiceLocator.Setup, so
 * that callers can write locator.Setup().
 */
using Gadgeteer.Interfaces.GT;
using System;

namespace Gadgeteer.Interfaces
{
    public static class ServiceLocatorExtensions
    {
        public static void Setup(this ServiceLocator locator)
        {
            if (locator == null) throw new ArgumentNullException("locator");
            
            ServiceLocator.Setup(new TimerFactory(), new Logger(), new Clock());                
 
        }
    }
}
