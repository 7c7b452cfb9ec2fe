using System;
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
        /// A colour's page of a style guide, drawn as its colour writer lays it out (PrilaRo's
        /// StyleGuideColorWriter needs WPF's colours, which Mono lacks, so the page is drawn here
        /// directly): a PDF file of one 220 x 346 page, with the font embedded.
        /// </summary>
        [Test]
        public void WritesAOnePagePdfOfAStyleGuidesColour()
        {
            string path = Path.Combine(Path.GetTempPath(), "TestPdfPageWriter" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                using (PdfPageWriter page = new PdfPageWriter(220, 346))
                {
                    page.DrawBox(Black, 0xFFE03C31, PdfDrawBoxOptions.Both, 1, 10, 336, 200, 200);
                    page.DrawBox(LightGray, Black, PdfDrawBoxOptions.None, 1, 10, 336, 200, 280);
                    page.DrawText("ZENVIRA", Black, PdfFonts.ArialNarrowBold, 30, -1, 1, 15, 100, 190);
                    page.DrawText("101 C", Black, PdfFonts.ArialNarrowBold, 30, -1, 1, 15, 70, 190);
                    page.DrawText("Lab", Black, PdfFonts.ArialNarrow, 9, -1, int.MaxValue, 10, 30, 0);
                    page.DrawText("54.5, 71.2, 41.8", Black, PdfFonts.ArialNarrow, 9, -1, int.MaxValue, 60, 30, 0);
                    page.Save(path);
                }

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
            finally
            {
                File.Delete(path);
            }
        }
    }
}
