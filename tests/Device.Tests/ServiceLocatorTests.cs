/*
 * Checks how the static ServiceLocator is wired on the device: which services Setup installs, how
 * missing ones are refused, and how device timers and their behaviour mapping act. The locator is
 * shared static state, so each test that uses the services calls Setup first rather than relying
 * on what an earlier test left.
 */
using System;
using System.Collections.Concurrent;
using Gadgeteer.Interfaces.GT;
using Gadgeteer.Interfaces.Timed;
using Xunit;

namespace Gadgeteer.Interfaces.Tests
{
    public class ServiceLocatorTests
    {
        [Fact]
        public void SetupWiresTheDeviceServices()
        {
            ServiceLocator.Locator.Setup();

            Assert.IsType<TimerFactory>(ServiceLocator.Factories.Timer);
            // The device logger writes to the console, so Printed.By catches the line.
            Assert.Equal(new[] { "logged" }, Printed.By(() => ServiceLocator.Locator.Logger.Print("logged")));
            Assert.InRange(ServiceLocator.Locator.Clock.Current, DateTime.Now.AddSeconds(-5), DateTime.Now);
            Assert.Equal(DateTime.Today, ServiceLocator.Locator.Clock.Date);
        }

        [Fact]
        public void ServicesNotGivenAreRefused()
        {
            // Services passed as null are not stored, and reading them throws
            // InvalidOperationException.
            ServiceLocator.Setup(new TimerFactory(), null, null);
            Assert.Throws<InvalidOperationException>(() => ServiceLocator.Locator.Logger);
            Assert.Throws<InvalidOperationException>(() => ServiceLocator.Locator.Clock);

            // A null timer factory is refused with ArgumentNullException, and the logger given in
            // that same call is not installed, so the locator is left as it was.
            Assert.Throws<ArgumentNullException>(() => ServiceLocator.Setup(null, new Logger(), new Clock()));
            Assert.Throws<InvalidOperationException>(() => ServiceLocator.Locator.Logger);
        }

        [Fact]
        public void DeviceTimersTickWithTheTimerAsSender()
        {
            ServiceLocator.Locator.Setup();
            ITimer timer = ServiceLocator.Factories.Timer.Create(20, TimerBehavior.RunContinuously);
            var ticks = new BlockingCollection<ITimer>();
            timer.Tick += ticks.Add;

            timer.Start();
            Assert.True(timer.IsRunning);
            // Each tick's sender is the timer itself, and two ticks show that it keeps running
            // until stopped.
            Assert.Same(timer, Raised.Next(ticks));
            Assert.Same(timer, Raised.Next(ticks));
            timer.Stop();

            Assert.False(timer.IsRunning);
            Assert.Equal(TimerBehavior.RunContinuously, timer.Behavior);
        }

        [Fact]
        public void OneShotDeviceTimersStopAfterTheirTick()
        {
            ServiceLocator.Locator.Setup();
            ITimer timer = ServiceLocator.Factories.Timer.Create(20, TimerBehavior.RunOnce);
            var ticks = new BlockingCollection<ITimer>();
            timer.Tick += ticks.Add;

            timer.Start();
            Raised.Next(ticks);

            Assert.False(timer.IsRunning);
            Assert.Equal(TimerBehavior.RunOnce, timer.Behavior);
        }

        [Fact]
        public void UnmappedBehaviorsAreRefused()
        {
            // A TimerBehavior value with no mapping is refused with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => ((TimerBehavior)7).Convert());
        }

        [Fact]
        public void ADueTimeThatDiffersFromTheIntervalIsRefused()
        {
            var factory = new TimerFactory();

            // The device factory supports only a due time equal to the interval. A zero due time
            // with a one-second interval throws NotSupportedException, and so does a call giving
            // just one period.
            Assert.Throws<NotSupportedException>(() => factory.Create(TimeSpan.Zero, TimeSpan.FromSeconds(1), TimerBehavior.RunOnce));
            Assert.Throws<NotSupportedException>(() => factory.Create(TimeSpan.FromSeconds(1)));
        }
    }
}
