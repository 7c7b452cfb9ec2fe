using System.Collections.Generic;
using System.Windows.Media;

namespace WelroLio.Core.Pdf
{
    /// <summary>
    /// One thing drawn on a PDF page, at X, Y from the page's bottom left: a box or picture hangs
    /// down from its top edge at Y, text stands on its baseline at Y.
    /// </summary>
    public abstract class PdfDrawDirective
    {
        protected PdfDrawDirective(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }

    /// <summary>
    /// A box with a stroke and a fill colour.
    /// </summary>
    public class PdfDrawBoxDirective : PdfDrawDirective
    {
        public PdfDrawBoxDirective(Color strokeColor, Color fillColor, PdfDrawBoxOptions options, double lineWidth,
            double x, double y, double width, double height)
            : base(x, y)
        {
            StrokeColor = strokeColor;
            FillColor = fillColor;
            Options = options;
            LineWidth = lineWidth;
            Width = width;
            Height = height;
        }

        public Color StrokeColor { get; private set; }
        public Color FillColor { get; private set; }
        public PdfDrawBoxOptions Options { get; private set; }
        public double LineWidth { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    /// <summary>
    /// Text in a font, wrapped within MaxWidth (none when 0) to at most MaxLines lines.
    /// </summary>
    public class PdfDrawTextDirective : PdfDrawDirective
    {
        public PdfDrawTextDirective(string text, Color color, PdfFonts font, double fontSize, PdfTransparencies transparency,
            double lineHeight, int maxLines, double x, double y, double maxWidth = 0)
            : base(x, y)
        {
            Text = text;
            Color = color;
            Font = font;
            FontSize = fontSize;
            Transparency = transparency;
            LineHeight = lineHeight;
            MaxLines = maxLines;
            MaxWidth = maxWidth;
        }

        public string Text { get; private set; }
        public Color Color { get; private set; }
        public PdfFonts Font { get; private set; }
        public double FontSize { get; private set; }
        public PdfTransparencies Transparency { get; private set; }
        /// <summary>The distance between lines; -1 for the font's own.</summary>
        public double LineHeight { get; private set; }
        public int MaxLines { get; private set; }
        public double MaxWidth { get; private set; }
    }

    /// <summary>
    /// A picture (PNG, JPEG or BMP data) drawn into a box.
    /// </summary>
    public class PdfDrawImageDirective : PdfDrawDirective
    {
        public PdfDrawImageDirective(byte[] imageData, double x, double y, double width, double height)
            : base(x, y)
        {
            ImageData = imageData;
            Width = width;
            Height = height;
        }

        public byte[] ImageData { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    /// <summary>
    /// Writes a one-page PDF file of a size from draw directives.
    /// </summary>
    public interface IPdfUtility
    {
        void DrawDirectivesToNewFile(string filePath, IList<PdfDrawDirective> drawDirectives, double pageWidth, double pageHeight);
    }

    /// <summary>
    /// Adds a text directive, or an image of the text where the PDF fonts cannot show it.
    /// </summary>
    public interface IPdfImageTextGenerator
    {
        void AddDrawTextOrImageDirective(IList<PdfDrawDirective> drawDirectives, PdfDrawTextDirective textDirective);
    }
}
