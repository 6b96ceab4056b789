/*
 * A settable clock where each value is held as an object, so null means "not set" and reading
 * falls back to DateTime.Now; Date falls back to Current and strips the time.
 */
using System;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeClock : IClock
    {
        private object date;
        private object dateTime;

        public FakeClock()
        { }

        public DateTime Date
        {
            // If only Current is set, Date follows it.
            get { return ((DateTime)(this.date ?? Current)).Date; }
            set{ this.date = value; }
        }

        public DateTime Current
        {
            get { return (DateTime)(this.dateTime ?? DateTime.Now); }
            set { this.dateTime = value; }
        }
    }
}
