/*
 * Adapts a GHI Button module to the IButton interface. The constructor subscribes to the module's
 * pressed and released events. Each private handler copies its delegate field, converts the
 * module's state to ButtonState, and raises the matching IButton event with this wrapper as
 * sender. Subscribers are added and removed through lock-guarded accessors that update those same
 * fields.
 */
using System;
using Gadgeteer.Modules.GHIElectronics;

namespace Gadgeteer.Interfaces.GHI.Btn
{
    class ButtonWrapper : IButton
    {
        private readonly Button button;
        private ButtonEventHandler buttonPressed;
        private ButtonEventHandler buttonReleased;

        public ButtonWrapper(Button button)
        {
            if (button == null)
            {
                throw new ArgumentNullException("button");
            }

            this.button = button;
            // This class never removes these subscriptions, so the module keeps a reference to the
            // wrapper.
            button.ButtonPressed += new Button.ButtonEventHandler(this.button_ButtonPressed);
            button.ButtonReleased += new Button.ButtonEventHandler(this.button_ButtonReleased);
        }

        public bool IsPressed
        {
            get { return this.button.IsPressed; }
        }

        /// <summary>
        /// Maps Pressed and Released one-to-one; any other value throws NotImplementedException
        /// from inside the event handler.
        /// </summary>
        private static ButtonState Translate(Button.ButtonState value)
        {
            switch (value)
            {
                case Button.ButtonState.Pressed:
                    return ButtonState.Pressed;
                case Button.ButtonState.Released:
                    return ButtonState.Released;
                default:
                    throw new NotImplementedException("This button state is inknown");
            }
        }

        public event ButtonEventHandler ButtonPressed
        {
            add
            {
                // Locking on this serializes add and remove, so concurrent subscribers don't lose
                // each other's updates to the combined delegate.
                lock (this)
                {
                    this.buttonPressed += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.buttonPressed -= value;
                }
            }
        }

        private void button_ButtonReleased(Button sender, Button.ButtonState state)
        {
            // Copying the field first means an unsubscribe on another thread between the null
            // check and the call cannot leave the call with a null handler.
            ButtonEventHandler handler = this.buttonReleased;

            if (handler != null)
            {
                handler(this, Translate(state));
            }
        }

        private void button_ButtonPressed(Button sender, Button.ButtonState state)
        {
            ButtonEventHandler handler = this.buttonPressed;

            if (handler != null)
            {
                handler(this, Translate(state));
            }
        }

        public event ButtonEventHandler ButtonReleased
        {
            add
            {
                lock (this)
                {
                    this.buttonReleased += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.buttonReleased -= value;
                }
            }
        }
    }
}
