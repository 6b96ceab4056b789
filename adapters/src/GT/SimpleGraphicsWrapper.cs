/*
 * Adapts a display module's simple graphics interface to IGraphics, passing image drawing and
 * clearing calls through unchanged.
 */
using Gadgeteer.Interfaces;
using Gadgeteer.Interfaces.Graphics;
using GTModule=Gadgeteer.Modules.Module;

namespace Gadgeteer.Interfaces.GT {
    internal class SimpleGraphicsWrapper : IGraphics {
        /// <summary>
        /// Set once in the constructor, and every IGraphics call is delegated to it.
        /// </summary>
        private readonly GTModule.DisplayModule.SimpleGraphicsInterface simpleGraphics;

        public SimpleGraphicsWrapper(GTModule.DisplayModule.SimpleGraphicsInterface simpleGraphics) {
            this.simpleGraphics = simpleGraphics;
        }

        /// <summary>
        /// Picture and coordinates are forwarded as given, with no bounds checks here.
        /// </summary>
        public void DisplayImage(Picture picture, uint x, uint y) {
            this.simpleGraphics.DisplayImage(picture, x, y);
        }

        public void Clear() {
            this.simpleGraphics.Clear();
        }
    }
}
