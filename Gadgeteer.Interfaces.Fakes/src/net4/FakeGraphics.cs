/*
 * Records only the last picture passed to DisplayImage, ignoring x and y, and exposes it through
 * Current. Clear resets Current to null.
 */
using Gadgeteer.Interfaces.Graphics;

namespace Gadgeteer.Interfaces.Fakes.net4
{
    public class FakeGraphics : IGraphics
    {

        private Picture current;

        public Picture Current { get { return this.current; } }

        public void DisplayImage(Picture picture, uint x, uint y)
        {
            this.current = picture;
        }

        public void Clear()
        {
            this.current = null;
        }
    }
}
