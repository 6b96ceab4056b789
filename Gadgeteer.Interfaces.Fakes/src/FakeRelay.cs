namespace Gadgeteer.Interfaces.Fakes
{
  /// <exclude/>
  public class FakeRelay : IRelay
  {
    /// <exclude/>
    public bool Enabled
    {
      get;
      set;
    }

    /// <exclude/>
    public void TurnOn()
    {
      // The relay is only a flag, so tests can inspect Enabled after calling TurnOn or TurnOff.
      this.Enabled = true;
    }

    /// <exclude/>
    public void TurnOff()
    {
      this.Enabled = false;
    }
  }
}
