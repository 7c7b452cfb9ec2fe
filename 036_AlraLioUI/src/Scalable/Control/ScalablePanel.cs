/*
 * Provides a transparent, double-buffered user control that shows one of two background images,
 * depending on whether it is selected. A change to Selected is passed on to nested ScalablePanel
 * children. Scale moves the panel to an adjusted form of a recorded original location, rescales
 * its three images and resizes it. It then passes its Controls to ScaleChildControls.
 * SaveCurrentLocationAsOriginal records that location for this panel and its children, so it
 * should be called before Scale; otherwise the original location is still (0,0).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// An Implementation of IScalable and inherits from UserControl
	/// </summary>
	public class ScalablePanel : System.Windows.Forms.UserControl, IScalable
	{
		///<summary>Disable behavior for another color</summary>
		protected Color m_clrTransparent = Color.FromArgb(255,0,0);

		///<summary>sometimes it is difficult to pass proper parameters from a project</summary>
		public ScalablePanel():this(true){}
		/// <summary>
		/// the system calls this constructor if user hits the form editor
		/// </summary>
		/// <param name="bCreateClass">create the class if it is true</param>
		public ScalablePanel( bool bCreateClass )
		{
			// When false, the constructor skips InitializeComponent and the paint-style setup, so
			// the control keeps its default styles and BackColor, and components stays null.
			if( bCreateClass )
			{
				InitializeComponent();

				SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
					ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );

				BackColor = Color.Transparent;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// Each child control is disposed here before base.Dispose is called.
				foreach( System.Windows.Forms.Control ctrl in Controls )
				if( ctrl is IDisposable )
					(ctrl as IDisposable).Dispose();

				if(components != null)
				{
						components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		private System.ComponentModel.Container components;
		
      #region Selected 
		private bool m_bSelected;
		public virtual bool Selected
		{
			get{return m_bSelected;}
			set
			{
				// The stored image for the new state replaces BackgroundImage, and a null stored
				// image clears the background. The same value is then set on direct ScalablePanel
				// children, whose own setters pass it down further, so one assignment reaches the
				// whole nested tree of panels.
				m_bSelected = value;
				if(m_bSelected)
					BackgroundImage = BackGroundImageSelected;
				else
					BackgroundImage = BackGroundImageUnSelected;
				SelectChildControls(m_bSelected);
			}
		}
		protected virtual void SelectChildControls(bool bSelected)
		{
			// Children that are not ScalablePanel are left unchanged.
			for(int n=0; n<Controls.Count; n++)
				if(Controls[n] is ScalablePanel)
					((ScalablePanel)Controls[n]).Selected = bSelected;
		}
      #endregion Selected

      #region Background Images
		private Image m_imgSelectedImage;
		public virtual Image BackGroundImageSelected
		{
			get{return m_imgSelectedImage;}
			set{m_imgSelectedImage = value;}
		}

		private Image m_imgUnSelectedImage;
		public virtual Image BackGroundImageUnSelected
		{
			get{return m_imgUnSelectedImage;}
			set{m_imgUnSelectedImage = value;}
		}
      #endregion Background Images

      #region defining original locations
		/// <summary>
		/// These fields stay 0 until SaveCurrentLocationAsOriginal runs, and Scale positions the
		/// panel from them.
		/// </summary>
		private int m_iOriginalLocX;
		private int m_iOriginalLocY;
      #endregion defining original locations

      #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ScalablePanel ) );
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScroll = ( ( bool )( resources.GetObject( "$this.AutoScroll" ) ) );
			this.AutoScrollMargin = ( ( System.Drawing.Size )( resources.GetObject( "$this.AutoScrollMargin" ) ) );
			this.AutoScrollMinSize = ( ( System.Drawing.Size )( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.Enabled = ( ( bool )( resources.GetObject( "$this.Enabled" ) ) );
			this.Font = ( ( System.Drawing.Font )( resources.GetObject( "$this.Font" ) ) );
			this.ImeMode = ( ( System.Windows.Forms.ImeMode )( resources.GetObject( "$this.ImeMode" ) ) );
			this.Location = ( ( System.Drawing.Point )( resources.GetObject( "$this.Location" ) ) );
			this.Name = "ScalablePanel";
			this.RightToLeft = ( ( System.Windows.Forms.RightToLeft )( resources.GetObject( "$this.RightToLeft" ) ) );
			this.Size = ( ( System.Drawing.Size )( resources.GetObject( "$this.Size" ) ) );
		}
      #endregion Windows Form Designer generated code

      #region IScalable implementation
		public virtual void Scale()
		{
			// The location comes from the saved original rather than the current Location. The
			// images, however, are rescaled from whatever is set at the time of each call.
			Location = ScreenResolution.GetAdjustedLocation( GetOriginalLocation() );

			BackgroundImage				= ScaleImage.Scale( BackgroundImage, m_clrTransparent );
			BackGroundImageSelected		= ScaleImage.Scale( BackGroundImageSelected, m_clrTransparent );
			BackGroundImageUnSelected	= ScaleImage.Scale( BackGroundImageUnSelected, m_clrTransparent );
			
			// With a background image, the panel takes the exact size of the scaled image. Without
			// one, the current client size is passed through ScreenResolution.GetAdjustedSize.
			if( BackgroundImage != null )
				ClientSize = BackgroundImage.Size;
			else
				ClientSize = ScreenResolution.GetAdjustedSize( ClientSize.Width,ClientSize.Height );

			// call all other child controls to scale
			ScaleChildControls.Scale( Controls );
		}

		public virtual void SaveCurrentLocationAsOriginal()
		{
			m_iOriginalLocX = Location.X;
			m_iOriginalLocY = Location.Y;
			// call all other child controls to save
			ScaleChildControls.SaveCurrentLocationAsOriginal( Controls );
		}
				 
		public System.Drawing.Point GetOriginalLocation()
		{
			return new System.Drawing.Point( m_iOriginalLocX, m_iOriginalLocY );
		}
      #endregion IScalable implementation
	}
}
