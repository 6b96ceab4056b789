/*
 * A fake graphics surface that keeps only the last image shown and the last text drawn, so tests
 * can inspect them through Current and LastText. DisplayImage replaces the whole bitmap and
 * ignores x and y. Pixel reads and writes act on that bitmap only. Clear drops both the image and
 * the text.
 */
namespace Gadgeteer.Interfaces.Fakes
{
    using Microsoft.SPOT;
    using Gadgeteer.Interfaces.Graphics;
    using Color = Gadgeteer.Color;

    public class FakeGraphics : ISimpleGraphics
    {
        private Bitmap bitmap;
        private string lastText;

        public FakeGraphics()
        {
            // Fixed defaults; they are not updated from any displayed image.
            this.Height = 200;
            this.Width = 300;
        }

        public Picture Current
        {
            get { return new Picture(this.bitmap.GetBitmap(), Picture.PictureEncoding.BMP); }
        }

        public void DisplayImage(Picture picture, uint x, uint y)
        {
            // The offset is ignored; the picture becomes the entire surface.
            this.bitmap = picture.MakeBitmap();
        }

        public void Clear()
        {
            this.bitmap = null;
            this.lastText = null;
        }

        public bool AutoRedraw { get; set; }

        public Color BackgroundColor { get; set; }

        public uint Height { get; set; }

        public uint Width { get; set; }

        public string LastText { get { return this.lastText; } }

        public void DisplayText(string text, Font font, Color color, uint x, uint y)
        {
            // Font, colour and position are discarded; only the string is kept.
            this.lastText = text;
        }

        public void ClearNoRedraw()
        {
            this.Clear();
        }

        public Color GetPixel(int x, int y)
        {
            // With no image, or with a point outside it, this returns Black.
            if (this.bitmap != null && bitmap.Width > x && bitmap.Height > y)
            {
                return (Color) this.bitmap.GetPixel(x, y);
            }
            return Color.Black;
        }


        public void SetPixel(Color color, uint x, uint y)
        {
            // Writes outside the image, or with no image, are silently ignored.
            if (this.bitmap != null && bitmap.Width > x && bitmap.Height > y)
            {
                this.bitmap.SetPixel((int)x, (int)y, (Microsoft.SPOT.Presentation.Media.Color)color);
            }
        }
    }
}
