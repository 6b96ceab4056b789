/*
 * Hands out pictures built from two embedded BMP resources in turn.
 */
using Microsoft.SPOT;
using Gadgeteer;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    using Gadgeteer.Interfaces.Fakes.Properties;

    public class PictureBuilder
    {
        Resources.BinaryResources[] images = { Resources.BinaryResources.Image_01, Resources.BinaryResources.Image_02 };

        private int index;
        private int GetNextIndex()
        {
            // The index is advanced before use, so the first call returns Image_02, then Image_01,
            // and so on alternately.
            this.index++;
            if (this.index >= this.images.Length)
                this.index = 0;

            return this.index;
        }

        public Picture NextPicture()
        {
            var bytes = Resources.GetBytes(this.images[this.GetNextIndex()]);

            return new Picture(bytes, Picture.PictureEncoding.BMP);
        }
    }
}
