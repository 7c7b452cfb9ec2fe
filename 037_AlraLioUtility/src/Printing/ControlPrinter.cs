using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlraLio.Utility.Printing
{
	/// <summary>
	/// Summary description for ControlPrinter.
	/// </summary>
	public class ControlPrinter: IDisposable
	{
		/// <summary>
		/// GetDeviceCaps indexes for the printer offset and the printable width and height, all in
		/// device pixels.
		/// </summary>
		private const int PHYSICALOFFSETX = 112;
		private const int PHYSICALOFFSETY = 113;
		private const int HORZRES = 8;
		private const int VERTRES = 10;
		private PrintDocument m_printDoc;
		private Bitmap m_memoryImage;

		[DllImport("gdi32.dll")]
		public static extern long BitBlt ( IntPtr hdcDest,
											int nXDest,
											int nYDest,
											int nWidth,
											int nHeight,
											IntPtr hdcSrc,
											int nXSrc,
											int nYSrc,
											int dwRop );

		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);


		public ControlPrinter()
		{
			m_printDoc = new PrintDocument();
			m_printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage);
		}

		/// <summary>
		/// Copies the control's client area, as it is currently drawn on screen, into a bitmap the
		/// size of the control.
		/// </summary>
		public virtual Bitmap CreateBitmap(Control control)
		{
			Graphics controlGraphics = control.CreateGraphics ();
			Size size = control.Size;
 
			Bitmap memoryImage;
			memoryImage = new Bitmap(size.Width, size.Height, controlGraphics);

			Graphics memoryGraphics = Graphics.FromImage(memoryImage);

			// 13369376 = SRCCOPY (copy foreground/background) 
			IntPtr dc1 = controlGraphics.GetHdc();
			// Both device contexts must be released after the blit, or later drawing on either
			// Graphics fails.
			IntPtr dc2 = memoryGraphics.GetHdc();
			BitBlt(dc2, 0, 0, control.ClientRectangle.Width,
				   control.ClientRectangle.Height, dc1, 0, 0, 13369376);
			
			controlGraphics.ReleaseHdc(dc1);
			memoryGraphics.ReleaseHdc(dc2);

			return memoryImage;
		}

		/// <summary>
		/// Prints the bitmap at its own pixel size, with no scaling to the page.
		/// </summary>
		public virtual void Print(Control control, bool bLandscape)
		{
			m_memoryImage = CreateBitmap(control);

			m_printDoc.DefaultPageSettings.Landscape = bLandscape;
			try 
			{
				m_printDoc.Print();
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Rescales the captured bitmap to the given size; in landscape the width and height are
		/// swapped before drawing.
		/// </summary>
		private void Print(Control control, bool bLandscape, Size size)
		{
			m_memoryImage = CreateBitmap(control);
			m_printDoc.DefaultPageSettings.Landscape = bLandscape;
			Bitmap memoryImage = null;
			if (bLandscape)
			{
				memoryImage = new Bitmap(size.Height, size.Width, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			}
			else
			{
				memoryImage = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			}

			Graphics newMemoryGraphics = Graphics.FromImage(memoryImage);
			// Bicubic interpolation keeps text readable when the control is shrunk or stretched to
			// the page.
			newMemoryGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			newMemoryGraphics.DrawImage(m_memoryImage, 0, 0, memoryImage.Width, memoryImage.Height);
			newMemoryGraphics.Dispose();

			// PrintPage draws m_memoryImage, so it must hold the scaled copy before Print is
			// called.
			m_memoryImage = memoryImage;
			m_printDoc.Print();
		}

		/// <summary> Scale the passed in control to fit to a single printer sheet. </summary>
		public virtual void PrintFitToPage(Control control, bool bLandscape)
		{
			m_printDoc.DefaultPageSettings.Landscape = bLandscape;
			// Margins are in hundredths of an inch, and Right and Bottom hold the far edges of the
			// printable area, not widths.
			Margins m = GetMarginsFromDefaultPrinter();

			// Set the margins if printer does not give margins size. 
			int margin_Left = m.Left;
			int margin_Top =  m.Top;

			// Falls back to 8 hundredths of an inch when the printer reports no offset.
			if (margin_Left <= 0)
			{
				margin_Left = 8;
			}
			if (margin_Top <= 0)
			{
				margin_Top = 8;
			}

			// Example: with Left 25 and Right 825 the width is 825 - 75 = 750, which leaves extra
			// room beside the image.
			int printableRegionWidth = m.Right - (margin_Left * 3);
			int printableRegionHeigth = m.Bottom - (margin_Top * 4);
			Print(control, bLandscape, new Size(printableRegionWidth, printableRegionHeigth));
		}

		private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Draws at the page origin; the scaling has already been done in the bitmap.
			e.Graphics.DrawImage(m_memoryImage, 0, 0);
		}


		/// <summary>
		/// Returns the physical print-margins that are supported by the default printer.
		/// </summary>
		/// <param name="g">Graphics object that defines the target device.</param>
		/// <returns>Margins-object that defines the physical printer-margins.</returns>
		public static Margins GetPhysicalMargins(Graphics g)
		{
			IntPtr hDC = g.GetHdc();
			Margins m = GetPhysicalMargins(hDC, g);
			g.ReleaseHdc(hDC);
			return m;
		}

	    /// <summary> 
		/// Returns the physical print-margins that are supported by the default printer. 
		/// </summary> 
		/// <param name="hDC">Device Handle of the target device.</param> 
		/// <returns>Margins-object that defines the physical printer-margins.</returns>
		public static Margins GetPhysicalMargins(IntPtr hDC)
		{
			Graphics g = Graphics.FromHdc(hDC);
			Margins m = GetPhysicalMargins(hDC, g);
			g.Dispose();
			return m;
		}

		/// <summary> 
		/// Returns the physical print-margins that are supported by the default printer. 
		/// </summary> 
		/// <param name="hDC">Device Handle of the target device.</param> 
		/// <param name="g">Graphics object that defines the target device.</param>
		/// <returns>Margins-object that defines the physical printer-margins.</returns> 
		public static Margins GetPhysicalMargins(IntPtr hDC, Graphics g)
		{
			Margins m = new Margins();

			int Xoffset = GetDeviceCaps(hDC, PHYSICALOFFSETX); 
			int Yoffset = GetDeviceCaps(hDC, PHYSICALOFFSETY);

			float ppiX = g.DpiX; 
			float ppiY = g.DpiY;

			// Device pixels are converted to hundredths of an inch; at 600 dpi an offset of 150
			// gives 150 * 100 / 600 = 25.
			m.Left = Xoffset * 100 / Convert.ToInt32(ppiX);
			m.Top = Yoffset * 100 / Convert.ToInt32(ppiY);
         
			// The far edge is the offset plus the printable size, so Right is an edge position,
			// not a margin width.
			m.Right = (Xoffset + GetDeviceCaps(hDC, HORZRES)) * 100 / Convert.ToInt32(g.DpiX);
			m.Bottom = (Yoffset + GetDeviceCaps(hDC, VERTRES)) * 100 / Convert.ToInt32(g.DpiY);
			return m;
		}

		/// <summary>
		/// Gets Marings of Default printer.
		/// </summary>
		/// <returns>Physical Marings of Default printer.</returns>
		public Margins GetMarginsFromDefaultPrinter()
		{
 			Margins m = null;
			Graphics measure = null;
			Graphics g = null;
			IntPtr hDC = IntPtr.Zero;
			// Checked up front because the measurement graphics below cannot be created without a
			// valid printer.
			if (!m_printDoc.PrinterSettings.IsValid)
			{
					throw new ApplicationException(AlraLio.Utility.ResourceBundleAlraLioUtility.GetResourceBundle().GetString("No valid printer was found. Check that printers are installed."));  
			}
			try
			{
				measure = m_printDoc.PrinterSettings.CreateMeasurementGraphics();
				// The measurement handle is released before a second Graphics takes the same
				// device context, so only one handle is held at a time.
				hDC = measure.GetHdc();
				g = Graphics.FromHdc(hDC);
				measure.ReleaseHdc(hDC);
				hDC = g.GetHdc();
				m = GetPhysicalMargins(hDC, measure);
			}
			finally
			{
				// Release Graphics handle hoding the printer device context.
				g.ReleaseHdc(hDC);
				hDC = IntPtr.Zero;

				// Dispose Graphics object 
				measure.Dispose();
				g.Dispose();
			}
			return m;
		}
		///<summary>
		///Dispose resources used by printer
		///</summary>
		public void Dispose()
		{
			// Disposes the last captured or scaled image as well as the print document.
			if (m_memoryImage != null )
			{
				m_memoryImage.Dispose();
			}
			if ( m_printDoc != null )
			{
				m_printDoc.Dispose();
			}		
		}
	}
}
