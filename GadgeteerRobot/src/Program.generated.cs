/*
 * Starts the robot: Main selects the FEZHydra mainboard, creates the Program, binds the button,
 * motor controller and two light sensors to socket numbers, then calls ProgramStarted and Run in
 * that order.
 */
using Gadgeteer.Networking;
using GT = Gadgeteer;
using GTM = Gadgeteer.Modules;
using GHIElectronics.Gadgeteer;
using Gadgeteer.Modules.GHIElectronics;

namespace GadgeteerRobot
{
    public partial class Program : Gadgeteer.Program
    {
        private Gadgeteer.Modules.GHIElectronics.MotorControllerL298 motorController;
        private Gadgeteer.Modules.GHIElectronics.LightSensor leftSensor;
        private Gadgeteer.Modules.GHIElectronics.LightSensor rightSensor;
        private Gadgeteer.Modules.GHIElectronics.Button button;

        /// <summary>
        /// the timer
        /// </summary>
        GT.Timer timer = new GT.Timer(50);

        public static void Main()
        {
            // Important to initialize the Mainboard first
            Mainboard = new GHIElectronics.Gadgeteer.FEZHydra();
            Program p = new Program();
            // Modules must be created before ProgramStarted, which attaches handlers to them and
            // sets both motors to zero.
            p.InitializeModules();
            p.ProgramStarted();
            p.Run ();
        }

        private void InitializeModules() {
            this.button = new Gadgeteer.Modules.GHIElectronics.Button(6);
            this.motorController = new Gadgeteer.Modules.GHIElectronics.MotorControllerL298(7);
            // Socket 13 holds the right sensor and 14 the left; swapping them reverses which way
            // timer_Tick steers.
            this.rightSensor = new Gadgeteer.Modules.GHIElectronics.LightSensor(13);
            this.leftSensor = new Gadgeteer.Modules.GHIElectronics.LightSensor(14);
        }
    }
}
