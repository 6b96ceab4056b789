/*
 * Maps the two timer behaviours both ways between the Gadgeteer Timer.BehaviorType and the
 * portable TimerBehavior enum, written as extension methods so callers can write value.Convert().
 */
using Gadgeteer.Interfaces.Timed;
using System;

namespace Gadgeteer.Interfaces.GT
{
    public static class TimerBehaviorConversion
    {
        public static TimerBehavior Convert(this Timer.BehaviorType value)
        {
            switch (value)
            {
                case Timer.BehaviorType.RunContinuously: return TimerBehavior.RunContinuously;
                case Timer.BehaviorType.RunOnce: return TimerBehavior.RunOnce;
            }
            // Any value outside the two known members, such as an integer cast to the enum, throws
            // NotSupportedException instead of falling back to a default.
            throw new NotSupportedException("Unkown type " + value);
        }

        public static Timer.BehaviorType Convert(this TimerBehavior value)
        {
            switch (value)
            {
                case TimerBehavior.RunContinuously: return Timer.BehaviorType.RunContinuously;
                case TimerBehavior.RunOnce: return Timer.BehaviorType.RunOnce;
            }
            throw new NotSupportedException("Unkown type " + value);
        }
    }
}
