/*
 * Wires a fake button to a fake LED so that each press flips the LED and prints its new state,
 * then presses twice. The AutoResetEvent passes each finished toggle back to Main, because the
 * press events fire on the button's worker thread.
 */
using System;
using System.Threading;
using Gadgeteer.Interfaces;
using Gadgeteer.Interfaces.Fakes;
using Gadgeteer.Interfaces.Led;

namespace ToggleLed
{
    /// <summary>
    /// Code written against the interfaces, run on the desktop with the fakes: each press of the
    /// button toggles the LED.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ServiceLocator.Locator.Setup();
            using (var fakeButton = new FakeButton())
            {
                var toggled = new AutoResetEvent(false);
                Toggle(fakeButton, new FakeToggleLed(), toggled);
                // Press returns before the handler runs, so each WaitOne holds Main until that
                // toggle has printed. Two toggles leave the LED as it started.
                fakeButton.Press();
                toggled.WaitOne();
                fakeButton.Press();
                toggled.WaitOne();
            }
        }

        private static void Toggle(IButton button, IToggleLed led, AutoResetEvent toggled)
        {
            button.ButtonPressed += (sender, state) =>
            {
                if (led.IsTurnedOn)
                    led.TurnOff();
                else
                    led.TurnOn();
                Console.WriteLine("LED " + (led.IsTurnedOn ? "on" : "off"));
                toggled.Set();
            };
        }
    }
}
