/*
 * Simulates a camera. TakePicture queues a capture on the inherited worker thread. About 100 ms
 * later, the worker takes the next stored image from PictureBuilder and raises PictureCaptured
 * with it.
 */
using System;
using System.Runtime.CompilerServices;
using Gadgeteer.Interfaces.Fakes.Framework;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeCamera : DelayedAction, ICamera
    {
        private static int unNamedCameras;
        private PictureCapturedEventHandler _pictureCapturedHandler;
        private PictureBuilder pictureBuilder = new PictureBuilder();

        /// <summary>
        /// The prefix increment makes the first unnamed camera "camera1".
        /// </summary>
        public FakeCamera()
            : base(String.Concat("camera", ++unNamedCameras))
        {
        }

        public void TakePicture()
        {
            ExecuteAsDelayed(TakeNextPicture, new TimeSpan(0, 0, 0, 0, 100));
        }

        /// <summary>
        /// Explicit accessors lock the instance, so adding and removing handlers are serialised.
        /// </summary>
        public event PictureCapturedEventHandler PictureCaptured
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _pictureCapturedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _pictureCapturedHandler -= value; }
        }

        private void TakeNextPicture()
        {
            var picture = pictureBuilder.NextPicture();
            OnPictureCaptured(picture);
        }

        private void OnPictureCaptured(Gadgeteer.Picture picture) 
        {
            // Reads the handler once so the null check and the invoke use the same delegate.
            var handler = _pictureCapturedHandler;
            if (handler != null) 
                handler(this, picture);
        }

    }
}
