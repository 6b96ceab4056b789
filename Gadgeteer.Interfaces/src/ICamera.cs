namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// Defines an input device that captures pictures.
    /// </summary>
    public interface ICamera
    {
        /// <summary>
        /// Requests a picture to be taken.
        /// </summary>
        void TakePicture();

        /// <summary>
        /// Raised when a picture has been captured.
        /// </summary>
        event PictureCapturedEventHandler PictureCaptured;
    }
}
