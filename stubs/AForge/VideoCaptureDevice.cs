// Stand-in for AForge.NET's DirectShow webcam (a device, not rebuilt): a camera that makes a
// moving 320x240 test pattern, about ten frames a second, on its own thread.
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace AForge.Video.DirectShow
{
    /// <summary>
    /// The stand-in camera.
    /// </summary>
    public class VideoCaptureDevice : IVideoSource
    {
        private static readonly Color[] bars = new Color[] { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };

        private Thread thread;
        private volatile bool stopping;
        private int framesReceived;

        public event NewFrameEventHandler NewFrame;

        public int FramesReceived
        {
            // Reading this never resets the count, unlike AForge, where FramesReceived gives only
            // the frames since the previous read.
            get { return this.framesReceived; }
        }

        public bool IsRunning
        {
            get { return this.thread != null && this.thread.IsAlive; }
        }

        public void Start()
        {
            if (this.IsRunning)
            {
                return;
            }
            this.stopping = false;
            this.thread = new Thread(this.WorkerThread);
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        public void SignalToStop()
        {
            this.stopping = true;
        }

        public void Stop()
        {
            // Sets the flag and joins the thread, so it waits out the current 100 ms sleep.
            // AForge's Stop aborts its thread instead.
            this.SignalToStop();
            if (this.thread != null)
            {
                this.thread.Join();
            }
        }

        private void WorkerThread()
        {
            for (int index = 0; !this.stopping; index++)
            {
                using (Bitmap frame = DrawPattern(index))
                {
                    this.framesReceived++;
                    NewFrameEventHandler handler = this.NewFrame;
                    if (handler != null)
                    {
                        handler(this, new NewFrameEventArgs(frame));
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Colour bars that move to the right, with a white square going down and the frame number.
        /// </summary>
        private static Bitmap DrawPattern(int index)
        {
            Bitmap frame = new Bitmap(320, 240, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                for (int i = -1; i < bars.Length; i++)
                {
                    using (Brush brush = new SolidBrush(bars[(i + bars.Length) % bars.Length]))
                    {
                        graphics.FillRectangle(brush, i * 40 + (index * 4) % 40, 0, 40, 240);
                    }
                }
                graphics.FillRectangle(Brushes.White, 140, (index * 6) % 200, 40, 40);
                graphics.DrawString(index.ToString(), SystemFonts.DefaultFont, Brushes.Black, 4, 224);
            }
            return frame;
        }
    }
}
