using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using DrawingColor = System.Drawing.Color;

namespace WelroLio.Core.ColorObjectSupport
{
    /// <summary>
    /// Makes a palette's cover picture.
    /// </summary>
    public interface IPaletteCoverGenerator
    {
        void GenerateAndSetPdfCover(IPalette palette, IPalette sourcePalette = null);
        void SetPdfCoverFromFile(IPalette palette, string coverImageFilePath);
    }

    /// <summary>
    /// Sets a palette's horizontal cover (JPEG): a strip of swatches of its first colours, or a
    /// cover picture downloaded with it.
    /// </summary>
    [InjectedSingleton]
    public class PaletteCoverGenerator : IPaletteCoverGenerator
    {
        public const int CoverWidth = 300;
        public const int CoverHeight = 60;
        public const int MaxSwatches = 10;

        private readonly ILogger _logger;

        public PaletteCoverGenerator(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Draws up to MaxSwatches colours (of sourcePalette when given, else of the palette) side by
        /// side over the cover's width. A palette without colours keeps its cover.
        /// </summary>
        public void GenerateAndSetPdfCover(IPalette palette, IPalette sourcePalette = null)
        {
            IColor[] colors = (sourcePalette ?? palette).Colors.Take(MaxSwatches).ToArray();
            if (colors.Length == 0)
            {
                return;
            }

            using (Bitmap cover = new Bitmap(CoverWidth, CoverHeight))
            using (Graphics graphics = Graphics.FromImage(cover))
            {
                for (int i = 0; i < colors.Length; i++)
                {
                    int left = i * CoverWidth / colors.Length;
                    int right = (i + 1) * CoverWidth / colors.Length;
                    using (SolidBrush brush = new SolidBrush(GetSwatchColor(colors[i])))
                    {
                        graphics.FillRectangle(brush, left, 0, right - left, CoverHeight);
                    }
                }
                palette.SetHorizontalCoverData(ToJpeg(cover), PaletteCoverDataFormats.Jpeg);
            }
        }

        /// <summary>
        /// A JPEG file becomes the cover as it is and another picture is converted to JPEG; a file
        /// that is no picture (the service's PDF cover pages), or none, leaves the cover unset, so
        /// that a swatch strip is made for it.
        /// </summary>
        public void SetPdfCoverFromFile(IPalette palette, string coverImageFilePath)
        {
            if (string.IsNullOrEmpty(coverImageFilePath) || !File.Exists(coverImageFilePath))
            {
                return;
            }

            byte[] data = File.ReadAllBytes(coverImageFilePath);
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
            {
                palette.SetHorizontalCoverData(data, PaletteCoverDataFormats.Jpeg);
                return;
            }

            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                using (Image image = Image.FromStream(stream))
                {
                    palette.SetHorizontalCoverData(ToJpeg(image), PaletteCoverDataFormats.Jpeg);
                }
            }
            catch (ArgumentException)
            {
                _logger.DebugFormat("Cover file [{0}] of palette [{1}] is no picture, so it is not used as the cover", coverImageFilePath, palette);
            }
        }

        private static byte[] ToJpeg(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The display colour the colour engine worked out, else the colour's sRGB value, else its
        /// D50 Lab value in sRGB; grey when it has none of them.
        /// </summary>
        private static DrawingColor GetSwatchColor(IColor color)
        {
            if (color.DisplayColorValues != null)
            {
                DisplayRgb displayRgb = color.DisplayColorValues.DisplayRgb;
                return DrawingColor.FromArgb(displayRgb.R, displayRgb.G, displayRgb.B);
            }
            if (!color.HasColorValues)
            {
                return DrawingColor.Gray;
            }
            if (color.ColorValues.HasSrgb)
            {
                IColorValueRgb srgb = color.ColorValues.Srgb;
                return DrawingColor.FromArgb(ToByte(srgb.R / 255), ToByte(srgb.G / 255), ToByte(srgb.B / 255));
            }
            IColorValueLab lab = color.ColorValues.D50Lab;
            return lab == null ? DrawingColor.Gray : LabToSrgb(lab.L, lab.A, lab.B);
        }

        /// <summary>
        /// CIE Lab (D50) to XYZ, then through the Bradford-adapted (D50) sRGB matrix and the sRGB
        /// transfer curve; colours outside sRGB are clipped.
        /// </summary>
        private static DrawingColor LabToSrgb(double l, double a, double b)
        {
            const double epsilon = 216.0 / 24389.0;
            const double kappa = 24389.0 / 27.0;
            double fy = (l + 16) / 116;
            double fx = fy + a / 500;
            double fz = fy - b / 200;
            double x = 0.96422 * (Math.Pow(fx, 3) > epsilon ? Math.Pow(fx, 3) : (116 * fx - 16) / kappa);
            double y = l > kappa * epsilon ? Math.Pow(fy, 3) : l / kappa;
            double z = 0.82521 * (Math.Pow(fz, 3) > epsilon ? Math.Pow(fz, 3) : (116 * fz - 16) / kappa);

            double red = 3.1338561 * x - 1.6168667 * y - 0.4906146 * z;
            double green = -0.9787684 * x + 1.9161415 * y + 0.0334540 * z;
            double blue = 0.0719453 * x - 0.2289914 * y + 1.4052427 * z;
            return DrawingColor.FromArgb(ToByte(Compand(red)), ToByte(Compand(green)), ToByte(Compand(blue)));
        }

        private static double Compand(double linear)
        {
            return linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
        }

        private static int ToByte(double fraction)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(1, fraction)) * 255);
        }
    }
}
