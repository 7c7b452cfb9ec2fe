using System;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace AlraLio.UI.Scalable
{
    /// <summary>
    /// Class to identify size properties with regards to Screen Resolution.
    /// </summary>
    public class ScreenResolution
    {
        #region Private Members
        /// <summary>
        /// Layouts are designed for 1280x1024. All scale factors are the current screen divided by
        /// this size.
        /// </summary>
        private const int m_DefaultScreenWidth = 1280;
        private const int m_DefaultScreenHeight = 1024;
        private static Int32 m_CurrentScreenWidth;
        private static Int32 m_CurrentScreenHeight;
        #endregion

        #region Constructor
        /// <summary>
        /// Class constructor. This is a Singleton constructor therefore
        /// non-public.
        /// </summary>
        protected ScreenResolution()
        {
        }

        /// <summary>
        /// The primary screen size is captured once per process. Later resolution changes do not
        /// alter the scale factors, though GetScreenResolution reads the live bounds.
        /// </summary>
        static ScreenResolution()
        {
            m_CurrentScreenWidth = Screen.PrimaryScreen.Bounds.Width;
            m_CurrentScreenHeight = Screen.PrimaryScreen.Bounds.Height;
        }
        #endregion constructor

        /// <summary>
        /// Retrieves the screen resolution in Pixels.
        /// </summary>
        /// <returns>Vector that indicates Screen Resolution</returns>
        public static Size GetScreenResolution()
        {
            Int32 iWidth;
            Int32 iHeight;

            // This reads the live bounds, not the cached size used for scaling.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            iWidth = bounds.Width;
            iHeight = Screen.PrimaryScreen.Bounds.Height;
            return new Size(iWidth, iHeight);
        }

        /// <summary>
        /// Returns the taskbar size in Pixels. This is useful to determine screen boundaries when context menus need to be shown.
        /// </summary>
        /// <returns>Taskbar size in pixels.</returns>
        public static Int32 GetTaskBarSize()
        {
            // The difference between the full height and the working-area height is taken as the
            // taskbar height, for example 1024 - 984 = 40.
            return (GetScreenResolution().Height - Screen.PrimaryScreen.WorkingArea.Height);
        }

        /// <summary>
        /// Adjust Size with current Screen Resolution.
        /// </summary>
        /// <param name="iDefaultWidth">Current Size Width.</param>
        /// <param name="iDefaultHeight">Current Size Height.</param>
        /// <returns>Size based on current Resolution.</returns>
        public static Size GetAdjustedSize(Int32 iDefaultWidth, Int32 iDefaultHeight)
        {
            // Casting truncates toward zero. On a 1024x768 screen the factors are 0.8 and 0.75, so
            // 63x71 becomes 50x53.
            Int32 iWidth = (Int32)(iDefaultWidth * GetScaleFactorX());
            Int32 iHeight = (Int32)(iDefaultHeight * GetScaleFactorY());

            // A positive dimension never collapses to zero, so a tiny control stays at least one
            // pixel. A zero or negative input is left as computed.
            if (iWidth < 1 && iDefaultWidth > 0)
            {
                iWidth = 1;
            }
            if (iHeight < 1 && iDefaultHeight > 0)
            {
                iHeight = 1;
            }
            return new Size(iWidth, iHeight);
        }

        /// <summary>
        /// Adjust Location with current Screen Resolution.
        /// </summary>
        /// <param name="pointOriginalLocation">Control's Location in default form resolution.</param>
        /// <returns>New Point adjusted to new Screen Resolution.</returns>
        public static Point GetAdjustedLocation(Point pointOriginalLocation)
        {
            // Adjust Width and Height
            Int32 iX = (Int32)(pointOriginalLocation.X * GetScaleFactorX());
            // Locations are truncated like sizes, so (17,17) on 1024x768 becomes (13,12).
            Int32 iY = (Int32)(pointOriginalLocation.Y * GetScaleFactorY());
            return new Point(iX, iY);
        }
        /// <summary>
		/// Scales image to fit current screen resolution.
        /// </summary>
        /// <param name="imgOriginal">Image to scale.</param>
		/// <returns>Scaled image object.  Responsibility of caller to release.</returns>
        public static Image ScaleImage(Image imgOriginal)
        {
			return ScaleImage(imgOriginal, Color.Empty);
		}
        
		/// <summary>
        /// Scales image to fit current screen resolution.
        /// </summary>
        /// <param name="imgOriginal">Image to scale.</param>
        /// <param name="clrTransparent">Color to use as transparency.</param>
        /// <returns>Scaled image object.  Responsibility of caller to release.</returns>
		public static Image ScaleImage(Image imgOriginal, Color clrTransparent)
		{
            Int32 iScaledSizeX = imgOriginal.Size.Width;
            Int32 iScaledSizeY = imgOriginal.Size.Height;
			
			// The screen size passed in is not used; the result comes from the cached scale
			// factors.
			CalculateScaledValues(GetScreenResolution(), imgOriginal.Size, ref iScaledSizeX, ref iScaledSizeY);
			iScaledSizeX = Math.Max(1, iScaledSizeX);
			iScaledSizeY = Math.Max(1, iScaledSizeY);

            // create the new bitmap and associated graphics object
            Bitmap newImage = new Bitmap(iScaledSizeX, iScaledSizeY);
            Graphics graphics = Graphics.FromImage(newImage);

			try
			{
				// Other methods for interpolation do damage to the image, particularly when we are
				// shrinking below 50% of the original size.  So use the "lowest" but fastest method available.
				graphics.SmoothingMode = SmoothingMode.HighSpeed;
				// These settings favour speed, which keeps strongly shrunk images from being
				// damaged by smoothing.
				graphics.InterpolationMode = InterpolationMode.Default;
				graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;

				// A null attribute set draws the image unchanged. A colour key is added only when
				// a colour other than Color.Empty is given.
				ImageAttributes imageAttributes = null;

				// Use transparent color if specified.
				if (clrTransparent != Color.Empty)
				{
					imageAttributes = new ImageAttributes();
					imageAttributes.SetColorKey(clrTransparent, clrTransparent, ColorAdjustType.Bitmap);
				}

				Point point1 = new Point(0, 0);
				Point point2 = new Point(iScaledSizeX, 0);
				Point point3 = new Point(0, iScaledSizeY);
				Point[] destPara = { point1, point2, point3 };

				// The three points give the upper-left, upper-right and lower-left corners, so the
				// whole source is stretched onto the scaled bitmap.
				graphics.DrawImage(imgOriginal, destPara, new Rectangle(0, 0, imgOriginal.Width, imgOriginal.Height), GraphicsUnit.Pixel, imageAttributes);
			}
			finally 
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}

			// attach all the meta data to the new image
			foreach (PropertyItem propertyItem in imgOriginal.PropertyItems)
			{
				// DrawImage copies pixels only, so the property items are copied across
				// separately. The caller owns and must dispose the returned bitmap.
				newImage.SetPropertyItem(propertyItem);
			}
			
			return newImage;
		}

		/// <summary>
		/// Scales pen width to fit current screen resolution.
		/// </summary>
		/// <param name="iOriginalPenWidth">The width to scale.</param>
		/// <returns>The scaled pen width.</returns>
		public static Int32 ScalePenWidth(Int32 iOriginalPenWidth)
		{
			// Pens thin by one only when the screen is smaller on both axes. On larger or mixed
			// screens the width is returned unchanged.
			if (GetScaleFactorX() < 1 && GetScaleFactorY() < 1 && iOriginalPenWidth - 1 > 0)
			{
				return iOriginalPenWidth - 1;
			}
			else if (GetScaleFactorX() < 1 && GetScaleFactorY() < 1)
			{
				// This is reached only for widths of 1 or less on a shrunk screen, for example 1
				// becomes 2 and 0 becomes 1.
				return iOriginalPenWidth + 1;
			}
			else
			{
				return iOriginalPenWidth;
			}
		}

		#region Protected Members
		
        /// <summary>
        /// Adjust the Size with current Screen Resolution.
        /// </summary>
        /// <param name="sizeScreenResolution">Screen Resolution to compare.</param>
        /// <param name="sizeImage">Image Size expressed in Pixels on the current screen resolution.</param>
        /// <param name="iScaledSizeX">Out. New Size to be used.</param>
		/// <param name="iScaledSizeY">Out. New Size to be used.</param>
        protected static void CalculateScaledValues(Size sizeScreenResolution, Size sizeImage,
            ref Int32 iScaledSizeX, ref Int32 iScaledSizeY)
        {
            // Adjust Image Size
            iScaledSizeX = (Int32)(GetScaleFactorX() * sizeImage.Width);
            iScaledSizeY = (Int32)(GetScaleFactorY() * sizeImage.Height);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Scale factor for X members.
        /// </summary>
        public static Double GetScaleFactorX()
        {
            // The value is above 1 on wider screens and below 1 on narrower ones, for example 1600
            // / 1280 = 1.25.
            return (Double)m_CurrentScreenWidth / m_DefaultScreenWidth;
        }

        /// <summary>
        /// Gets the Scale factor for Y members.
        /// </summary>
        public static Double GetScaleFactorY()
        {
            return (Double)m_CurrentScreenHeight / m_DefaultScreenHeight;
        }
        #endregion
    }
}
