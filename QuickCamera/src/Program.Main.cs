using Microsoft.SPOT;

using GT = Gadgeteer;
using GTM = Gadgeteer.Modules;

using GHIElectronics.Gadgeteer;

namespace QuickCamera
{
    public partial class Program
    {
        public static void Main()
        {
            // Most Gadgeteer Framework code belongs in ProgramStarted, which runs
            // after the hardware has been fully initialized and right before
            // Gadgeteer.Program.Run is called.

            Mainboard = new GHIElectronics.Gadgeteer.FEZSpider();
            Program program = new Program();

            // Modules must exist before ProgramStarted, which attaches handlers to them.
            program.InitializeModules();

            program.ProgramStarted();

            // Run is called last, because it does not return while the program is active.
            program.Run();
        }
    }
}
