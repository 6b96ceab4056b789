namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Callback for when a button changes state.
    /// </summary>
    /// <param name="sender">The button</param>
    /// <param name="state">The new state of the button</param>
    public delegate void ButtonEventHandler(IButton sender, ButtonState state);
}
