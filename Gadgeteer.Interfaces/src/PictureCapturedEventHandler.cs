namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Callback for when a picture has been captured.
    /// </summary>
    /// <param name="sender">The camera</param>
    /// <param name="picture">The captured picture</param>
    public delegate void PictureCapturedEventHandler(ICamera sender, Picture picture);
}
