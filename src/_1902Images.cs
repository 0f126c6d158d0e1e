using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace RotatingImages
{
    public class ImageUtilities
    {
        /// <summary>
        /// Returns a new bitmap of exactly size with the image drawn scaled into it.
        /// </summary>
        public static Image resizeImage(Image image, Size size, InterpolationMode mode)
        {
            Bitmap result = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                graphics.InterpolationMode = mode;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // Mirrored edge pixels keep the border from blending with transparency.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }

    public class _1902Images
    {
        public static Image resizeImage(Image image, Size size)
        {
            return ImageUtilities.resizeImage(image, size, InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// Saves img as a JPEG file at the given quality (0 to 100).
        /// </summary>
        public static void saveJpeg(string path, Bitmap img, long quality)
        {
            ImageCodecInfo jpegCodec = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpegCodec = codec;
                }
            }
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                // Saved through a FileStream: under Mono, Image.Save(string) hands the path to
                // the native library, which takes backslashes as part of the file name.
                img.Save(stream, jpegCodec, parameters);
            }
        }
    }
}
