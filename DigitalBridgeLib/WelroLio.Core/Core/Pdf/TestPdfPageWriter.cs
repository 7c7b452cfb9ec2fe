using System.IO;
using System.Text;
using NUnit.Framework;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace WelroLio.Core.Pdf
{
    [TestFixture]
    public class TestPdfPageWriter
    {
        private const uint Black = 0xFF000000;
        private const uint LightGray = 0xFFD3D3D3;

        /// <summary>
        /// The style guide of a two-colour palette, drawn as its colour writer lays out each page
        /// (PrilaRo's StyleGuideColorWriter needs WPF's colours, which Mono lacks, so the page is
        /// drawn here directly): one PDF file of one 220 x 346 page per colour, with the font
        /// embedded.
        /// </summary>
        [Test]
        public void WritesAOnePagePdfPerColourOfAStyleGuide()
        {
            string folder = Path.Combine(Path.GetTempPath(), "TestPdfPageWriter");
            Directory.CreateDirectory(folder);
            try
            {
                string[] names = { "101 C", "202 C" };
                uint[] swatches = { 0xFFE03C31, 0xFF1F4E9B };
                for (int i = 0; i < names.Length; i++)
                {
                    using (PdfPageWriter page = new PdfPageWriter(220, 346))
                    {
                        page.DrawBox(Black, swatches[i], PdfDrawBoxOptions.Both, 1, 10, 336, 200, 200);
                        page.DrawBox(LightGray, Black, PdfDrawBoxOptions.None, 1, 10, 336, 200, 280);
                        page.DrawText("ZENVIRA", Black, PdfFonts.ArialNarrowBold, 30, -1, 1, 15, 100, 190);
                        page.DrawText(names[i], Black, PdfFonts.ArialNarrowBold, 30, -1, 1, 15, 70, 190);
                        page.DrawText("Lab", Black, PdfFonts.ArialNarrow, 9, -1, int.MaxValue, 10, 30, 0);
                        page.DrawText("54.5, 71.2, 41.8", Black, PdfFonts.ArialNarrow, 9, -1, int.MaxValue, 60, 30, 0);
                        page.Save(Path.Combine(folder, names[i] + ".pdf"));
                    }
                }

                foreach (string name in names)
                {
                    string path = Path.Combine(folder, name + ".pdf");
                    byte[] data = File.ReadAllBytes(path);
                    Assert.AreEqual("%PDF", Encoding.ASCII.GetString(data, 0, 4));
                    StringAssert.Contains("/FontFile2", Encoding.ASCII.GetString(data));
                    using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                    {
                        Assert.AreEqual(1, document.PageCount);
                        Assert.AreEqual(220, document.Pages[0].Width.Point, 0.01);
                        Assert.AreEqual(346, document.Pages[0].Height.Point, 0.01);
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
