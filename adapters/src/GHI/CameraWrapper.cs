/*
 * Adapts a GHI camera module to the ICamera interface. The constructor subscribes to the module's
 * PictureCaptured event, TakePicture is passed straight to the module, and each captured picture
 * is re-raised through the wrapper's own event with the wrapper as sender.
 */
using System.Runtime.CompilerServices;
using Gadgeteer.Interfaces;

namespace Gadgeteer.Interfaces.GHI
{
    public static class CameraWrapperExtensions
    {
        public static ICamera AsInterface(this Gadgeteer.Modules.GHIElectronics.Camera value)
        {
            // Each call makes a new wrapper that subscribes on its own, so two wrappers over one
            // module both raise an event for every picture.
            return new CameraWrapper(value);
        }
    }

    internal class CameraWrapper : ICamera
    {
        readonly Gadgeteer.Modules.GHIElectronics.Camera camera;

        public CameraWrapper(Gadgeteer.Modules.GHIElectronics.Camera camera)
        {
            this.camera = camera;
            camera.PictureCaptured += camera_PictureCaptured;
        }

        public void TakePicture()
        {
            camera.TakePicture();
        }

        void camera_PictureCaptured(Gadgeteer.Modules.GHIElectronics.Camera sender, Gadgeteer.Picture picture)
        {
            OnPictureCaptured(picture);
        }

        private PictureCapturedEventHandler pictureCaptured;

        void OnPictureCaptured(Gadgeteer.Picture picture)
        {
            // Copying the delegate first means a concurrent remove between the null check and the
            // call cannot leave it null.
            var handler = pictureCaptured;
            if (handler != null) handler(this, picture);
        }

        public event PictureCapturedEventHandler PictureCaptured
        {
            // Synchronized locks on the wrapper instance, so concurrent add and remove calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pictureCaptured += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pictureCaptured -= value; }
        }
    }
}
