namespace GadgeteerRobot
{
    using System;
    using System.Threading;
    using Microsoft.SPOT;
    using Microsoft.SPOT.Presentation;
    using Microsoft.SPOT.Presentation.Controls;
    using Microsoft.SPOT.Presentation.Media;
    using Microsoft.SPOT.Presentation.Shapes;
    using Microsoft.SPOT.Touch;

    using Gadgeteer.Networking;
    using GT = Gadgeteer;
    using GTM = Gadgeteer.Modules;
    using GHIElectronics.Gadgeteer;
    using Gadgeteer.Modules.GHIElectronics;

    public partial class Program
    {
        /// <summary>
        /// The constants
        /// </summary>
        private const int maxSpeed = 53;

        // This method is run when the mainboard is powered up or reset.
        void ProgramStarted()
        {
             Debug.Print("Program Started");
             timer.Tick +=new GT.Timer.TickEventHandler(timer_Tick);
             button.ButtonPressed += new Button.ButtonEventHandler(button_ButtonPressed);
             // The motors start stopped and the timer is not started here; driving begins only on
             // the first button press.
             motorController.MoveMotor(MotorControllerL298.Motor.Left, 0);
             motorController.MoveMotor(MotorControllerL298.Motor.Right, 0);

        }

        /// <summary>
        /// Events that handles the button pressed event for on/of button
        /// </summary>
        /// <param name="sender">Object of sender type</param>
        /// <param name="state">State of button</param>
        void button_ButtonPressed(Button sender, Button.ButtonState state)
        {
            // The LED is the only on/off state, so it must be switched together with the timer or
            // the next press toggles the wrong way.
            if (!button.IsLedOn) {
                timer.Start();
                button.TurnLEDOn();
            } else {
                // Stopping the timer alone leaves the motors at their last speed, so both are
                // zeroed before the LED goes off.
                timer.Stop();
                motorController.MoveMotor(MotorControllerL298.Motor.Left, 0);
                motorController.MoveMotor(MotorControllerL298.Motor.Right, 0);
                button.TurnLEDOff();
            }
        }

        /// <summary>
        /// event to timer tick event
        /// </summary>
        /// <param name="timer">The timer setup</param>
        void timer_Tick(GT.Timer timer)
        {
           // Each sensor is read once per tick, so both values come from the same moment; at 50 ms
           // ticks this gives about 20 corrections a second.
           double percentageDifference = leftSensor.ReadLightSensorPercentage() - rightSensor.ReadLightSensorPercentage();
           int rightSpeed=maxSpeed;
           int leftSpeed=maxSpeed;
            // The left reading minus the right, in percentage points; more than 10 means the left
            // side is brighter, so the left motor stops and the robot turns left. Within ±10 both
            // motors run at full speed, so small differences never cause a turn.
            if(percentageDifference > 10) {
                leftSpeed = 0;
            } else if(percentageDifference < -10 ){
                rightSpeed = 0;
            }

            motorController.MoveMotor(MotorControllerL298.Motor.Left, leftSpeed);
            motorController.MoveMotor(MotorControllerL298.Motor.Right, rightSpeed);
        }

    }
}
