// Stand-in for the ImageResizer library's ImageBuilder and ResizeSettings (the library is not
// served here). Only the members the code calls; the image is scaled down to fit MaxWidth by
// MaxHeight, keeping its aspect ratio, and saved in Format, through System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ImageResizer
{
    /// <summary>
    /// How an image is to be resized and saved.
    /// </summary>
    public class ResizeSettings
    {
        /// <summary>The widest the result may be, in pixels; 0 or less leaves the width free.</summary>
        public int MaxWidth { get; set; }

        /// <summary>The tallest the result may be, in pixels; 0 or less leaves the height free.</summary>
        public int MaxHeight { get; set; }

        /// <summary>The output format ("jpg", "png", "gif", "bmp"); empty keeps the source's format.</summary>
        public string Format { get; set; }
    }

    /// <summary>
    /// Resizes image files.
    /// </summary>
    public class ImageBuilder
    {
        private static readonly ImageBuilder Instance = new ImageBuilder();

        /// <summary>The shared builder.</summary>
        public static ImageBuilder Current
        {
            get { return Instance; }
        }

        /// <summary>
        /// Reads the image at source, scales it down to fit the settings (it is never enlarged)
        /// and writes it to dest.
        /// </summary>
        public void Build(string source, string dest, ResizeSettings settings)
        {
            settings = settings ?? new ResizeSettings();
            using (var image = Image.FromFile(source))
            {
                var scale = 1.0;
                if (settings.MaxWidth > 0) scale = Math.Min(scale, (double)settings.MaxWidth / image.Width);
                if (settings.MaxHeight > 0) scale = Math.Min(scale, (double)settings.MaxHeight / image.Height);

                var width = Math.Max(1, (int)Math.Round(image.Width * scale));
                var height = Math.Max(1, (int)Math.Round(image.Height * scale));
                var format = GetFormat(settings.Format) ?? image.RawFormat;

                using (var result = new Bitmap(width, height))
                {
                    using (var graphics = Graphics.FromImage(result))
                    {
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        // JPEG holds no transparency: paint a white background first.
                        if (format.Equals(ImageFormat.Jpeg)) graphics.Clear(Color.White);
                        graphics.DrawImage(image, 0, 0, width, height);
                    }

                    var folder = Path.GetDirectoryName(Path.GetFullPath(dest));
                    if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
                    result.Save(dest, format);
                }
            }
        }

        private static ImageFormat GetFormat(string format)
        {
            switch ((format ?? string.Empty).Trim().TrimStart('.').ToLowerInvariant())
            {
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "png":
                    return ImageFormat.Png;
                case "gif":
                    return ImageFormat.Gif;
                case "bmp":
                    return ImageFormat.Bmp;
                case "":
                    return null;
                default:
                    throw new ArgumentException("Unsupported image format '" + format + "'.", nameof(format));
            }
        }
    }
}
