/*
 * Simulates a push button that runs on the worker thread inherited from DelayedAction. Press
 * queues one delegate that marks the button pressed, raises ButtonPressed, sleeps for the press
 * length, then clears the flag and raises ButtonReleased. Both events therefore fire on the worker
 * thread, not on the caller's thread.
 */
using System;
using System.Runtime.CompilerServices;
using Gadgeteer.Interfaces.Fakes.Framework;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeButton : DelayedAction, IButton
    {
        private bool isPressed;

        /// <summary>
        /// The prefix increment runs before concatenation, so the first unnamed button is called
        /// "Fake 1", the next "Fake 2", and so on.
        /// </summary>
        public FakeButton()
            : this("Fake " + ++unNamedButtons)
        {
        }
        static int unNamedButtons = 0;

        DateTime pressedUntil = DateTime.MinValue;

        public FakeButton(string name)
            : base(name)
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

        static readonly TimeSpan defaultPressLength = new TimeSpan(0, 0, 0, 0, 50);
        /// <summary>
        /// Returns once the sequence is queued, not when it ends. It blocks only while an earlier
        /// action is still pending.
        /// </summary>
        public void Press(TimeSpan pressFor)
        {
            var holdForAll = new DelayedActionAct(
                delegate
                {
                    // IsPressed turns true before the pressed event fires, so a handler reading
                    // IsPressed sees true.
                    this.isPressed = true;
                    this.OnButtonPressed();
                    
                    // Converts the span to whole milliseconds: 50 ms is 500000 ticks / 10000 = 50.
                    // Any fraction of a millisecond is dropped.
                    System.Threading.Thread.Sleep((int)(pressFor.Ticks / TimeSpan.TicksPerMillisecond));

                    this.isPressed = false;
                    this.OnButtonReleased();
                    
                    } );

            // After 10 ms, the worker thread's Act call runs the whole press-and-release sequence.
            this.ExecuteAsDelayed(holdForAll, new TimeSpan(0, 0, 0, 0, 10));
        }

        private void OnButtonPressed()
        {
            // The local copy keeps an unsubscribe between the null check and the call from leaving
            // a null delegate.
            ButtonEventHandler handler = ButtonPressed;
            if (handler != null) 
                handler(this, ButtonState.Down);
        }

        /// <summary>
        /// Synchronized accessors lock on this instance, the same monitor ExecuteAsDelayed holds
        /// while it waits, so a subscribe can block during a queued Press.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event ButtonEventHandler ButtonPressed;

        private void OnButtonReleased()
        {
            ButtonEventHandler handler = ButtonReleased;
            if (handler != null) 
                handler(this, ButtonState.Up);
        }

        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event ButtonEventHandler ButtonReleased;
    }
}
