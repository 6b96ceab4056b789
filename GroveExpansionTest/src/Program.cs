using System.Threading;
using Microsoft.SPOT;
using Microsoft.SPOT.Presentation;
using Microsoft.SPOT.Presentation.Controls;
using Microsoft.SPOT.Presentation.Media;
using Microsoft.SPOT.Touch;

using Gadgeteer.Networking;
using Gadgeteer.Interfaces;
using GT = Gadgeteer;
using GTM = Gadgeteer.Modules;
using Gadgeteer.Modules.GHIElectronics;
using Gadgeteer.Modules.Seeed;

namespace GroveExpansionTest
{
    public class Program : Gadgeteer.Program
    {
        private GTM.Seeed.GroveExpansion groveExpansion;
        private GTM.GHIElectronics.Button button;
        private GTM.GHIElectronics.Button local_button;

        public static void Main()
        {
            Gadgeteer.Program.Mainboard = new GHIElectronics.Gadgeteer.FEZSpider();
            Program program = new Program();
            program.InitializeModules();
            program.ProgramStarted();
            program.Run();
        }

        private void InitializeModules()
        {
            button = new GTM.GHIElectronics.Button(8);
            groveExpansion = new GTM.Seeed.GroveExpansion(11);
        }

        void ProgramStarted() //Event handler for when the program starts
        {
            Debug.Print("Program Started");
            Thread detectThread = new Thread(statedetect);//creates new thread
            detectThread.Start();//starts thread
            // Blocks the startup thread for good, so Run() on the next step of Main is never
            // reached and the Gadgeteer dispatcher never starts; only the detect thread does work
            // from here on.
            Thread.Sleep(Timeout.Infinite);
        }
        void statedetect() //constant loop that turns the button module's LED on while the input on pin 8 is high and off otherwise.
        {
            // Pins Four, Five and Six are set up but never read by the loop.
            DigitalInput stateSense = groveExpansion.SetupDigitalInput(GT.Socket.Pin.Four, GT.Interfaces.GlitchFilterMode.Off, GT.Interfaces.ResistorMode.PullUp); //Set Pin4 as input with Glitch Filter set off and Resistor mode PullUp
            DigitalInput stateSend =  groveExpansion.SetupDigitalInput(GT.Socket.Pin.Five, GT.Interfaces.GlitchFilterMode.Off, GT.Interfaces.ResistorMode.PullUp); //Set Pin5 as input with Glitch Filter set off and Resistor mode PullUp
            DigitalInput test =  groveExpansion.SetupDigitalInput(GT.Socket.Pin.Six, GT.Interfaces.GlitchFilterMode.On, GT.Interfaces.ResistorMode.Disabled); // Set Pin6 as input with Glitch Filter set on and Resistor Mode Disabled
            DigitalInput test2 = groveExpansion.SetupDigitalInput(GT.Socket.Pin.Eight, GT.Interfaces.GlitchFilterMode.On, GT.Interfaces.ResistorMode.PullUp); //Set Pin8 as input with Glitch Filter set on and Resistor Mode PullUp

            while (true)
            {  //starts loop
                // Reads test2, the input set up on Pin Eight with the glitch filter on and a
                // pull-up, so an open line reads high and keeps the LED lit.
                if (test2.Read()){ //If input on pin 8 is high
                    button.TurnLEDOn(); //Module light switches on
                    // Reads the pin a second time, so the printed value can differ from the one
                    // that chose the LED state.
                    Debug.Print(test2.Read().ToString());
                }
                else{
                    button.TurnLEDOff(); //If Not Module light turns off
                    Debug.Print(test2.Read().ToString());
                }
                // At 50 ms per pass the pin is sampled about 20 times a second, and one line is
                // printed each pass.
                Thread.Sleep(50); //slows loop down
            }
        }
    }
}
