namespace AlraLio.UI.Scalable.Control
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.UI.VirtualKeyboard;
using AlraLio.ColorEnumerations;

 //---------------------------------------------------------------------------
/// <summary>
///    This class is a contorl that represents a raw text box (textbox) 
///    with the sizing capability for the multiple screen support.
/// </summary>
//---------------------------------------------------------------------------
public class ScalableTextBox : TextBox, IScalable
{
	private Point m_originalLocation ;

	//-------------------------------------------------------
	// Font elements
	//-------------------------------------------------------
	protected EFontSize m_EFontSize ;
	protected EFontType m_EFontType ;
	protected EFontStyle m_EFontStyle ;
	protected bool m_bIgnoreClick ;

	//------------------------------------------------------------------
	/// <summary>
	///    Basic Constructor.
	/// </summary>
	//------------------------------------------------------------------
	public ScalableTextBox()
	{
		m_bIgnoreClick = false;
	}

	/// <summary>
	/// Raises the <see cref="E:System.Windows.Forms.Control.Click"></see> event when the control is clicked 
	/// by the mouse.
	/// </summary>
	/// <param name="e">An <see cref="T:System.EventArgs"></see> containing the event data.</param>
	protected override void OnClick(EventArgs e)
	{

		// When IgnoreClick is set, base.OnClick is not called either, so no Click event is raised;
		// otherwise the keyboard opens and blocks until closed.
		if(!IgnoreClick)
		{
		    // A null result means the keyboard returned no value, so the current text is kept
		    // rather than cleared.
		    String str =  GetInput();
		    if(str != null)
			{
				this.Text = str;
			}
			base.OnClick(e);
		}
	}

	//------------------------------------------------------------------
	/// <summary>
	///    This method opens the virtual keyboard to accept the
	///    text box user input.
	/// </summary>
	//------------------------------------------------------------------
	protected virtual String GetInput()
	{
		IDlgVirtualKeyboard keyBoard =
		    new VirtualKeyboardFactory().CreateVirtualKeyboard() ;

		// Copying PasswordChar and MaxLength makes the keyboard mask and limit input the same way
		// this text box does.
		keyBoard.PasswordChar = this.PasswordChar ;
		keyBoard.MaxCharsAllowed = this.MaxLength ;

		// The keyboard starts from the current text, so the user edits the existing value instead
		// of retyping it.
		keyBoard.SetValue(this.Text) ;

		// The cast throws InvalidCastException if the factory returns a keyboard that does not
		// also implement IShowDialog.
		IShowDialog showDialog = (IShowDialog)keyBoard ;
		showDialog.ShowDialog() ;

		return keyBoard.GetValue() ;
	}

	//
	// Font
	//
	/// <summary>
	///    Returns the true Windows Font for the scalable control.
	/// </summary>
	//
	[Browsable(false)]
	[Description("not used")]
	[Category("Layout")]
	public new System.Drawing.Font Font
	{
		get
		{
	        return base.Font ;
		}
		set
		{
		    base.Font = value ;
		}
	}

	//
	// IgnoreClick
	//
	/// <summary>
	///    Returns/Sets the current IgnoreClick
	/// </summary>
	//
	public virtual bool IgnoreClick
	{
		get
		{
			return m_bIgnoreClick;
		}
		set
		{
			m_bIgnoreClick = value;
		}
	}

	//
	// AlraLioFont
	//
	/// <summary>
	///    Returns/Sets the true Windows Font for the scalable control.
	/// </summary>
	//
	[Category("Font")]
	[Description("The font for the button text")]
	[ReadOnly(true)]
	[RefreshProperties(RefreshProperties.Repaint)]
	public virtual System.Drawing.Font AlraLioFont
	{
		get
		{
	        return this.Font ;
		}
		set
		{
		    this.Font = value ;
		}
	}

	//
	// AlraLioFontSize
	//
	/// <summary>
	///    Returns/Sets the font size for the scalable control.
	/// </summary>
	//
	[Description("The font size for the button text")]
	[Category("Font")]
	[ReadOnly(false)]
	[RefreshProperties(RefreshProperties.Repaint)]
	public virtual EFontSize AlraLioFontSize
	{
		get
		{
	        return m_EFontSize ;
		}
		set
		{
	        m_EFontSize = value ;
	        // Each of the three font setters stores its own field first and then rebuilds the font
	        // from all three, so the new font always reflects the latest size, type and style.
	        this.Font = ScalableFontFactory.CreateFont(this.AlraLioFontType,
	                                                   this.AlraLioFontSize,
	                                                   this.AlraLioFontStyle) ;
		}
	}

	//
	// AlraLioFontType
	//
	/// <summary>
	///    Returns/Sets the font type for the scalable control.
	/// </summary>
	//
	[Category("Font")]
	[Description("The font type for the button text")]
	[DefaultValue(EFontType.USER)]
	[ReadOnly(false)]
	[RefreshProperties(RefreshProperties.Repaint)]
	public virtual EFontType AlraLioFontType
	{
		get
		{
	        return m_EFontType ;
		}
		set
		{
	        m_EFontType = value ;
	        this.Font = ScalableFontFactory.CreateFont(this.AlraLioFontType,
	                                                   this.AlraLioFontSize,
	                                                   this.AlraLioFontStyle) ;
		}
	}

	//
	// AlraLioFontStyle
	//
	/// <summary>
	///    The font style for the scalable control.
	/// </summary>
	//
	[Description("The font style for the button text")]
	[ReadOnly(false)]
	[RefreshProperties(RefreshProperties.Repaint)]
	[DefaultValue(EFontStyle.BOLD)]
	[Category("Font")]
	public virtual EFontStyle AlraLioFontStyle
	{
		get
		{
	        return m_EFontStyle ;
		}
		set
		{
	        m_EFontStyle = value ;
	        this.Font = ScalableFontFactory.CreateFont(this.AlraLioFontType,
	                                                   this.AlraLioFontSize,
	                                                   this.AlraLioFontStyle) ;
		}
	}

	//------------------------------------------------------------------
	/// <summary>
	///    Adjusts the location and the client size of the control to
	///    the current screen resolution.
	/// </summary>
	//------------------------------------------------------------------
	public void Scale()
	{
		// Location is always computed from the saved base location, not the current one, so
		// calling Scale repeatedly does not compound the adjustment; SaveCurrentLocationAsOriginal
		// must run first or the base is the default point.
		Location =
		    ScreenResolution.GetAdjustedLocation(GetOriginalLocation());
		// ClientSize is scaled from its current value, so unlike Location each call to Scale
		// applies the adjustment again on top of the last one.
		ClientSize =
		    ScreenResolution.GetAdjustedSize(ClientSize.Width,
		                                     ClientSize.Height);
	}

	//------------------------------------------------------------------
	/// <summary>
	///    Gets the original location of the hosting control.
	/// </summary>
	/// <returns>
	///    Returns the original location of the top left coordinate of the
	///    hosting control.
	/// </returns>
	//------------------------------------------------------------------
	public Point GetOriginalLocation()
	{
		return m_originalLocation;
	}

	//------------------------------------------------------------------
	/// <summary>
	///    Saves the current location of the hosting control as the
	///    original location. This is a base resolution and will be
	///    adjusted to the actual current resolution before applying to
	///    the hosting control.
	/// </summary>
	//------------------------------------------------------------------
	public void SaveCurrentLocationAsOriginal()
	{
		// Call this while the control is still at its base-resolution position, before Scale moves
		// it.
		m_originalLocation =
		    new Point(Location.X, Location.Y);
	}
}  // public class ScalableTextBox : TextBox, IScalable

} // module ScalableControl
