/*
 * Stands in for a display by remembering only the last picture shown. Clear resets it to null.
 */
using Gadgeteer.Interfaces.Graphics;

namespace Gadgeteer.Interfaces.Fakes.net4
{
    public class FakeGraphics : IGraphics
    {
        public Gadgeteer.Picture Current
        {
            get { return current; }
        }

        /// <summary>
        /// The x and y coordinates are ignored, and each call replaces the previous picture.
        /// </summary>
        public void DisplayImage(Gadgeteer.Picture picture, uint x, uint y)
        {
            current = picture;
        }

        private Gadgeteer.Picture current;

        public void Clear()
        {
            current = null;
        }
    }
}
