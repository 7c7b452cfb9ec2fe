using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WelroLio.Core.Config;

namespace WelroLio.Core.Pdf
{
    /// <summary>
    /// Adds the text as it is when the PDF's font (Arial Narrow) has a glyph for each of its
    /// characters; otherwise (a translated label in another script, say) a picture of the text, drawn
    /// by WPF in the system's message font, which falls back to fonts that can show it.
    /// </summary>
    [InjectedSingleton]
    public class PdfImageTextGenerator : IPdfImageTextGenerator
    {
        private const string PdfFontFamilyName = "Arial Narrow";
        /// <summary>Pixels of the picture per point of the page.</summary>
        private const double Resolution = 4;

        public void AddDrawTextOrImageDirective(IList<PdfDrawDirective> drawDirectives, PdfDrawTextDirective textDirective)
        {
            bool isBold = textDirective.Font == PdfFonts.ArialNarrowBold;
            if (CanPdfFontShow(textDirective.Text, isBold))
            {
                drawDirectives.Add(textDirective);
                return;
            }

            FormattedText formattedText = new FormattedText(textDirective.Text, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
                new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, isBold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Normal),
                textDirective.FontSize, new SolidColorBrush(textDirective.Color));
            if (textDirective.MaxWidth > 0)
            {
                formattedText.MaxTextWidth = textDirective.MaxWidth;
            }
            formattedText.MaxLineCount = Math.Max(1, textDirective.MaxLines);

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.PushTransform(new ScaleTransform(Resolution, Resolution));
                context.DrawText(formattedText, new Point(0, 0));
            }
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(formattedText.Width * Resolution),
                (int)Math.Ceiling(formattedText.Height * Resolution), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                png = stream.ToArray();
            }

            // The picture's top is the first line's ascent above the text's baseline.
            drawDirectives.Add(new PdfDrawImageDirective(png, textDirective.X, textDirective.Y + formattedText.Baseline,
                formattedText.Width, formattedText.Height));
        }

        private static bool CanPdfFontShow(string text, bool isBold)
        {
            Typeface typeface = new Typeface(new FontFamily(PdfFontFamilyName), FontStyles.Normal,
                isBold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Condensed);
            GlyphTypeface glyphTypeface;
            return typeface.TryGetGlyphTypeface(out glyphTypeface)
                && (text ?? string.Empty).All(character => char.IsWhiteSpace(character) || glyphTypeface.CharacterToGlyphMap.ContainsKey(character));
        }
    }
}
