/*
 * Simulates a push button on the worker thread that DelayedAction provides. Each press is queued
 * with a 10 ms delay. When it runs, it sets the pressed flag, raises ButtonPressed, holds for the
 * press length, then clears the flag and raises ButtonReleased. Both events are raised on that
 * worker thread, not on the caller's thread. Presses made in quick succession run one after
 * another and do not overlap.
 */
using System;
using System.Threading;
using Gadgeteer.Interfaces.Fakes.Framework;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeButton : DelayedAction, IButton
    {
        /// <summary>
        /// Shared by all instances and pre-incremented, so the first unnamed button is "Fake 1" and
        /// the second is "Fake 2".
        /// </summary>
        private static int unNamedButtons = 0;
        private static readonly TimeSpan defaultPressLength = new TimeSpan(0, 0, 0, 0, 50);

        private bool isPressed;

        public FakeButton() : this("Fake " + ++unNamedButtons)
        {
        }

        private DateTime pressedUntil = DateTime.MinValue;

        public FakeButton(string name) : base(name)
        {
            isPressed = false;
        }

        public bool IsPressed
        {
            get { return isPressed; }
        }

        public void Press()
        {
            Press(defaultPressLength);
        }

        public void Press(TimeSpan pressFor)
        {
            ExecuteAsDelayed(
                () =>
                    {
                        // IsPressed is true before ButtonPressed handlers run, as on a real button.
                        isPressed = true;
                        OnButtonPressed();
                        // A negative press length becomes 0 instead of reaching Thread.Sleep,
                        // where -1 would mean wait forever.
                        Thread.Sleep(Math.Max(0, (int)pressFor.TotalMilliseconds));
                        isPressed = false;
                        OnButtonReleased();
                    },
                new TimeSpan(0, 0, 0, 0, 10)
                );
        }

        #region Events

        private void OnButtonPressed()
        {
            // Copying the delegate first keeps a handler that unsubscribes between the null check
            // and the call from causing a null invocation.
            var handler = ButtonPressed;
            if (handler != null) handler(this, ButtonState.Pressed);
        }

        public event ButtonEventHandler ButtonPressed;

        private void OnButtonReleased()
        {
            var handler = ButtonReleased;
            if (handler != null) handler(this, ButtonState.Released);
        }

        public event ButtonEventHandler ButtonReleased;

        #endregion
    }
}
