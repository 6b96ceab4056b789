/*
 * Schedules fake sensor readings by keeping a next-due time, where DateTime.MinValue means nothing
 * is due. The ActionRequired override reports true once that time has passed, and the Act override
 * reschedules or clears it before calling the subclass's CreateMeasurement. RequestMeasurement
 * schedules a single reading after the delay, while continuous mode re-arms the time after every
 * reading.
 */
namespace Gadgeteer.Interfaces.Fakes.Framework
{
  #region Using

  using System;

  #endregion

  /// <exclude/>
  public abstract class SensorBase : ThreadAction, ISensor
  {
    /// <exclude/>
    private double numberOfSecondsDelay;
    private double numberOfSecondsBetweenMeasurements;
    private bool continous;
    private DateTime next = DateTime.MinValue;

    /// <exclude/>
    protected SensorBase(string name, double numberOfSecondsDelay, double numberOfSecondsBetweenMeasurements)
      : base(name)
    {
      this.numberOfSecondsDelay = numberOfSecondsDelay;
      this.numberOfSecondsBetweenMeasurements = numberOfSecondsBetweenMeasurements;
      this.Start();
    }

    /// <exclude/>
    public void RequestMeasurement()
    {
      if(!this.continous)
      {
        // Ignored in continuous mode, where readings are already scheduled.
        this.next = DateTime.Now.AddSeconds(this.numberOfSecondsDelay);
      }
    }

    /// <exclude/>
    protected override void Act()
    {
      if(this.continous)
      {
        // Rescheduling before CreateMeasurement runs means a slow measurement does not push back
        // the next one; with 0.3 s, the next reading is due 0.3 s after this one starts.
        this.next = DateTime.Now.AddSeconds(this.numberOfSecondsBetweenMeasurements);
      }
      else
      {
        this.next = DateTime.MinValue;
      }
      this.CreateMeasurement();
    }

    /// <exclude/>
    protected override bool ActionRequired()
    {
      // Example: a request at time t with a 0.2 s delay makes the first check after t+0.2 s return
      // true.
      if(this.next > DateTime.MinValue && this.next < DateTime.Now)
      {
        return true;
      }
      return false;
    }

    /// <exclude/>
    public void StartContinuousMeasurements()
    {
      this.continous = true;
      this.next = DateTime.Now.AddSeconds(this.numberOfSecondsDelay);
    }

    /// <exclude/>
    public void StopContinuousMeasurements()
    {
      this.continous = false;
      this.next = DateTime.MinValue;
    }

    /// <exclude/>
    protected abstract void CreateMeasurement();
  }
}
