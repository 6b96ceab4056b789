/*
 * Exposes the internal wrapper as IGraphics, and each AsInterface call wraps the given interface
 * in a new instance.
 */
using Gadgeteer.Interfaces;
using Gadgeteer.Interfaces.Graphics;
using GTModule=Gadgeteer.Modules.Module;

namespace Gadgeteer.Interfaces.GT {
    public static class SimpleGraphicsWrapperExtensions {
        public static IGraphics AsInterface(this GTModule.DisplayModule.SimpleGraphicsInterface value)
            => new SimpleGraphicsWrapper(value);
    }
}
