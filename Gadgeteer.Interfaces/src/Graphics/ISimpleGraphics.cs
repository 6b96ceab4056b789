using Microsoft.SPOT;

namespace Gadgeteer.Interfaces.Graphics
{
    /// <summary>
    /// Provides a base interface for displaying graphics such as pictures and text.
    /// </summary>
    public interface ISimpleGraphics
    {
        /// <summary>
        /// Gets or sets a flag indiciating if the graphics object automatically redraws after every call that modifies what's displayed.
        /// </summary>
        bool AutoRedraw { get; set; }

        /// <summary>
        /// Gets or sets the background color of the graphics object.
        /// </summary>
        Color BackgroundColor { get; set; }

        /// <summary>
        /// Gets the height of the graphics surface.
        /// </summary>
        uint Height { get; }

        /// <summary>
        /// Gets the width of the graphics surface.
        /// </summary>
        uint Width { get; }

        /// <summary>
        /// Displays a given image at a given location.
        /// </summary>
        /// <param name="picture">The picture to display.</param>
        /// <param name="x">The X coordinate of the location to display the image at.</param>
        /// <param name="y">The Y coordinate of the location to display the image at.</param>
        void DisplayImage(Picture picture, uint x, uint y);

        /// <summary>
        /// Displays given text at a given location with a given font.
        /// </summary>
        /// <param name="text">The string to display.</param>
        /// <param name="font">The font to use when displaying the text.</param>
        /// <param name="color">The color to display the text in.</param>
        /// <param name="x">The X coordinate of the location to display the text at.</param>
        /// <param name="y">The Y coordinate of the location to display the text at.</param>
        void DisplayText(string text, Font font, Color color, uint x, uint y);

        /// <summary>
        /// Clears the graphics object without updating the display. This is faster than <see cref="Clear">Clear</see> but requires redrawing by hand afterwards.
        /// </summary>
        void ClearNoRedraw();

        /// <summary>
        /// Clears the graphics object and updates the display.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets the the color of the pixel at a given location.
        /// </summary>
        /// <param name="x">The x coordinate of the pixel.</param>
        /// <param name="y">The y coordinate of the pixel.</param>
        /// <returns>
        /// The color of the pixel at the given location.
        /// </returns>
        Color GetPixel(int x, int y);

        /// <summary>
        /// Sets the pixel at the given location to the given color.
        /// </summary>
        /// <param name="color">The new color of the pixel.</param>
        /// <param name="x">The X coordinate of the pixel.</param>
        /// <param name="y">The Y coordinate of the pixel.</param>
        void SetPixel(Color color, uint x, uint y);
    }
}
