using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QuareTix.Lib
{
    /// <summary>
    /// Pictures in the project file: stored as Base64 text of the picture in its own format.
    /// </summary>
    public class XmlHelper
    {
        public string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// An empty text (a project without a picture) gives null.
        /// </summary>
        public Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64));
            return Image.FromStream(stream);
        }
    }
}
