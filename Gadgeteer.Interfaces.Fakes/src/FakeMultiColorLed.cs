/*
 * Keeps the LED colour in memory. The LED starts Black, and Black counts as off. Every Turn
 * method, including TurnOff, goes through TurnColor. That method applies an optional list of
 * allowed colours: with no list, any colour is accepted.
 */
using System;
using Gadgeteer.Interfaces.Led;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeMultiColorLed : IMultiColorLed
    {
        private Color color;
        private readonly Color[] allowedColors;

        /// <summary>
        /// An empty list means every colour is accepted.
        /// </summary>
        public FakeMultiColorLed() : this(new Color[0])
        {
        }

        public FakeMultiColorLed(params Color[] allowedColors)
        {
            color = Color.Black;
            this.allowedColors = allowedColors;
        }

        #region Implementation of IMultiColorLed

        public Color Color
        {
            get { return color; }
        }

        #endregion

        #region Implementation of ILed

        public bool IsOn
        {
            // The LED counts as on for any colour other than Black.
            get { return color != Color.Black; }
        }

        #endregion

        public void TurnBlue()
        {
            TurnColor(Color.Blue);
        }

        public void TurnGreen()
        {
            TurnColor(Color.Green);
        }

        public void TurnRed()
        {
            TurnColor(Color.Red);
        }

        public void TurnWhite()
        {
            TurnColor(Color.White);
        }

        public void TurnColor(Color color)
        {
            // With a non-empty list, a colour not in it throws InvalidOperationException and
            // leaves the current colour unchanged. For example, with allowed colours Red and
            // Green, TurnBlue throws. TurnOff also throws unless Black is listed.
            if (allowedColors.Length > 0)
            {
                for (int i = 0; i < allowedColors.Length; i++)
                {
                    if (allowedColors[i] == color)
                    {
                        this.color = color;
                        return;
                    }
                }

                throw new InvalidOperationException("That color is not available");
            }

            this.color = color;
        }

        public void TurnOff()
        {
            TurnColor(Color.Black);
        }
    }
}
