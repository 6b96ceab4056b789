/*
 * Fake clock whose Current and Date can be pinned by assignment; while unset, Current follows
 * DateTime.Now.
 */
namespace Gadgeteer.Interfaces.Fakes
{
  using System;

  /// <exclude/>
  public class FakeClock : IClock
  {
    /// <exclude/>
    private DateTime? date;
    private DateTime? dateTime;

    /// <exclude/>
    public DateTime Date
    {
      get
      {
        // An unset Date falls back to Current, and in both cases the time of day is removed.
        return (this.date ?? this.Current).Date;
      }
      set
      {
        this.date = value;
      }
    }

    /// <exclude/>
    public DateTime Current
    {
      get
      {
        return this.dateTime ?? DateTime.Now;
      }
      set
      {
        this.dateTime = value;
      }
    }
  }
}
