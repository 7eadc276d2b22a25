// Stand-in for AForge.NET's AForge.Video (AForge.NET is not served by NuGet).
// Only the members that SocialWebcam and the stand-in player call.
using System;
using System.Drawing;

namespace AForge.Video
{
    /// <summary>
    /// Handler of a new frame of a video source.
    /// </summary>
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    /// <summary>
    /// A new frame of a video source.
    /// </summary>
    public class NewFrameEventArgs : EventArgs
    {
        private Bitmap frame;

        public NewFrameEventArgs(Bitmap frame)
        {
            this.frame = frame;
        }

        public Bitmap Frame
        {
            get { return this.frame; }
        }
    }

    /// <summary>
    /// A source of video frames.
    /// </summary>
    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;

        int FramesReceived { get; }

        bool IsRunning { get; }

        void Start();

        void SignalToStop();

        void Stop();
    }
}
