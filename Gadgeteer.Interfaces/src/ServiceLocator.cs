using Gadgeteer.Interfaces.Timed;
using System;

namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Singleton holding the configured logger and clock; its getters throw
    /// InvalidOperationException until Setup has supplied a non-null value.
    /// </summary>
    public class ServiceLocator
    {
        /// <summary>
        /// Holds the factory services; only this assembly can construct it or assign its members.
        /// </summary>
        public class ServiceLocatedFactories
        {
            ITimerFactory _timer;

            internal ServiceLocatedFactories() { }

            public ITimerFactory Timer
            {
                get
                {
                    ThrowSetupIfNull(_timer);
                    return _timer;
                }
                // A null factory is rejected here, so once Setup succeeds the Timer getter never
                // throws.
                internal set
                {
                    if (value == null)
                        throw new ArgumentNullException("value");
                    _timer = value;
                }
            }
        }
        ILogger _logger;
        IClock _clock;
        /// <summary>
        /// Shared guard used by every provider getter to report that Setup has not run yet.
        /// </summary>
        internal static void ThrowSetupIfNull(object value)
        {
            if (value == null)
                throw new InvalidOperationException("Call ServiceLocator.Locator.Setup (should be an extension method) to before using the locator.");
        }

        static readonly ServiceLocatedFactories _factories = new ServiceLocatedFactories();
        static readonly ServiceLocator _locator = new ServiceLocator();

        /// <summary>
        /// Gets the <see cref="ServiceLocator"/>' factories.
        /// </summary>
        public static ServiceLocatedFactories Factories { get { return _factories; } }

        /// <summary>
        /// Gets the singleton <see cref="ServiceLocator"/>.
        /// </summary>
        public static ServiceLocator Locator { get { return _locator; } }

        private ServiceLocator() { }

        /// <summary>
        /// Initializes the <see cref="ServiceLocator"/> to use the specified set of services.
        /// This method should be called by callers of the Gadgeteer Framework.
        /// </summary>
        /// <param name="value">The <see cref="ITimerFactory"/> provider.</param>
        /// <param name="logger">The <see cref="ILogger"/> provider.</param>
        /// <param name="clock">The <see cref="IClock"/> provider.</param>
        public static void Setup(ITimerFactory value, ILogger logger, IClock clock)
        {
            // Assigned first because it throws on null; if it does, the logger and clock are left
            // unchanged.
            Factories.Timer = value;
            // Logger and clock accept null, in which case their getters keep throwing.
            Locator._logger = logger;
            Locator._clock = clock;
        }

        /// <summary>
        /// Gets the <see cref="ILogger"/> provider.
        /// </summary>
        public ILogger Logger
        {
            get
            {
                ThrowSetupIfNull(_logger);
                return _logger;
            }
        }
        
        public IClock Clock 
        { 
            get
            {
                ThrowSetupIfNull(_clock);
                return _clock;
            }
        }
    }
}
