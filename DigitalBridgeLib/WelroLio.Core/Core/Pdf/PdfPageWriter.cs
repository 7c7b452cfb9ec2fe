using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace WelroLio.Core.Pdf
{
    public enum PdfFonts
    {
        ArialNarrow,
        ArialNarrowBold
    }

    public enum PdfTransparencies
    {
        None
    }

    /// <summary>Which parts of a box are drawn.</summary>
    public enum PdfDrawBoxOptions
    {
        None,
        Stroke,
        Fill,
        Both
    }

    /// <summary>
    /// One PDF page of a size in points, drawn as the PDF draw directives place things: X, Y from
    /// the page's bottom left; a box or picture hangs down from its top edge at Y, and text stands
    /// on its baseline at Y, further lines below. Colours are ARGB values. Written over PDFsharp.
    /// </summary>
    public class PdfPageWriter : IDisposable
    {
        private const string FontFamilyName = "Arial Narrow";

        private readonly PdfDocument _document;
        private readonly XGraphics _graphics;
        private readonly double _pageHeight;

        static PdfPageWriter()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new PdfFontResolver();
            }
        }

        public PdfPageWriter(double pageWidth, double pageHeight)
        {
            _document = new PdfDocument();
            PdfPage page = _document.AddPage();
            page.Width = XUnit.FromPoint(pageWidth);
            page.Height = XUnit.FromPoint(pageHeight);
            _pageHeight = pageHeight;
            _graphics = XGraphics.FromPdfPage(page);
        }

        public void DrawBox(uint strokeArgb, uint fillArgb, PdfDrawBoxOptions options, double lineWidth, double x, double y, double width, double height)
        {
            XPen pen = options == PdfDrawBoxOptions.Stroke || options == PdfDrawBoxOptions.Both ? new XPen(ToXColor(strokeArgb), lineWidth) : null;
            XBrush brush = options == PdfDrawBoxOptions.Fill || options == PdfDrawBoxOptions.Both ? new XSolidBrush(ToXColor(fillArgb)) : null;
            if (pen == null && brush == null)
            {
                return;
            }
            _graphics.DrawRectangle(pen, brush, x, _pageHeight - y, width, height);
        }

        /// <summary>
        /// Wraps the text at spaces to lines within maxWidth (no wrapping when 0), keeps at most
        /// maxLines of them and cuts a line that is still too wide; lineHeight -1 is the font's own
        /// line spacing.
        /// </summary>
        public void DrawText(string text, uint argb, PdfFonts font, double fontSize, double lineHeight, int maxLines, double x, double y, double maxWidth)
        {
            XFont xFont = new XFont(FontFamilyName, fontSize, font == PdfFonts.ArialNarrowBold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            double lineSpacing = lineHeight < 0 ? xFont.GetHeight() : lineHeight;
            XBrush brush = new XSolidBrush(ToXColor(argb));
            IList<string> lines = WrapText(text ?? string.Empty, xFont, maxWidth, maxLines);
            for (int i = 0; i < lines.Count; i++)
            {
                _graphics.DrawString(lines[i], xFont, brush, x, _pageHeight - y + i * lineSpacing);
            }
        }

        /// <summary>A picture (PNG, JPEG or BMP) scaled into the box.</summary>
        public void DrawImage(byte[] imageData, double x, double y, double width, double height)
        {
            // The picture is written out with the document, so it stays open until then.
            XImage image = XImage.FromStream(new MemoryStream(imageData));
            _graphics.DrawImage(image, x, _pageHeight - y, width, height);
        }

        public void Save(string filePath)
        {
            _graphics.Dispose();
            _document.Save(filePath);
        }

        public void Dispose()
        {
            _graphics.Dispose();
            _document.Dispose();
        }

        private IList<string> WrapText(string text, XFont font, double maxWidth, int maxLines)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in text.Split('\n'))
            {
                string line = null;
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line == null ? word : line + " " + word;
                    if (line == null || maxWidth <= 0 || _graphics.MeasureString(candidate, font).Width <= maxWidth)
                    {
                        line = candidate;
                        continue;
                    }
                    lines.Add(line);
                    line = word;
                }
                lines.Add(line);
            }
            return lines.Take(Math.Max(0, maxLines)).Select(line => CutToWidth(line, font, maxWidth)).ToList();
        }

        private string CutToWidth(string line, XFont font, double maxWidth)
        {
            while (maxWidth > 0 && line.Length > 1 && _graphics.MeasureString(line, font).Width > maxWidth)
            {
                line = line.Substring(0, line.Length - 1);
            }
            return line;
        }

        private static XColor ToXColor(uint argb)
        {
            return XColor.FromArgb((int)(argb >> 24), (int)((argb >> 16) & 0xFF), (int)((argb >> 8) & 0xFF), (int)(argb & 0xFF));
        }

        /// <summary>
        /// Finds Arial Narrow (regular and bold) among the computer's fonts, or the nearest narrow
        /// sans-serif face there where it is missing (Liberation Sans Narrow, DejaVu Sans Condensed,
        /// DejaVu Sans, Arial).
        /// </summary>
        private class PdfFontResolver : IFontResolver
        {
            private static readonly string[][] CandidateFiles =
            {
                new[] { "ARIALN.TTF", "ARIALNB.TTF" },
                new[] { "LiberationSansNarrow-Regular.ttf", "LiberationSansNarrow-Bold.ttf" },
                new[] { "DejaVuSansCondensed.ttf", "DejaVuSansCondensed-Bold.ttf" },
                new[] { "DejaVuSans.ttf", "DejaVuSans-Bold.ttf" },
                new[] { "arial.ttf", "arialbd.ttf" }
            };

            private readonly object _syncRoot = new object();
            private Dictionary<string, string> _fontFiles;

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                if (!string.Equals(familyName, FontFamilyName, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
                int style = bold ? 1 : 0;
                string path = CandidateFiles.Select(names => FindFontFile(names[style])).FirstOrDefault(found => found != null);
                if (path == null)
                {
                    throw new InvalidOperationException(string.Format("No font for {0} was found (install Arial Narrow, Liberation or DejaVu fonts)", familyName));
                }
                return new FontResolverInfo(path);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(faceName);
            }

            private string FindFontFile(string fileName)
            {
                lock (_syncRoot)
                {
                    if (_fontFiles == null)
                    {
                        _fontFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        string[] folders =
                        {
                            Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                            "/usr/share/fonts",
                            "/usr/local/share/fonts"
                        };
                        foreach (string folder in folders.Where(folder => !string.IsNullOrEmpty(folder) && Directory.Exists(folder)))
                        {
                            foreach (string file in Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories))
                            {
                                string name = Path.GetFileName(file);
                                if (!_fontFiles.ContainsKey(name))
                                {
                                    _fontFiles.Add(name, file);
                                }
                            }
                        }
                    }
                    string path;
                    return _fontFiles.TryGetValue(fileName, out path) ? path : null;
                }
            }
        }
    }
}
