/*
 * Exercises the desktop fakes through their interfaces: ThreadingTimerFactory timers, a button, a
 * camera, a character display, a clock, two graphics fakes, LEDs, a relay and a
 * temperature-humidity sensor. Handlers add events to BlockingCollections from whatever thread
 * raises them, and Raised.Next reads them back in order, so the assertions also check the order in
 * which events arrive. Fakes that implement IDisposable are disposed at the end of their test.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.IO;
using Gadgeteer.Interfaces.Fakes;
using Gadgeteer.Interfaces.Graphics;
using Gadgeteer.Interfaces.Timed;
using Xunit;

namespace Gadgeteer.Interfaces.Tests
{
    public class FakesTests
    {
        [Fact]
        public void SetupWiresTheDesktopServices()
        {
            ServiceLocator.Locator.Setup();

            Assert.IsType<ThreadingTimerFactory>(ServiceLocator.Factories.Timer);
            Assert.IsType<DebugLogger>(ServiceLocator.Locator.Logger);
            Assert.IsType<FakeClock>(ServiceLocator.Locator.Clock);
        }

        [Fact]
        public void ContinuousTimersTickUntilStopped()
        {
            // The interval is 10 ms. Taking two ticks shows the timer keeps firing, and the first
            // tick's sender is the timer itself.
            ITimer timer = new ThreadingTimerFactory().Create(10, TimerBehavior.RunContinuously);
            var ticks = new BlockingCollection<ITimer>();
            timer.Tick += ticks.Add;

            timer.Start();
            Assert.Same(timer, Raised.Next(ticks));
            Raised.Next(ticks);
            // Starting a timer that is already running is refused with InvalidOperationException
            // rather than ignored.
            Assert.Throws<InvalidOperationException>(() => timer.Start());
            timer.Stop();

            Assert.False(timer.IsRunning);
        }

        [Fact]
        public void OneShotTimersTickOnceAndRestart()
        {
            ITimer timer = new ThreadingTimerFactory().Create(10, TimerBehavior.RunOnce);
            var ticks = new BlockingCollection<ITimer>();
            timer.Tick += ticks.Add;

            timer.Start();
            Raised.Next(ticks);
            // Once its one tick has come, a RunOnce timer reports not running, and no second tick
            // arrives within 200 ms.
            Assert.False(timer.IsRunning);
            ITimer again;
            Assert.False(ticks.TryTake(out again, 200));

            // Restart brings a stopped one-shot timer back for another tick, again with itself as
            // the sender.
            timer.Restart();
            Assert.Same(timer, Raised.Next(ticks));
        }

        [Fact]
        public void ButtonPressRaisesPressedThenReleased()
        {
            using (var fake = new FakeButton())
            {
                IButton button = fake;
                var raised = new BlockingCollection<string>();
                button.ButtonPressed += (sender, state) => raised.Add("pressed " + state);
                button.ButtonReleased += (sender, state) => raised.Add("released " + state);

                // Press raises ButtonPressed with state Pressed and then ButtonReleased with state
                // Released, in that order.
                fake.Press();

                Assert.Equal("pressed Pressed", Raised.Next(raised));
                Assert.Equal("released Released", Raised.Next(raised));
            }
        }

        [Fact]
        public void CameraHandsOutThePlaceholdersInTurn()
        {
            using (var fake = new FakeCamera())
            {
                ICamera camera = fake;
                var captured = new BlockingCollection<Picture>();
                camera.PictureCaptured += (sender, picture) => captured.Add(picture);

                camera.TakePicture();
                camera.TakePicture();
                camera.TakePicture();

                // Three captures give widths 24, 32 and 24. The fake hands out two different
                // placeholders in turn and wraps back to the first on the third call.
                Assert.Equal(new[] { 24, 32, 24 }, new[] { Width(Raised.Next(captured)), Width(Raised.Next(captured)), Width(Raised.Next(captured)) });
            }
        }

        private static int Width(Picture picture)
        {
            return picture.MakeBitmap().Width;
        }

        [Fact]
        public void CharacterDisplayReadsBackWhatWasPrinted()
        {
            var display = new FakeCharacterDisplay();

            display.PrintString("Hello");
            display.Putc((byte)'!');
            // The display is a 2x16 buffer; "Hello" and then '!' fill row 0 from column 0.
            Assert.Equal("Hello!", display.Line1);

            // SetCursor(1, 14) leaves room for two characters on row 1, so "ab" fills columns 14
            // and 15. "cd" then wraps to row 0, column 0 and overwrites the "He" of "Hello!",
            // giving "cdllo!".
            display.SetCursor(1, 14);
            display.PrintString("abcd");
            Assert.Equal("cdllo!", display.Line1);
            Assert.Equal(new string(' ', 14) + "ab", display.GetLine(1));

            display.CursorHome();
            display.Putc((byte)'X');
            // CursorHome returns to row 0, column 0, so 'X' replaces the 'c'.
            Assert.Equal("Xdllo!", display.Line1);

            display.Clear();
            // Clear empties both rows, which read back as empty strings rather than runs of
            // spaces.
            Assert.Equal("", display.Line1);
            Assert.Equal("", display.Line2);

            // The backlight starts on.
            Assert.True(display.BackLightIsOn);
            display.SetBacklight(BackLightMode.Off);
            Assert.False(display.BackLightIsOn);
        }

        [Fact]
        public void CharacterDisplayRefusesPositionsOutOfRange()
        {
            var display = new FakeCharacterDisplay();

            // Rows run 0 to 1 and columns 0 to 15. One past either end throws
            // ArgumentOutOfRangeException, and so does GetLine(2).
            Assert.Throws<ArgumentOutOfRangeException>(() => display.SetCursor(2, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => display.SetCursor(0, 16));
            Assert.Throws<ArgumentOutOfRangeException>(() => display.GetLine(2));
        }

        [Fact]
        public void ClockFollowsTheSystemClockUntilSet()
        {
            var clock = new FakeClock();
            // While unset, Current lies within the last five seconds of the system clock and Date
            // is today.
            Assert.InRange(clock.Current, DateTime.Now.AddSeconds(-5), DateTime.Now);
            Assert.Equal(DateTime.Today, clock.Date);

            // Once set, Current holds the given moment and Date is that day at midnight.
            clock.Current = new DateTime(2020, 1, 2, 3, 4, 5);

            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), clock.Current);
            Assert.Equal(new DateTime(2020, 1, 2), clock.Date);
        }

        [Fact]
        public void SimpleGraphicsKeepsWhatWasShown()
        {
            var image = new System.Drawing.Bitmap(5, 7);
            image.SetPixel(0, 0, System.Drawing.Color.Blue);
            var bytes = new MemoryStream();
            image.Save(bytes, ImageFormat.Bmp);
            ISimpleGraphics graphics = new FakeGraphics();

            // The 5x7 BMP has one blue pixel at 0,0. Reading it back through GetPixel shows that
            // the fake keeps the picture's pixels, with System.Drawing blue matching the
            // interface's Color.Blue.
            graphics.DisplayImage(new Picture(bytes.ToArray(), Picture.PictureEncoding.BMP), 0, 0);
            graphics.SetPixel(Color.Red, 1, 2);
            graphics.DisplayText("hi", null, Color.White, 0, 0);

            var fake = (FakeGraphics)graphics;
            Assert.Equal(5, Width(fake.Current));
            Assert.Equal(Color.Blue, graphics.GetPixel(0, 0));
            Assert.Equal(Color.Red, graphics.GetPixel(1, 2));
            Assert.Equal("hi", fake.LastText);

            // Clear turns every pixel read back to black, as at 0,0 here, and forgets the last
            // text.
            graphics.Clear();
            Assert.Equal(Color.Black, graphics.GetPixel(0, 0));
            Assert.Null(fake.LastText);
        }

        [Fact]
        public void GraphicsKeepsThePictureUntilCleared()
        {
            // The net4 FakeGraphics is a different fake from FakeGraphics above. It holds the very
            // Picture instance it was given, so an empty byte array serves here, and Clear sets it
            // back to null.
            var fake = new Fakes.net4.FakeGraphics();
            IGraphics graphics = fake;
            var picture = new Picture(new byte[0], Picture.PictureEncoding.BMP);

            graphics.DisplayImage(picture, 0, 0);
            Assert.Same(picture, fake.Current);
            graphics.Clear();
            Assert.Null(fake.Current);
        }

        [Fact]
        public void MultiColorLedTurnsEachColor()
        {
            var led = new FakeMultiColorLed();

            led.TurnRed();
            Assert.Equal(Color.Red, led.Color);
            led.TurnGreen();
            Assert.Equal(Color.Green, led.Color);
            led.TurnBlue();
            Assert.Equal(Color.Blue, led.Color);
            led.TurnWhite();
            Assert.Equal(Color.White, led.Color);
            // Any value cast to Color can be shown, not only the named colours. IsOn stays true
            // until TurnOff.
            led.TurnColor((Color)0x123456);
            Assert.Equal((Color)0x123456, led.Color);
            Assert.True(led.IsOn);
            led.TurnOff();
            Assert.False(led.IsOn);
        }

        [Fact]
        public void RestrictedMultiColorLedRefusesOtherColors()
        {
            // The colours passed to the constructor limit what the LED may show. A colour outside
            // them throws InvalidOperationException, and the colour shown stays unchanged.
            var led = new FakeMultiColorLed(Color.Red, Color.Black);

            led.TurnRed();
            Assert.Throws<InvalidOperationException>(() => led.TurnBlue());
            Assert.Equal(Color.Red, led.Color);
        }

        [Fact]
        public void RelayAndToggleLedReadBackTheirState()
        {
            IRelay relay = new FakeRelay();
            Led.IToggleLed led = new FakeToggleLed();

            relay.TurnOn();
            led.TurnOn();
            Assert.True(relay.Enabled);
            Assert.True(led.IsTurnedOn);
            relay.TurnOff();
            led.TurnOff();
            Assert.False(relay.Enabled);
            Assert.False(led.IsTurnedOn);
        }

        [Fact]
        public void TemperatureHumidityMeasuresTheSetValues()
        {
            // FakeTempratureHumidity reports the Temperature and Humidity values set here.
            using (var fake = new FakeTempratureHumidity("sensor") { Temperature = 30, Humidity = 0.6 })
            {
                Temp.ITemperatureHumidity sensor = fake;
                var raised = new BlockingCollection<string>();
                sensor.TemperatureMeasured += (sender, temperature) => raised.Add("temperature " + temperature);
                sensor.HumidityMeasured += (sender, humidity) => raised.Add("humidity " + humidity);

                // A single request raises TemperatureMeasured and then HumidityMeasured with the
                // set values.
                sensor.RequestMeasurement();
                Assert.Equal("temperature 30", Raised.Next(raised));
                Assert.Equal("humidity 0.6", Raised.Next(raised));

                sensor.StartContinuousMeasurements();
                Assert.Equal(new[] { "temperature 30", "humidity 0.6", "temperature 30", "humidity 0.6" }, new[] { Raised.Next(raised), Raised.Next(raised), Raised.Next(raised), Raised.Next(raised) });
                sensor.StopContinuousMeasurements();
                // Ticks already under way at Stop may still add lines, so this loop drains them
                // until 100 ms pass quietly. After that, 700 ms without a line shows that the
                // measurements have stopped.
                string late;
                while (raised.TryTake(out late, 100))
                {
                }
                Assert.False(raised.TryTake(out late, 700));
            }
        }
    }
}
