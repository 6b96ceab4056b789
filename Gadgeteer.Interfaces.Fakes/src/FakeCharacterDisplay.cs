/*
 * Simulates a character display in memory as a grid of rows of characters, which can be read back
 * after printing. Text written through PrintString or Putc lands at one shared cursor that
 * MoveCursor advances column by column, wrapping to the next row and back to the top after the
 * last row. SetCursor and CursorHome move that cursor directly, while Clear blanks the cells
 * without moving it. GetLine, Line1 and Line2 read a row back with trailing spaces trimmed.
 */
namespace Gadgeteer.Interfaces.Fakes
{
  using System;

  #region Using

  using Gadgeteer.Interfaces.Graphics;

  #endregion

  /// <exclude/>
  public class FakeCharacterDisplay : ICharacterDisplay
  {
    /// <exclude/>
    private char[][] lines;
    /// <exclude/>
    private int currentRow;
    /// <exclude/>
    private int currentColumn;

    /// <exclude/>
    public FakeCharacterDisplay()
      : this(BackLightMode.On, 2, 16)
    {
    }

    /// <exclude/>
    public FakeCharacterDisplay(BackLightMode mode, int rows, int cols)
    {
      this.BackLightMode = mode;
      this.lines = new char[rows][];
      for(var loop = 0; loop < this.lines.Length; loop++)
      {
        this.lines[loop] = new char[cols];
      }

      // Filling all rows*cols cells with spaces wraps the cursor exactly once, so it ends back at
      // row 0, column 0; for the default 2x16 that is 32 spaces.
      this.PrintString(new string(' ', rows * cols));
    }

    /// <exclude/>
    public string GetLine(int index)
    {
      if(index >= this.lines.Length)
      {
        throw new ArgumentOutOfRangeException("index", "line is not present.");
      }
      // TrimEnd drops the blank padding, so a row holding "Hi" followed by 14 spaces reads back as
      // "Hi".
      return new string(this.lines[index]).TrimEnd();
    }

    /// <exclude/>
    public string Line1
    {
      get
      {
        return this.GetLine(0);
      }
    }

    /// <exclude/>
    public string Line2
    {
      get
      {
        return this.GetLine(1);
      }
    }

    /// <exclude/>
    public void Clear()
    {
      // Only the cells are blanked; the cursor stays where it was, so call CursorHome to write
      // from the top again.
      for(var row = 0; row < this.lines.Length; row++)
      {
        for(var col = 0; col < this.lines[row].Length; col++)
        {
          this.lines[row][col] = ' ';
        }
      }
    }

    /// <exclude/>
    public void CursorHome()
    {
      this.currentColumn = 0;
      this.currentRow = 0;
    }

    /// <exclude/>
    public void PrintString(string text)
    {
      for(var loop = 0; loop < text.Length; loop++)
      {
        this.Putc(text[loop]);
      }
    }

    /// <exclude/>
    public void Putc(char c)
    {
      // Writes at the cursor and then advances it; after the last cell of the last row the next
      // character overwrites row 0, column 0.
      this.lines[this.currentRow][this.currentColumn] = c;
      this.MoveCursor();
    }

    /// <exclude/>
    public void Putc(byte c)
    {
      this.Putc((char)c);
    }

    /// <exclude/>
    public bool BackLightIsOn
    {
      get
      {
        return this.BackLightMode == BackLightMode.On;
      }
    }

    /// <exclude/>
    public BackLightMode BackLightMode
    {
      get;
      set;
    }

    /// <exclude/>
    public void SetBacklight(BackLightMode mode)
    {
      this.BackLightMode = mode;
    }

    /// <exclude/>
    public void SetCursor(byte row, byte col)
    {
      // The byte parameters cannot be negative, so only the upper limits are tested before the
      // cursor moves.
      if(row >= this.lines.Length)
      {
        throw new ArgumentOutOfRangeException("row");
      }
      if(col >= this.lines[row].Length)
      {
        throw new ArgumentOutOfRangeException("col");
      }
      this.currentRow = row;
      this.currentColumn = col;
    }

    /// <exclude/>
    private void MoveCursor()
    {
      // Example on 2x16: after writing column 15 of row 0 the column becomes 16, which wraps to
      // column 0 of row 1; the same step on row 1 takes the row back to 0.
      this.currentColumn++;
      if(this.currentColumn >= this.lines[this.currentRow].Length)
      {
        this.currentColumn = 0;
        this.currentRow++;
      }
      if(this.currentRow >= this.lines.Length)
      {
        this.currentRow = 0;
      }
    }

    /// <exclude/>
    public byte NumberOfRows
    {
      get
      {
        return (byte)this.lines.Length;
      }
    }

    /// <exclude/>
    public byte NumberOfColumns
    {
      get
      {
        // A display built with zero rows reports zero columns instead of indexing a row that does
        // not exist.
        if(this.lines.Length > 0)
        {
          return (byte)this.lines[0].Length;
        }
        return 0;
      }
    }
  }
}
