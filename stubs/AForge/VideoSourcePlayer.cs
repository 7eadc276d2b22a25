// Stand-in for AForge.NET's AForge.Controls.VideoSourcePlayer (AForge.NET is not served by NuGet):
// a control that shows its video source's frames, each handed to NewFrame by ref before it is shown.
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    /// <summary>
    /// Shows the frames of a video source.
    /// </summary>
    public class VideoSourcePlayer : Control
    {
        /// <summary>
        /// Handler that may change or replace a frame before it is shown.
        /// </summary>
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        private readonly object sync = new object();
        private IVideoSource videoSource;
        private Bitmap currentFrame;
        private bool autoSizeControl;

        public event NewFrameHandler NewFrame;

        public VideoSourcePlayer()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool AutoSizeControl
        {
            get { return this.autoSizeControl; }
            set { this.autoSizeControl = value; }
        }

        public IVideoSource VideoSource
        {
            get { return this.videoSource; }
            set
            {
                if (this.videoSource != null)
                {
                    this.videoSource.NewFrame -= new NewFrameEventHandler(this.videoSource_NewFrame);
                }
                this.videoSource = value;
                if (this.videoSource != null)
                {
                    this.videoSource.NewFrame += new NewFrameEventHandler(this.videoSource_NewFrame);
                }
                this.ShowFrame(null);
            }
        }

        public bool IsRunning
        {
            get { return this.videoSource != null && this.videoSource.IsRunning; }
        }

        public void Start()
        {
            if (this.videoSource != null)
            {
                this.videoSource.Start();
            }
        }

        public void SignalToStop()
        {
            if (this.videoSource != null)
            {
                this.videoSource.SignalToStop();
            }
        }

        public void Stop()
        {
            if (this.videoSource != null)
            {
                this.videoSource.Stop();
            }
            this.ShowFrame(null);
        }

        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            NewFrameHandler handler = this.NewFrame;
            if (handler != null)
            {
                handler(this, ref frame);
            }
            this.ShowFrame(frame);
        }

        /// <summary>
        /// Keeps the frame to paint; from the video thread the control is repainted on its own thread.
        /// </summary>
        private void ShowFrame(Bitmap frame)
        {
            lock (this.sync)
            {
                if (this.currentFrame != null)
                {
                    this.currentFrame.Dispose();
                }
                this.currentFrame = frame;
            }
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(this.FitToFrame));
            }
        }

        private void FitToFrame()
        {
            lock (this.sync)
            {
                if (this.autoSizeControl && this.currentFrame != null && this.Parent != null)
                {
                    Size size = new Size(this.currentFrame.Width + 2, this.currentFrame.Height + 2);
                    this.Bounds = new Rectangle((this.Parent.ClientSize.Width - size.Width) / 2, (this.Parent.ClientSize.Height - size.Height) / 2, size.Width, size.Height);
                }
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            lock (this.sync)
            {
                if (this.currentFrame != null)
                {
                    e.Graphics.DrawImage(this.currentFrame, 1, 1, this.currentFrame.Width, this.currentFrame.Height);
                }
                else
                {
                    using (Brush brush = new SolidBrush(this.ForeColor))
                    {
                        e.Graphics.DrawString("Not connected", this.Font, brush, 4, 4);
                    }
                }
            }
            base.OnPaint(e);
        }
    }
}
