/*
 * Stands in for a graphics surface by keeping only the last displayed picture, as a bitmap, and
 * the last displayed text. DisplayImage replaces the bitmap and ignores the position; Current
 * encodes it back into a BMP picture. GetPixel and SetPixel touch it only when a bitmap is stored
 * and the coordinate lies inside it. Clear and ClearNoRedraw drop both the bitmap and the text.
 */
namespace Gadgeteer.Interfaces.Fakes
{
  #region Using

  using Gadgeteer.Interfaces.Graphics;
  using Microsoft.SPOT;

  #endregion

  /// <exclude/>
  public class FakeGraphics : ISimpleGraphics
  {
    /// <exclude/>
    private Bitmap bitmap;
    private string lastText;

    /// <exclude/>
    public FakeGraphics()
    {
      // These sizes are plain settable values and are not compared with the stored bitmap.
      this.Height = 200;
      this.Width = 300;
    }

    /// <exclude/>
    public Picture Current
    {
        get
        {
            // Needs a picture displayed since the last Clear, because the bitmap is null
            // otherwise.
            return new Picture(this.bitmap.GetBitmap(), Picture.PictureEncoding.BMP);
        }
    }

    /// <exclude/>
    public void DisplayImage(Picture picture, uint x, uint y)
    {
      this.bitmap = picture.MakeBitmap();
    }

    /// <exclude/>
    public void Clear()
    {
      this.bitmap = null;
      this.lastText = null;
    }

    /// <exclude/>
    public bool AutoRedraw
    {
      get;
      set;
    }

    /// <exclude/>
    public Color BackgroundColor
    {
      get;
      set;
    }

    /// <exclude/>
    public uint Height
    {
      get;
      set;
    }

    /// <exclude/>
    public uint Width
    {
      get;
      set;
    }

    public string LastText
    {
      get
      {
        return this.lastText;
      }
    }

    /// <exclude/>
    public void DisplayText(string text, Font font, Color color, uint x, uint y)
    {
        this.lastText = text;
    }

    /// <exclude/>
    public void ClearNoRedraw()
    {
      this.Clear();
    }

    /// <exclude/>
    public Color GetPixel(int x, int y)
    {
      if(this.bitmap != null && this.bitmap.Width > x && this.bitmap.Height > y)
      {
        return (Color)this.bitmap.GetPixel(x, y);
      }
      // Outside the bitmap, or with no bitmap stored, black is returned.
      return Color.Black;
    }

    /// <exclude/>
    public void SetPixel(Color color, uint x, uint y)
    {
      // Writes outside the bitmap, or with no bitmap stored, are dropped without notice.
      if(this.bitmap != null && this.bitmap.Width > x && this.bitmap.Height > y)
      {
        this.bitmap.SetPixel((int)x, (int)y, (Microsoft.SPOT.Presentation.Media.Color)color);
      }
    }
  }
}
