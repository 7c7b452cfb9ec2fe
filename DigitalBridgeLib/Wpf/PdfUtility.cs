using System.Collections.Generic;
using System.Windows.Media;
using WelroLio.Core.Config;

namespace WelroLio.Core.Pdf
{
    /// <summary>
    /// Writes the draw directives as a one-page PDF file through <see cref="PdfPageWriter"/>.
    /// </summary>
    [InjectedSingleton]
    public class PdfUtility : IPdfUtility
    {
        public void DrawDirectivesToNewFile(string filePath, IList<PdfDrawDirective> drawDirectives, double pageWidth, double pageHeight)
        {
            using (PdfPageWriter page = new PdfPageWriter(pageWidth, pageHeight))
            {
                foreach (PdfDrawDirective directive in drawDirectives)
                {
                    PdfDrawBoxDirective box = directive as PdfDrawBoxDirective;
                    if (box != null)
                    {
                        page.DrawBox(ToArgb(box.StrokeColor), ToArgb(box.FillColor), box.Options, box.LineWidth, box.X, box.Y, box.Width, box.Height);
                        continue;
                    }
                    PdfDrawTextDirective text = directive as PdfDrawTextDirective;
                    if (text != null)
                    {
                        page.DrawText(text.Text, ToArgb(text.Color), text.Font, text.FontSize, text.LineHeight, text.MaxLines, text.X, text.Y, text.MaxWidth);
                        continue;
                    }
                    PdfDrawImageDirective image = (PdfDrawImageDirective)directive;
                    page.DrawImage(image.ImageData, image.X, image.Y, image.Width, image.Height);
                }
                page.Save(filePath);
            }
        }

        private static uint ToArgb(Color color)
        {
            return (uint)color.A << 24 | (uint)color.R << 16 | (uint)color.G << 8 | color.B;
        }
    }
}
