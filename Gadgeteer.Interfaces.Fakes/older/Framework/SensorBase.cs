using System;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    /// <summary>
    /// Schedules measurements for a sensor fake using one timestamp, next, where MinValue means
    /// nothing is pending. ActionRequired reports true once next has passed. Act then reschedules,
    /// adding the interval when continuous or clearing next when a single request was made, before
    /// calling CreateMeasurement. Start runs inside the base constructor, before a derived
    /// constructor's body. Because next is still MinValue, nothing is measured until a request is
    /// made.
    /// </summary>
    public abstract class SensorBase: ThreadAction, ISensor
    {
        private double numberOfSecondsDelay;
        private double numberOfSecondsBetweenMeasurements;
        private bool continous;
        private DateTime next = DateTime.MinValue;

        protected abstract void CreateMeasurement();

        protected SensorBase(string name, double numberOfSecondsDelay, double numberOfSecondsBetweenMeasurements)
            :base(name)
        {
            this.numberOfSecondsDelay = numberOfSecondsDelay;
            this.numberOfSecondsBetweenMeasurements = numberOfSecondsBetweenMeasurements;
            this.Start();
        }

        public void RequestMeasurement()
        {
            // While continuous mode is on, single requests are ignored.
            if (!continous)
            {
                // With a 0.2 s delay, a request at time t becomes due just after t + 0.2 s.
                this.next = DateTime.Now.AddSeconds(this.numberOfSecondsDelay);
            }
        }

        protected override void Act()
        {
            if (continous)
            {
                // Rescheduling is done before measuring, so the interval counts from when Act
                // starts.
                this.next = DateTime.Now.AddSeconds(this.numberOfSecondsBetweenMeasurements);
            }
            else
            {
                next = DateTime.MinValue;
            }

            this.CreateMeasurement();
        }

        protected override bool ActionRequired()
        {
            if (this.next > DateTime.MinValue && this.next < DateTime.Now)
            {
                return true;
            }
            return false;
        }

        public void StartContinuousMeasurements()
        {
            this.continous = true;
            // The first continuous measurement waits for the single-request delay, not for the
            // interval.
            this.next = DateTime.Now.AddSeconds(this.numberOfSecondsDelay);
        }

        public void StopContinuousMeasurements()
        {
            this.continous = false;
            this.next = DateTime.MinValue;
        }
    }
}
