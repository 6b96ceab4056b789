/*
 * Wires a button press to a camera capture and shows each captured picture on the display: the
 * press handler only requests a picture, and the PictureCaptured handler draws it when the camera
 * delivers it.
 */
using Microsoft.SPOT;

using GT = Gadgeteer;
using GTM = Gadgeteer.Modules;
using Gadgeteer.Modules.GHIElectronics;

namespace QuickCamera
{
    public partial class Program : GT.Program
    {
        void ProgramStarted()
        {
            Debug.Print("Program Started");

            button.ButtonPressed += new Button.ButtonEventHandler(button_ButtonPressed);
            camera.PictureCaptured += new GT.Modules.GHIElectronics.Camera.PictureCapturedEventHandler(camera_PictureCaptured);
        }

        void camera_PictureCaptured(GT.Modules.GHIElectronics.Camera sender, GT.Picture picture)
        {
            // Converts the picture to a bitmap and draws it with its top-left corner at pixel 0,0.
            display_T35.SimpleGraphics.DisplayImage(picture.MakeBitmap(), 0, 0);
        }

        void button_ButtonPressed(Button sender, Button.ButtonState state)
        {
            camera.TakePicture();
        }
    }
}
