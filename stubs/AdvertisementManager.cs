// Stand-in for the ad service, which chooses the ad laid over each frame: it draws a plain
// placeholder ad box.
using System;
using System.Drawing;

namespace VideoBroadcasterNamespace
{
    public class AdvertisementManager
    {
        public void InsertTheAdOverlay(Image image)
        {
            using (Graphics g = Graphics.FromImage(image))
            {
                Rectangle box = new Rectangle(image.Width - 90, image.Height - 30, 80, 20);
                g.FillRectangle(Brushes.White, box);
                g.DrawRectangle(Pens.Black, box);
                g.DrawString("Your ad here", SystemFonts.DefaultFont, Brushes.Black, box.X + 2, box.Y + 3);
            }
        }
    }
}
