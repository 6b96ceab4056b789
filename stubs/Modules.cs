// Stand-in for the device's module drivers, so the project runs on a desktop: only what the
// project's files call. Each module takes its input lines from the board (see Mainboard.Input) and
// prints one line per change of its outputs, "<Module> <socket>: <what>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Gadgeteer.Interfaces;

namespace Gadgeteer.Modules
{
    public abstract class Module
    {
        private readonly int socket;

        protected Module(int socket)
        {
            this.socket = socket;
            Mainboard.Plug(socket, this);
        }

        /// <summary>
        /// Takes the words of one input line; false where the module takes no such words.
        /// </summary>
        internal virtual bool Take(string words)
        {
            return false;
        }

        internal void Print(string what)
        {
            Console.WriteLine(this + ": " + what);
        }

        public override string ToString()
        {
            return GetType().Name + " " + socket;
        }

        internal static bool TryParse(string word, out double value)
        {
            return double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public abstract class DisplayModule : Module
        {
            protected DisplayModule(int socket)
                : base(socket)
            {
                SimpleGraphics = new SimpleGraphicsInterface(this);
            }

            public SimpleGraphicsInterface SimpleGraphics { get; private set; }

            public class SimpleGraphicsInterface
            {
                private readonly DisplayModule display;

                internal SimpleGraphicsInterface(DisplayModule display)
                {
                    this.display = display;
                }

                public void DisplayImage(Picture picture, uint x, uint y)
                {
                    DisplayImage(picture.MakeBitmap(), x, y);
                }

                public void DisplayImage(Microsoft.SPOT.Bitmap bitmap, uint x, uint y)
                {
                    display.Print(bitmap.Width + "x" + bitmap.Height + " image at " + x + "," + y);
                }

                public void Clear()
                {
                    display.Print("clear");
                }
            }
        }

        public abstract class NetworkModule
        {
            public enum NetworkState
            {
                Up,
                Down
            }
        }
    }
}

namespace Gadgeteer.Modules.GHIElectronics
{
    public class Button : Module
    {
        public enum ButtonState
        {
            Pressed,
            Released
        }

        public delegate void ButtonEventHandler(Button sender, ButtonState state);

        public event ButtonEventHandler ButtonPressed;
        public event ButtonEventHandler ButtonReleased;

        private bool? ledOn;

        public Button(int socket)
            : base(socket)
        {
        }

        public bool IsPressed { get; private set; }

        public bool IsLedOn { get { return ledOn == true; } }

        public void TurnLEDOn()
        {
            SetLed(true);
        }

        public void TurnLEDOff()
        {
            SetLed(false);
        }

        private void SetLed(bool on)
        {
            if (ledOn == on)
                return;
            ledOn = on;
            Print(on ? "LED on" : "LED off");
        }

        /// <summary>
        /// "press": pressed, then released.
        /// </summary>
        internal override bool Take(string words)
        {
            if (words != "press")
                return false;
            // Both events fire back to back in one dispatched call, with IsPressed true only
            // inside the pressed handlers. On the real module, a press and its release are raised
            // separately as the button moves.
            Dispatcher.BeginInvoke(() =>
            {
                IsPressed = true;
                var pressed = ButtonPressed;
                if (pressed != null) pressed(this, ButtonState.Pressed);
                IsPressed = false;
                var released = ButtonReleased;
                if (released != null) released(this, ButtonState.Released);
            });
            return true;
        }
    }

    public class Camera : Module
    {
        public delegate void PictureCapturedEventHandler(Camera sender, Picture picture);

        public event PictureCapturedEventHandler PictureCaptured;

        private volatile string imagePath;

        public Camera(int socket)
            : base(socket)
        {
        }

        public void TakePicture()
        {
            Dispatcher.BeginInvoke(() =>
            {
                var handler = PictureCaptured;
                if (handler != null) handler(this, Capture());
            });
        }

        /// <summary>
        /// The image of the last path handed in, else a blank 320x240 picture, BMP-encoded.
        /// </summary>
        private Picture Capture()
        {
            string path = imagePath;
            using (var image = path == null ? new System.Drawing.Bitmap(320, 240) : new System.Drawing.Bitmap(path))
                return new Picture(new Microsoft.SPOT.Bitmap(image).GetBitmap(), Picture.PictureEncoding.BMP);
        }

        /// <summary>
        /// A path to an image file: what the camera sees from now on.
        /// </summary>
        internal override bool Take(string words)
        {
            if (!File.Exists(words))
                return false;
            imagePath = words;
            return true;
        }
    }

    public class Display_T35 : Module.DisplayModule
    {
        /// <summary>
        /// Only socketR is used, as the module's socket and in its printed lines. socketG, socketB
        /// and socketT are ignored, whereas the real driver takes pins on all four sockets.
        /// </summary>
        public Display_T35(int socketR, int socketG, int socketB, int socketT)
            : base(socketR)
        {
        }
    }

    public class Display_HD44780 : Module
    {
        public Display_HD44780(int socket)
            : base(socket)
        {
        }

        public void Clear()
        {
            Print("clear");
        }

        public void CursorHome()
        {
            Print("cursor home");
        }

        public void PrintString(string text)
        {
            Print("text \"" + text + "\"");
        }

        public void Putc(byte c)
        {
            Print("text \"" + (char)c + "\"");
        }

        public void SetBacklight(bool on)
        {
            Print(on ? "backlight on" : "backlight off");
        }

        public void SetCursor(byte row, byte col)
        {
            Print("cursor " + row + "," + col);
        }
    }

    public class LightSensor : Module
    {
        private double percentage;

        public LightSensor(int socket)
            : base(socket)
        {
        }

        public double ReadLightSensorPercentage()
        {
            return percentage;
        }

        /// <summary>
        /// A number: the percentage read from now on.
        /// </summary>
        internal override bool Take(string words)
        {
            double value;
            if (!TryParse(words, out value))
                return false;
            percentage = value;
            return true;
        }
    }

    public class MotorControllerL298 : Module
    {
        public enum Motor
        {
            Left,
            Right
        }

        private readonly int?[] speeds = new int?[2];

        public MotorControllerL298(int socket)
            : base(socket)
        {
        }

        public void MoveMotor(Motor motor, int speed)
        {
            if (speeds[(int)motor] == speed)
                return;
            speeds[(int)motor] = speed;
            Print(motor + " " + speed);
        }
    }

    public class MulticolorLed : Module
    {
        private Color? color;

        public MulticolorLed(int socket)
            : base(socket)
        {
        }

        public void TurnBlue()
        {
            TurnColor(Color.Blue);
        }

        public void TurnGreen()
        {
            TurnColor(Color.Green);
        }

        public void TurnRed()
        {
            TurnColor(Color.Red);
        }

        public void TurnWhite()
        {
            TurnColor(Color.White);
        }

        public void TurnOff()
        {
            TurnColor(Color.Black);
        }

        public void TurnColor(Color color)
        {
            if (this.color == color)
                return;
            this.color = color;
            Print(color.ToString());
        }
    }

    public class Relay_X1 : Module
    {
        private bool enabled;

        public Relay_X1(int socket)
            : base(socket)
        {
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                Print(value ? "on" : "off");
            }
        }

        public void TurnOn()
        {
            Enabled = true;
        }

        public void TurnOff()
        {
            Enabled = false;
        }
    }
}

namespace Gadgeteer.Modules.Seeed
{
    public class GroveExpansion : Module
    {
        private readonly Dictionary<int, DigitalInput> inputs = new Dictionary<int, DigitalInput>();

        public GroveExpansion(int socket)
            : base(socket)
        {
        }

        /// <summary>
        /// Until an input line sets it, the pin reads as an open line: high with a pull-up, else low.
        /// </summary>
        public DigitalInput SetupDigitalInput(Socket.Pin pin, GlitchFilterMode glitchFilterMode, ResistorMode resistorMode)
        {
            var input = new DigitalInput(resistorMode == ResistorMode.PullUp);
            lock (inputs)
                inputs[(int)pin] = input;
            return input;
        }

        /// <summary>
        /// "&lt;pin number&gt; &lt;0 or 1&gt;": the level of a pin that was set up.
        /// </summary>
        internal override bool Take(string words)
        {
            string[] parts = words.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int pin;
            DigitalInput input = null;
            if (parts.Length != 2 || (parts[1] != "0" && parts[1] != "1") || !int.TryParse(parts[0], out pin))
                return false;
            lock (inputs)
                inputs.TryGetValue(pin, out input);
            if (input == null)
                return false;
            input.Value = parts[1] == "1";
            return true;
        }
    }

    public class TemperatureHumidity : Module
    {
        public delegate void MeasurementCompleteEventHandler(TemperatureHumidity sender, double temperature, double relativeHumidity);

        public event MeasurementCompleteEventHandler MeasurementComplete;

        private readonly Timer continuous = new Timer(1000);
        private volatile double[] measurement = { 0, 0 };

        public TemperatureHumidity(int socket)
            : base(socket)
        {
            continuous.Tick += timer => Measure();
        }

        public void RequestMeasurement()
        {
            Dispatcher.BeginInvoke(Measure);
        }

        public void StartContinuousMeasurements()
        {
            continuous.Start();
        }

        public void StopContinuousMeasurements()
        {
            continuous.Stop();
        }

        private void Measure()
        {
            double[] values = measurement;
            var handler = MeasurementComplete;
            if (handler != null) handler(this, values[0], values[1]);
        }

        /// <summary>
        /// "&lt;temperature&gt; &lt;humidity&gt;": what the measurements report from now on.
        /// </summary>
        internal override bool Take(string words)
        {
            string[] parts = words.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double temperature, humidity;
            if (parts.Length != 2 || !TryParse(parts[0], out temperature) || !TryParse(parts[1], out humidity))
                return false;
            measurement = new[] { temperature, humidity };
            return true;
        }
    }
}

namespace GHIElectronics.Gadgeteer
{
    public class FEZHydra : global::Gadgeteer.Mainboard
    {
    }

    public class FEZSpider : global::Gadgeteer.Mainboard
    {
    }
}
