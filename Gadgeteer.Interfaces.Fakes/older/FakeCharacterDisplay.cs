/*
 * A fake character display that keeps its text in a grid of rows by columns in memory, so tests
 * can read back what was printed through GetLine, Line1 and Line2. Putc writes at the cursor and
 * then advances it. Reaching the end of a row moves to the next row, and passing the last row
 * returns to row 0. PrintString, the constructor's blanking and the byte overload all go through
 * Putc. SetCursor and CursorHome only move the cursor, and Clear only blanks the grid. The
 * backlight is a stored mode with no other effect.
 */
using System;

using Gadgeteer.Interfaces.Graphics;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeCharacterDisplay : ICharacterDisplay
    {
        /// <summary>
        /// Indexed as lines[row][column]; each row is created with the same width.
        /// </summary>
        private char[][] lines;

        private int currentRow;
        private int currentColumn;

        public FakeCharacterDisplay()
            : this(BackLightMode.On, 2, 16)
        { }

        public FakeCharacterDisplay(BackLightMode mode, int rows, int cols)
        {
            this.BackLightMode = mode;

            lines = new char[rows][];
            for (int i = 0; i < lines.Length; i++)
                lines[i] = new char[cols];

            // Filling all rows × cols cells with spaces wraps the cursor back to row 0, column 0;
            // for 2×16, 32 Putc calls end at the origin.
            this.PrintString(new string(' ', rows * cols));
        }

        /// <summary>
        /// Returns a trimmed of a sent item when it is requested. Throws an exception if specified line does not exist.
        /// </summary>
        /// <param name="index">Index of item, we are using in this method a zero-based index as it is easier to manipulate the cursor</param>
        public string GetLine(int index)
        {
            // A 1-row display therefore throws from Line2.
            if (index >= lines.Length)
            {
                throw new ArgumentOutOfRangeException("index", "line is not present.");
            }
            // Trailing spaces left by blanking are removed, so "Hi" printed on a 16-wide row reads
            // back as "Hi".
            return new string(lines[index]).TrimEnd();
        }

        public string Line1
        {
            get { return this.GetLine(0); }
        }

        public string Line2
        {
            get { return this.GetLine(1); }
        }

        public void Clear()
        {
            // The cursor is left where it was, so later output continues from the old position.
            for (int i = 0; i < lines.Length; i++)
                for (int j = 0; j < lines[i].Length; j++)
                    lines[i][j] = ' ';
        }

        public void CursorHome()
        {
            currentColumn = 0;
            currentRow = 0;
        }

        public void PrintString(string text)
        {
            for (int i = 0; i < text.Length; i++)
                Putc(text[i]);
        }

        public void Putc(char c)
        {
            // No bounds check is needed here, because MoveCursor and SetCursor keep the cursor
            // inside the grid.
            lines[currentRow][currentColumn] = c;
            MoveCursor();
        }

        public void Putc(byte c)
        {
            Putc((char)c);
        }

        public bool BackLightIsOn
        {
            get { return this.BackLightMode == BackLightMode.On; }
        }

        public BackLightMode BackLightMode
        {
            get;
            set;
        }

        public void SetBacklight(BackLightMode mode)
        {
            this.BackLightMode = mode;
        }

        public void SetCursor(byte row, byte col)
        {
            if (row >= lines.Length)
            {
                throw new ArgumentOutOfRangeException("row");
            }

            if (col >= lines[row].Length)
            {
                throw new ArgumentOutOfRangeException("col");
            }

            currentRow = row;
            currentColumn = col;
        }

        private void MoveCursor()
        {
            currentColumn++;
            // With 16 columns, column 15 advances to column 0 of the next row.
            if (currentColumn >= lines[currentRow].Length)
            {
                currentColumn = 0;
                currentRow++;
            }
            if (currentRow >= lines.Length)
            {
                // Past the last row the cursor wraps to the top instead of scrolling.
                currentRow = 0;
            }
        }

        public byte NumberOfRows
        {
            get { return (byte)lines.Length; }
        }

        public byte NumberOfColumns
        {
            get
            {
                // Uses row 0's width, since all rows share it; a display with no rows reports 0.
                if (lines.Length > 0)
                {
                    return (byte)lines[0].Length;
                }
                return 0;
            }
        }
    }
}
