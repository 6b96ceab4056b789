/*
 * Cycles through two embedded images, handing each one out as a BMP-encoded Picture.
 */
namespace Gadgeteer.Interfaces.Fakes.Framework
{
  #region Using

  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using Gadgeteer.Interfaces.Fakes.net4.Properties;

  #endregion

  /// <exclude/>
  public class PictureBuilder
  {
    /// <exclude/>
    private int index;

    /// <exclude/>
    private Bitmap[] images = new Bitmap[] { Resources.Image_01, Resources.Image_02 };

    /// <exclude/>
    private int GetNextIndex()
    {
      // The index moves before it is used, so the first call returns the second image: 0 goes to
      // 1, then 1 goes to 2, which wraps to 0.
      this.index++;
      if(this.index >= this.images.Length)
      {
        this.index = 0;
      }
      return this.index;
    }

    /// <exclude/>
    public Picture NextPicture()
    {
      var image = this.images[this.GetNextIndex()];
      var memoryStream = new MemoryStream();
      // Saving to a memory stream turns the desktop bitmap into the raw BMP bytes that the Picture
      // constructor takes.
      image.Save(memoryStream, ImageFormat.Bmp);
      memoryStream.Position = 0L;
      return new Picture(memoryStream.ToArray(), Picture.PictureEncoding.BMP);
    }
  }
}
