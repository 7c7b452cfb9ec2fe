using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Label that scales its size, location and background image to the screen resolution, builds
	/// its font from AlraLio font enums and can paint a border.
	/// </summary>
	public class ScalableLabel : Label, IScalable, IExtenderProvider
	{
		#region construct/destruct

		public ScalableLabel()
		{
			InitializeComponent();

			// User painting with double buffering lets OnPaint draw the text and border in one
			// pass without flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			m_bPaintBorder = false;
			m_borderColor = Color.Red;
		}
		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			// 
			// ScalableLabel
			// 
			BackColor = Color.Transparent;
			CausesValidation = false;
			Font = new System.Drawing.Font("Arial", (float)9.75);
			ImeMode = System.Windows.Forms.ImeMode.NoControl;
			TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			Size = new System.Drawing.Size(200, 50);

		}
		#endregion

		/// <summary>
		/// Every object is accepted as an extendee.
		/// </summary>
		public bool CanExtend(object extendee)
		{
			return(true);
		}

		#region Member Variables

		///<summary> X coord of Top Left. </summary>
		protected int m_iOriginalLocX;
		///<summary> Y coord of Top Left. </summary>
		protected int m_iOriginalLocY;
		///<summary> Current AlraLio font size. </summary>
		protected EFontSize m_EFontSize;
		///<summary> Current AlraLio font type. </summary>
		protected EFontType m_EFontType;
		///<summary> Current AlraLio font style. </summary>
		protected EFontStyle m_EFontStyle;

		private bool m_bPaintBorder;
		private Color m_borderColor;
		#endregion

		/// <summary>
		/// Method used to scale the ScalableLabel control
		/// </summary>
		public void Scale()
		{
			// Scale the controls size
			this.Size = ScreenResolution.GetAdjustedSize (this.Size.Width, this.Size.Height);

			// Size the controls location
			Location = ScreenResolution.GetAdjustedLocation(GetOriginalLocation());

			//scale the control background image
			this.BackgroundImage = ScaleImage.Scale(this.BackgroundImage);
		}

		/// <summary>
		/// The location stays at 0, 0 until SaveCurrentLocationAsOriginal is called. Scale moves
		/// the control to the adjusted form of this point, so save the location before scaling.
		/// </summary>
		public Point GetOriginalLocation()
		{
			return( new Point (m_iOriginalLocX, m_iOriginalLocY) );

		}

		public void SaveCurrentLocationAsOriginal()
		{
			m_iOriginalLocX = Location.X;
			m_iOriginalLocY = Location.Y;
		}


		#region Properties

		[RefreshProperties(RefreshProperties.Repaint),
		Category("Layout"),
			Description("The Border color"),
			ReadOnly(false)]
		public Color BorderColor
		{
			get	{return m_borderColor;}

			set
			{
				m_borderColor = value;
			}
		}

		[RefreshProperties(RefreshProperties.Repaint),
		Category("Layout"),
			Description("Tells if we should paint the border"),
			ReadOnly(false)]
		public bool PaintBorder
		{
			get	{return m_bPaintBorder;}

			set
			{
				m_bPaintBorder = value;
			}
		}

		#region AlraLioFont Properties
		/// <summary>
		/// Font property that we hide from the designer.
		/// </summary>
		[Category("Layout"), Browsable(false),
		Description("not used")]
		public new Font Font
		{
			get
			{
				return base.Font;
			}

			set
			{
				base.Font = value;
			}
		}

		[RefreshProperties(RefreshProperties.Repaint),
		Category("Font"),
			Description("The font for the button text"),
			ReadOnly(true)]
		public virtual Font AlraLioFont
		{
			get {return Font;}

			set {Font = value;}
		}

		/// <summary>
		/// The AlraLio font size.
		/// </summary>
		[Browsable( false )]
		public virtual EFontSize AlraLioFontSize
		{
			get {return m_EFontSize;}

			set {	
				m_EFontSize = value;
				// Each font setter rebuilds Font from the current type, size and style, so
				// changing one keeps the other two.
				Font = ScalableFontFactory.CreateFont(m_EFontType, m_EFontSize, AlraLioFontStyle);
			}
		}

		/// <summary>
		/// The string is stored as given even when parsing fails, so it can differ from
		/// AlraLioFontSize.
		/// </summary>
		private string myEfontSize = EFontSize.SIZE_7.ToString();
		/// <summary>
		/// The AlraLio font size as a string.
		/// </summary>
		[Localizable(true), Category("Font"),
			Description("The font size for the button text"),
			ReadOnly(false),
		  RefreshProperties(RefreshProperties.Repaint),
		  TypeConverter(typeof(EFontSizeConverter))]
		public virtual string AlraLioFontSizeString
		{
			get {return(myEfontSize);}

			set 
			{ 
				myEfontSize = value;
				// Enum.Parse throws on null, empty or unknown names, and all of these fall back to
				// SIZE_6.
				try
				{
					AlraLioFontSize = (EFontSize)System.Enum.Parse(typeof(EFontSize),value);
				}
				catch
				{
					AlraLioFontSize =  EFontSize.SIZE_6;
				}
			}
		}

		/// <summary>
		/// The AlraLio font type
		/// </summary>
		[Browsable( false )]
		public virtual EFontType AlraLioFontType
		{
			get {return m_EFontType;}

			set {	
				m_EFontType = value;
				Font = ScalableFontFactory.CreateFont(m_EFontType, m_EFontSize, AlraLioFontStyle);}
		}

		/// <summary>
		/// The AlraLio font style.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint),
		Category("Font"),
			Description("The font style for the button text"),
			DefaultValue(EFontStyle.BOLD),
			ReadOnly(false)
		]
		public virtual EFontStyle AlraLioFontStyle
		{
			get {return m_EFontStyle;}

			set {	
				m_EFontStyle = value;
				Font = ScalableFontFactory.CreateFont(AlraLioFontType, AlraLioFontSize, AlraLioFontStyle);
			}
		}
		#endregion 
		#endregion

		#region OnPaint

		/// <summary>
		/// override OnPaint so we can customize the border
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base paints the text first, so the border is drawn on top of it.
			base.OnPaint (e);

			//To draw custom border
			if (PaintBorder)
			{
				Graphics g = e.Graphics;
				Rectangle rc = this.ClientRectangle;
				// Each side moves in by 3 pixels so the 3-pixel pen, centred on the line, stays
				// inside the control. For example, 200 by 50 gives a 194 by 44 rectangle at 3, 3.
				rc.Inflate(-3, -3);
				g.DrawRectangle(new Pen(BorderColor, 3), rc);
			}
		}
		#endregion

	}
}
