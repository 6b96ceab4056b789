/*
 * Starts built example programs as separate processes under mono and feeds them the same "<socket>
 * <words>" input lines that the module stubs accept. It then waits for the lines the programs
 * print. Each test is a scripted session: RunningProgram.Send writes an input line, WaitFor checks
 * that given output lines follow in order while skipping any others, and disposing kills the
 * process.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Gadgeteer.Interfaces.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void RobotSteersTowardsTheLight()
        {
            using (var robot = new RunningProgram("GadgeteerRobot.exe"))
            {
                robot.WaitFor("Program Started", "MotorControllerL298 7: Left 0", "MotorControllerL298 7: Right 0");
                robot.Send("6 press");
                // A press turns the button LED on and sets both motors to 53. The motor stub
                // prints only on change, so each of these lines marks a real change.
                robot.WaitFor("Button 6: LED on", "MotorControllerL298 7: Left 53", "MotorControllerL298 7: Right 53");
                robot.Send("14 80");
                // Trace of the steering: with socket 14 given 80 and nothing yet for 13, the left
                // motor stops. Then 13 at 95 against 80 runs the left motor and stops the right,
                // and equal readings of 80 run both.
                robot.WaitFor("MotorControllerL298 7: Left 0");
                robot.Send("13 95");
                robot.WaitFor("MotorControllerL298 7: Left 53", "MotorControllerL298 7: Right 0");
                robot.Send("13 80");
                robot.WaitFor("MotorControllerL298 7: Right 53");
                robot.Send("6 press");
                // A second press stops both motors and turns the LED off.
                robot.WaitFor("MotorControllerL298 7: Left 0", "MotorControllerL298 7: Right 0", "Button 6: LED off");
            }
        }

        [Fact]
        public void GroveLedFollowsPinEight()
        {
            using (var grove = new RunningProgram("GroveExpansionTest.exe"))
            {
                // Before any input, pin 8 reads high, as an open line with a pull-up, and this is
                // printed as True.
                grove.WaitFor("Program Started", "True");
                grove.Send("11 8 0");
                // Pulling pin 8 low turns the button LED off, and raising it turns the LED on
                // again.
                grove.WaitFor("Button 8: LED off", "False");
                grove.Send("11 8 1");
                grove.WaitFor("Button 8: LED on", "True");
            }
        }

        [Fact]
        public void CameraPictureIsShown()
        {
            string path = Path.GetTempFileName();
            new System.Drawing.Bitmap(50, 30).Save(path, ImageFormat.Png);
            using (var camera = new RunningProgram("QuickCamera.exe"))
            {
                camera.WaitFor("Program Started");
                // The image path for socket 3 must be sent before the press on socket 11, because
                // the camera reads the path at capture time. The 50x30 size on the display shows
                // that the file was used.
                camera.Send("3 " + path);
                camera.Send("11 press");
                camera.WaitFor("Display_T35 14: 50x30 image at 0,0");
            }
            // The file is deleted only after the process has been killed on leaving the using
            // block.
            File.Delete(path);
        }

        /// <summary>
        /// A built program, started on its own, reading the lines sent to it.
        /// </summary>
        sealed class RunningProgram : IDisposable
        {
            private readonly Process process;
            private readonly BlockingCollection<string> output = new BlockingCollection<string>();

            public RunningProgram(string program)
            {
                process = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program))
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                });
                // A null Data marks the end of the output stream and is not queued.
                process.OutputDataReceived += (sender, line) => { if (line.Data != null) output.Add(line.Data); };
                process.BeginOutputReadLine();
            }

            public void Send(string line)
            {
                process.StandardInput.WriteLine(line);
                process.StandardInput.Flush();
            }

            /// <summary>
            /// Reads the output until the expected lines have come, in this order.
            /// </summary>
            public void WaitFor(params string[] expected)
            {
                // One 30-second deadline covers all the expected lines together, not each line
                // separately.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                foreach (string line in expected)
                {
                    string read;
                    // Lines that don't match the one awaited are read and dropped.
                    do
                        Assert.True(output.TryTake(out read, (int)Math.Max(0, (deadline - DateTime.Now).TotalMilliseconds)), "no line \"" + line + "\"");
                    while (read != line);
                }
            }

            public void Dispose()
            {
                process.Kill();
                process.Dispose();
            }
        }
    }
}
