/*
 * Models an LED that shows one colour at a time, with Black meaning off. An optional
 * allowed-colour list restricts TurnColor and every Turn* helper that goes through it. An empty
 * list accepts any colour.
 */
using System;
using Gadgeteer.Interfaces.Led;

namespace Gadgeteer.Interfaces.Fakes
{
    using Color = Gadgeteer.Color;

    public class FakeMultiColorLed : IMultiColorLed
    {
        /// <summary>
        /// No arguments gives an empty list, so every colour is accepted.
        /// </summary>
        public FakeMultiColorLed()
            : this(new Color[] {})
        {
        }

        public FakeMultiColorLed(params Color[] allowedColors)
        {
            color = Color.Black;
            this.allowedColors = allowedColors;
        }

        public Color Color
        {
            get { return color; }
        }

        public bool IsOn
        {
            // Off means Black, so TurnColor(Color.Black) and TurnOff both switch the LED off.
            get { return color != Color.Black; }
        }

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
            // An empty list means no restriction.
            if (allowedColors.Length == 0)
            {
                this.color = color;
                return;
            }

            // Linear search with Color's == operator. For example, with {Red, Black}, TurnBlue
            // reaches the throw.
            for (int i = 0; i < allowedColors.Length; i++)
            {
                if (allowedColors[i] == color)
                {
                    this.color = color;
                    return;
                }
            }

            // On rejection the current colour stays unchanged.
            throw new InvalidOperationException("That color is not available");
        }

        public void TurnOff()
        {
            // Goes through the allowed-list check, so when a list is given it must contain Black
            // for TurnOff to succeed.
            TurnColor(Color.Black);
        }

        private Color color;
        private readonly Color[] allowedColors;
    }
}
