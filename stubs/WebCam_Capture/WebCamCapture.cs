// Stand-in for the webcam capture control, which reads frames from a camera this machine lacks.
// It raises ImageCaptured with a plain test pattern that counts the frames.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebCam_Capture
{
    public class WebCamCapture : UserControl
    {
        public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

        public event WebCamEventHandler ImageCaptured;

        public int CaptureWidth = 320;
        public int CaptureHeight = 240;
        public int TimeToCapture_milliseconds = 100;

        Timer timer = null;
        int frames = 0;

        public void Start(int FrameNumber)
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Tick += new EventHandler(timer_Tick);
            }
            timer.Interval = TimeToCapture_milliseconds;
            timer.Start();
        }

        public void Stop()
        {
            if (timer != null)
                timer.Stop();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            frames++;
            Bitmap image = new Bitmap(CaptureWidth, CaptureHeight);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.SteelBlue);
                g.FillRectangle(Brushes.White, (frames * 4) % CaptureWidth, 0, 8, CaptureHeight);
                g.DrawString("Frame " + frames, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
            }
            if (ImageCaptured != null)
                ImageCaptured(this, new WebcamEventArgs(image));
        }
    }

    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage;

        public WebcamEventArgs(Image image)
        {
            WebCamImage = image;
        }
    }
}
