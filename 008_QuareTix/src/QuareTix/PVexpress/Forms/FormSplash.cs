using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// The start screen: the splash picture with the version line (at SplashStartY) and the
    /// copyright line below it, shown while the program starts.
    /// </summary>
    public class FormSplash : Form
    {
        public FormSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            TextColor = Color.Black;
        }

        public string CopyrightInfo { get; set; }
        public string VersionsnummerRelease { get; set; }
        public int SplashStartY { get; set; }
        public Color TextColor { get; set; }

        /// <summary>
        /// Shows the picture with the given opacity (0 to 255).
        /// </summary>
        public void SetBitmap(Bitmap bitmap, byte opacity)
        {
            BackgroundImage = bitmap;
            Opacity = opacity / 255.0;
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(TextColor))
            {
                e.Graphics.DrawString(VersionsnummerRelease ?? string.Empty, Font, brush, 20, SplashStartY);
                e.Graphics.DrawString(CopyrightInfo ?? string.Empty, Font, brush, 20, SplashStartY + Font.Height + 4);
            }
        }
    }
}
