/*
 * Reads the two placeholder pictures from the assembly's embedded resources. It creates the
 * ResourceManager on first use and decodes a new Bitmap on every property read.
 */
using System.Drawing;
using System.IO;

namespace Gadgeteer.Interfaces.Fakes.net4.Properties
{
    /// <summary>
    /// The placeholder pictures that the fakes hand out, embedded as BMP files.
    /// </summary>
    internal class Resources
    {
        static System.Resources.ResourceManager manager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (manager == null)
                {
                    manager = new System.Resources.ResourceManager("Gadgeteer.Interfaces.Fakes.net4.Properties.Resources", typeof(Resources).Assembly);
                }
                return manager;
            }
        }

        internal static Bitmap Image_01
        {
            get { return GetBitmap("Image_01"); }
        }

        internal static Bitmap Image_02
        {
            get { return GetBitmap("Image_02"); }
        }

        private static Bitmap GetBitmap(string name)
        {
            // The stored bytes are cast to byte[] and wrapped in a MemoryStream that is left open,
            // because a System.Drawing Bitmap built from a stream needs that stream for its whole
            // life.
            return new Bitmap(new MemoryStream((byte[])ResourceManager.GetObject(name)));
        }
    }
}
