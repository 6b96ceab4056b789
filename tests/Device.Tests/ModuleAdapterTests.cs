/*
 * Checks that the adapters from AsInterface and AsLedInterface turn the module stubs into the
 * shared interfaces and pass calls and events both ways. Input reaches a module through
 * Mainboard.Input as "<socket> <words>". Printed.By returns the console lines a call produced,
 * which the stubs write as "<Module> <socket>: <what>". Each test builds its modules on sockets of
 * its own, from 21 to 31, so lines from one test never name another test's module.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Gadgeteer.Interfaces.GHI;
using Gadgeteer.Interfaces.Graphics;
using Gadgeteer.Interfaces.GT;
using Gadgeteer.Interfaces.Led;
using Gadgeteer.Interfaces.Temp;
using Gadgeteer.Modules.GHIElectronics;
using Gadgeteer.Modules.Seeed;
using Xunit;

namespace Gadgeteer.Interfaces.Tests
{
    public class ModuleAdapterTests
    {
        [Fact]
        public void ButtonEventsFollowTheModule()
        {
            IButton button = new Button(21).AsInterface();
            var raised = new BlockingCollection<string>();
            button.ButtonPressed += (sender, state) => raised.Add("pressed " + state + " " + sender.IsPressed);
            button.ButtonReleased += (sender, state) => raised.Add("released " + state + " " + sender.IsPressed);

            // The line goes to the Button on socket 21, whose Take raises pressed and then
            // released on the dispatcher.
            Mainboard.Input("21 press");

            Assert.Equal("pressed Pressed True", Raised.Next(raised));
            // The sender seen is the interface, and IsPressed follows the module: true during the
            // pressed handler, false during the released one.
            Assert.Equal("released Released False", Raised.Next(raised));
        }

        [Fact]
        public void ButtonLedIsAToggleLed()
        {
            IToggleLed led = new Button(22).AsLedInterface();

            // The stub prints only when the LED changes, so each call gives exactly one line.
            Assert.Equal(new[] { "Button 22: LED on" }, Printed.By(led.TurnOn));
            Assert.True(led.IsTurnedOn);
            Assert.Equal(new[] { "Button 22: LED off" }, Printed.By(led.TurnOff));
            Assert.False(led.IsTurnedOn);
        }

        [Fact]
        public void CameraPicturesReachTheInterface()
        {
            ICamera camera = new Camera(23).AsInterface();
            ICamera from = null;
            var captured = new BlockingCollection<Picture>();
            camera.PictureCaptured += (sender, picture) => { from = sender; captured.Add(picture); };

            camera.TakePicture();

            // No image path was handed to socket 23, so the stub's blank 320-pixel-wide picture
            // comes through. The sender is the adapter, not the module.
            Assert.Equal(320, Raised.Next(captured).MakeBitmap().Width);
            Assert.Same(camera, from);
        }

        [Fact]
        public void MulticolorLedTurnsEachColorAndOff()
        {
            var module = new MulticolorLed(24);
            // Both the default AsInterface and the one in GHI.MulticolorLedWrapperExtensions are
            // run over the same module.
            foreach (IMultiColorLed led in new[] { module.AsInterface(), GHI.MulticolorLedWrapperExtensions.AsInterface(module) })
            {
                Assert.Equal(
                    new[] { "Red", "Green", "Blue", "White", "Black", "Red" },
                    Printed.By(() =>
                    {
                        led.TurnRed();
                        led.TurnGreen();
                        led.TurnBlue();
                        led.TurnWhite();
                        led.TurnOff();
                        led.TurnColor(Color.Red);
                    }).Select(line => line.Replace("MulticolorLed 24: ", "")));
                // The stub prints a colour only when it changes, and the sequence ends on red.
                // Turning off here leaves the module black, so the next adapter's TurnRed prints
                // "Red" again.
                led.TurnOff();
            }
        }

        [Fact]
        public void CharacterDisplayCallsReachTheModule()
        {
            ICharacterDisplay display = new Display_HD44780(25).AsInterface();

            Assert.Equal(
                new[] { "text \"Hi\"", "text \"!\"", "cursor 1,2", "cursor home", "clear", "backlight on", "backlight off" },
                Printed.By(() =>
                {
                    display.PrintString("Hi");
                    display.Putc((byte)'!');
                    display.SetCursor(1, 2);
                    display.CursorHome();
                    display.Clear();
                    display.SetBacklight(BackLightMode.On);
                    display.SetBacklight(BackLightMode.Off);
                }).Select(line => line.Replace("Display_HD44780 25: ", "")));
            // BackLightMode.None is neither on nor off, and the adapter throws
            // InvalidOperationException for it.
            Assert.Throws<InvalidOperationException>(() => display.SetBacklight(BackLightMode.None));
        }

        [Fact]
        public void RelaySwitchesTheModule()
        {
            IRelay relay = new Relay_X1(26).AsInterface();

            // Setting Enabled and calling TurnOn or TurnOff act on the same relay state.
            Assert.Equal(new[] { "Relay_X1 26: on", "Relay_X1 26: off" }, Printed.By(() => { relay.TurnOn(); relay.Enabled = false; }));
            relay.Enabled = true;
            Assert.True(relay.Enabled);
            relay.TurnOff();
            Assert.False(relay.Enabled);
            // Wrapping a null module fails at once with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ((Relay_X1)null).AsInterface());
        }

        [Fact]
        public void MeasurementsRaiseTemperatureThenHumidity()
        {
            ITemperatureHumidity sensor = new TemperatureHumidity(27).AsInterface();
            var raised = new BlockingCollection<string>();
            sensor.TemperatureMeasured += (sender, temperature) => raised.Add("temperature " + temperature);
            sensor.HumidityMeasured += (sender, humidity) => raised.Add("humidity " + humidity);
            // The stub's Take stores these values before the request, so the measurement reports
            // 21.5 and then 0.25.
            Mainboard.Input("27 21.5 0.25");

            sensor.RequestMeasurement();

            Assert.Equal("temperature 21.5", Raised.Next(raised));
            Assert.Equal("humidity 0.25", Raised.Next(raised));
        }

        [Fact]
        public void GraphicsCallsReachTheDisplay()
        {
            // The T35 prints under its first socket, 28.
            IGraphics graphics = new Display_T35(28, 29, 30, 31).SimpleGraphics.AsInterface();
            var picture = new MemoryStream();
            new System.Drawing.Bitmap(5, 7).Save(picture, ImageFormat.Bmp);

            Assert.Equal(
                new[] { "Display_T35 28: 5x7 image at 3,4", "Display_T35 28: clear" },
                Printed.By(() =>
                {
                    graphics.DisplayImage(new Picture(picture.ToArray(), Picture.PictureEncoding.BMP), 3, 4);
                    graphics.Clear();
                }));
        }
    }
}
