namespace Gadgeteer.Interfaces.Graphics
{
    /// <summary>
    /// Defines a display surface that shows pictures.
    /// </summary>
    public interface IGraphics
    {
        /// <summary>
        /// Displays a given image at a given location.
        /// </summary>
        /// <param name="picture">The picture to display.</param>
        /// <param name="x">The X coordinate of the location to display the image at.</param>
        /// <param name="y">The Y coordinate of the location to display the image at.</param>
        void DisplayImage(Picture picture, uint x, uint y);

        /// <summary>
        /// Clears the display.
        /// </summary>
        void Clear();
    }
}
