// Stand-in for the device's runtime (Microsoft.SPOT), so the project runs on a desktop: only what
// the project's files call. Debug output goes to standard output; bitmaps are System.Drawing's.
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;

namespace Microsoft.SPOT
{
    public static class Debug
    {
        public static void Print(string text)
        {
            Console.WriteLine(text);
        }
    }

    public class Font
    {
    }

    public static class ResourceUtility
    {
        /// <summary>
        /// Looks the resource up by the name of its id.
        /// </summary>
        public static object GetObject(ResourceManager resourceManager, Enum id)
        {
            return resourceManager.GetObject(id.ToString());
        }
    }

    public class Bitmap
    {
        private readonly System.Drawing.Bitmap image;

        internal Bitmap(System.Drawing.Bitmap image)
        {
            this.image = image;
        }

        public int Width { get { return image.Width; } }

        public int Height { get { return image.Height; } }

        /// <summary>
        /// Colors are 0x00BBGGRR, as on the device.
        /// </summary>
        public Presentation.Media.Color GetPixel(int x, int y)
        {
            System.Drawing.Color color = image.GetPixel(x, y);
            return (Presentation.Media.Color)(uint)(color.R | color.G << 8 | color.B << 16);
        }

        public void SetPixel(int x, int y, Presentation.Media.Color color)
        {
            var value = (uint)color;
            image.SetPixel(x, y, System.Drawing.Color.FromArgb((int)(value & 0xFF), (int)(value >> 8 & 0xFF), (int)(value >> 16 & 0xFF)));
        }

        /// <summary>
        /// Gives the bitmap as the bytes of a BMP file.
        /// </summary>
        public byte[] GetBitmap()
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Bmp);
                return stream.ToArray();
            }
        }
    }
}

namespace Microsoft.SPOT.Presentation.Media
{
    /// <summary>
    /// A color as 0x00BBGGRR.
    /// </summary>
    public enum Color : uint
    {
    }
}
