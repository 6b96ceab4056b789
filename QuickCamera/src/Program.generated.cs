/*
 * Creates the camera, display and button module objects, each bound to the socket numbers passed
 * to its constructor; InitializeModules must run before ProgramStarted subscribes to their events.
 */
using GT = Gadgeteer;
using GTM = Gadgeteer.Modules;

namespace QuickCamera
{
    public partial class Program : GT.Program
    {
        private GTM.GHIElectronics.Camera camera;
        private GTM.GHIElectronics.Display_T35 display_T35;
        private GTM.GHIElectronics.Button button;

        private void InitializeModules()
        {
            camera = new GTM.GHIElectronics.Camera(3);
            display_T35 = new GTM.GHIElectronics.Display_T35(14, 13, 12, 10);
            button = new GTM.GHIElectronics.Button(11);
        }
    }
}
