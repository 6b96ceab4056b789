/*
 * Exposes local wall-clock time and today's date through IClock.
 */
using System;

namespace Gadgeteer.Interfaces.GT
{
    public class Clock : IClock
    {
        public DateTime Current { get { return DateTime.Now; } }
        public DateTime Date { get { return DateTime.Today; } }
    }
}
