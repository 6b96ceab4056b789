/*
 * Cycles through two embedded bitmaps and returns each one as a BMP-encoded Picture built from an
 * in-memory copy.
 */
using System.Drawing;
using System.IO;
using Gadgeteer.Interfaces.Fakes.net4.Properties;

namespace Gadgeteer.Interfaces.Fakes
{
    public class PictureBuilder
    {
        private Bitmap[] images = new[] {Resources.Image_01, Resources.Image_02};

        private int index;

        /// <summary>
        /// The index is incremented before it is returned, so the first call yields index 1
        /// (Image_02). After that the calls alternate: 0, 1, 0.
        /// </summary>
        private int GetNextIndex()
        {
            index++;
            if (index >= images.Length)
            {
                index = 0;
            }
            return index;
        }

        public Picture NextPicture()
        {
            Bitmap bitmap = images[GetNextIndex()];
            var stream = new MemoryStream();
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            stream.Position = 0;
            return new Picture(stream.ToArray(), Picture.PictureEncoding.BMP);
        }
    }
}
