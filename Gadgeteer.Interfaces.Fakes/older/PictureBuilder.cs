/*
 * Supplies fake camera frames by cycling through two embedded binary resources. Each one is
 * wrapped as a BMP-encoded Picture.
 */
using Gadgeteer.Interfaces.Fakes.Properties;

namespace Gadgeteer.Interfaces.Fakes
{
    using Picture = Gadgeteer.Picture;

    public class PictureBuilder
    {
        private Resources.BinaryResources[] images = new[]
        {
            Resources.BinaryResources.Image_01,
            Resources.BinaryResources.Image_02,
        };

        private int index = 0;

        /// <summary>
        /// Advances before returning, so the first call gives index 1 (Image_02), the next wraps 2
        /// to 0 (Image_01), then 1 again.
        /// </summary>
        private int GetNextIndex()
        {
            index += 1;
            if (index >= images.Length )
                index = 0;

            return index;
        }

        public Picture NextPicture()
        {
            var bytes = Resources.GetBytes(images[GetNextIndex()]);
            return new Picture(bytes, Picture.PictureEncoding.BMP);
        }
    }
}
