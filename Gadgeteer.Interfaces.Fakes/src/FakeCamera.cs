/*
 * Simulates a camera whose captures complete asynchronously. TakePicture queues a capture about
 * 100 ms ahead on the worker thread. When the capture runs, it takes the next image from a
 * PictureBuilder and raises PictureCaptured on that thread.
 */
using System;
using Gadgeteer.Interfaces.Fakes.Framework;
using Gadgeteer.Modules;

namespace Gadgeteer.Interfaces.Fakes
{
    public class FakeCamera : DelayedAction, ICamera
    {
        private static int unNamedCameras;

        /// <summary>
        /// Pre-incremented static counter, so the first camera is named "camera1".
        /// </summary>
        public FakeCamera() : base("camera" + ++unNamedCameras)
        {
        }

        #region Events

        private void OnPictureCaptured(Picture picture)
        {
            PictureCapturedEventHandler handler = PictureCaptured;
            if (handler != null) handler(this, picture);
        }

        public event PictureCapturedEventHandler PictureCaptured;

        #endregion

        #region Camera

        private readonly PictureBuilder pictureBuilder = new PictureBuilder();

        public void TakePicture()
        {
            ExecuteAsDelayed(TakeNextPicture, new TimeSpan(0, 0, 0, 0, 100));
        }

        private void TakeNextPicture()
        {
            Picture picture = pictureBuilder.NextPicture();
            OnPictureCaptured(picture);
        }

        #endregion
    }
}
