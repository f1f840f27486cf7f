using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace TORVODEX.Shared.Helpers
{
    /// <summary>
    /// Makes smaller JPEG copies of images (for instance scanned document pages) with GDI+.
    /// </summary>
    public static class ImageConversion
    {
        /// <summary>
        /// A JPEG copy of image width pixels wide and height high; a height (or width) of 0 keeps
        /// the image's proportions. quality is the JPEG quality (0 to 100). No image gives null.
        /// </summary>
        public static byte[] GenerateThumbnailImage(byte[] image, int width, int height, byte quality, InterpolationMode interpolationMode)
        {
            if (image == null || image.Length == 0)
            {
                return image;
            }

            using (MemoryStream input = new MemoryStream(image))
            using (Image source = Image.FromStream(input))
            {
                if (width <= 0 && height <= 0)
                {
                    width = source.Width;
                }
                if (height <= 0)
                {
                    height = Math.Max(1, (int)Math.Round(source.Height * (double)width / source.Width));
                }
                if (width <= 0)
                {
                    width = Math.Max(1, (int)Math.Round(source.Width * (double)height / source.Height));
                }

                return ResizeToJpeg(source, width, height, quality, interpolationMode);
            }
        }

        /// <summary>
        /// A JPEG copy of image scaled to sizePercent of its width and height (20 gives a fifth).
        /// </summary>
        public static byte[] GenerateThumbnailImage(byte[] image, byte sizePercent, byte quality, InterpolationMode interpolationMode)
        {
            if (image == null || image.Length == 0)
            {
                return image;
            }

            using (MemoryStream input = new MemoryStream(image))
            using (Image source = Image.FromStream(input))
            {
                int width = Math.Max(1, source.Width * sizePercent / 100);
                int height = Math.Max(1, source.Height * sizePercent / 100);

                return ResizeToJpeg(source, width, height, quality, interpolationMode);
            }
        }

        private static byte[] ResizeToJpeg(Image source, int width, int height, byte quality, InterpolationMode interpolationMode)
        {
            using (Bitmap thumbnail = new Bitmap(width, height))
            using (MemoryStream output = new MemoryStream())
            {
                using (Graphics graphics = Graphics.FromImage(thumbnail))
                {
                    graphics.InterpolationMode = interpolationMode;
                    graphics.DrawImage(source, 0, 0, width, height);
                }

                ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                using (EncoderParameters parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                    thumbnail.Save(output, jpegCodec, parameters);
                }

                return output.ToArray();
            }
        }
    }
}
