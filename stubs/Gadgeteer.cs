// Stand-in for the device's Gadgeteer core, so the project runs on a desktop: only what the
// project's files call. The board reads its input lines from standard input (see Mainboard.Input),
// and events reach the program one at a time, in order, on one dispatcher thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using Gadgeteer.Modules;

namespace Gadgeteer
{
    /// <summary>
    /// A color as 0x00BBGGRR, the encoding of Microsoft.SPOT.Presentation.Media.Color.
    /// </summary>
    public enum Color : uint
    {
        Black = 0x000000,
        Red = 0x0000FF,
        Green = 0x00FF00,
        Blue = 0xFF0000,
        White = 0xFFFFFF
    }

    public class Picture
    {
        public enum PictureEncoding
        {
            BMP
        }

        private readonly byte[] data;

        public Picture(byte[] data, PictureEncoding encoding)
        {
            this.data = data;
        }

        public Microsoft.SPOT.Bitmap MakeBitmap()
        {
            using (var stream = new MemoryStream(data))
            using (Image image = Image.FromStream(stream))
            {
                return new Microsoft.SPOT.Bitmap(new System.Drawing.Bitmap(image));
            }
        }
    }

    public class Timer
    {
        public enum BehaviorType
        {
            RunOnce,
            RunContinuously
        }

        public delegate void TickEventHandler(Timer timer);

        public event TickEventHandler Tick;

        private readonly System.Threading.Timer clock;
        private volatile bool running;

        public Timer(int intervalMilliseconds)
            : this(TimeSpan.FromMilliseconds(intervalMilliseconds), BehaviorType.RunContinuously)
        {
        }

        public Timer(TimeSpan interval, BehaviorType behavior)
        {
            Interval = interval;
            Behavior = behavior;
            clock = new System.Threading.Timer(state => Dispatcher.BeginInvoke(OnTick));
        }

        public BehaviorType Behavior { get; private set; }

        /// <summary>
        /// A new interval takes effect at the next Start.
        /// </summary>
        public TimeSpan Interval { get; set; }

        public bool IsRunning { get { return running; } }

        public void Start()
        {
            running = true;
            clock.Change(Interval, Behavior == BehaviorType.RunOnce ? Timeout.InfiniteTimeSpan : Interval);
        }

        public void Stop()
        {
            running = false;
            clock.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        }

        public void Restart()
        {
            Stop();
            Start();
        }

        private void OnTick()
        {
            // A tick that was queued before Stop is dropped.
            if (!running)
                return;
            if (Behavior == BehaviorType.RunOnce)
                running = false;
            var handler = Tick;
            if (handler != null) handler(this);
        }
    }

    public class Program
    {
        public static Mainboard Mainboard { get; set; }

        /// <summary>
        /// From now on the board reads its input lines; events wait for Run.
        /// </summary>
        protected Program()
        {
            Dispatcher.HoldUntilRun();
            new Thread(ReadInput) { IsBackground = true }.Start();
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                Gadgeteer.Mainboard.Input(line);
        }

        /// <summary>
        /// Delivers the events; never returns.
        /// </summary>
        public void Run()
        {
            Dispatcher.Run();
        }
    }

    public abstract class Mainboard
    {
        private static readonly Dictionary<int, Module> modules = new Dictionary<int, Module>();

        internal static void Plug(int socket, Module module)
        {
            lock (modules)
                modules[socket] = module;
        }

        /// <summary>
        /// Hands one input line, "&lt;socket&gt; &lt;words&gt;", to the module on that socket.
        /// </summary>
        public static void Input(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return;
            int socket;
            Module module = null;
            lock (modules)
                if (int.TryParse(parts[0], out socket))
                    modules.TryGetValue(socket, out module);
            if (module == null)
                Console.Error.WriteLine("No module on socket " + parts[0]);
            else if (parts.Length < 2 || !module.Take(parts[1].Trim()))
                Console.Error.WriteLine(module + " does not take: " + line);
        }
    }

    public static class Socket
    {
        public enum Pin
        {
            Four = 4,
            Five = 5,
            Six = 6,
            Eight = 8
        }
    }

    /// <summary>
    /// The device's single dispatcher. Once a Program exists, its Run delivers the events;
    /// without one (a test), a thread of its own does.
    /// </summary>
    internal static class Dispatcher
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static bool held;
        private static Thread thread;

        internal static void HoldUntilRun()
        {
            held = true;
        }

        internal static void BeginInvoke(Action action)
        {
            queue.Add(action);
            lock (queue)
            {
                if (!held && thread == null)
                {
                    thread = new Thread(Run) { IsBackground = true };
                    thread.Start();
                }
            }
        }

        internal static void Run()
        {
            foreach (Action action in queue.GetConsumingEnumerable())
                action();
        }
    }
}

namespace Gadgeteer.Interfaces
{
    public enum GlitchFilterMode
    {
        Off,
        On
    }

    public enum ResistorMode
    {
        Disabled,
        PullUp
    }

    public class DigitalInput
    {
        internal volatile bool Value;

        internal DigitalInput(bool value)
        {
            Value = value;
        }

        public bool Read()
        {
            return Value;
        }
    }
}
