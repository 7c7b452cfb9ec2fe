using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using AlraLio.UI.VirtualKeyboard;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
    /// Button Edit Box - main launcher for virtual keyboard
	/// </summary>
	public class BtnEditBox : ScalableButton
	{
		/// <summary>
        /// TextChangedEventHandler delegate
		/// </summary>
        public delegate void TextChangedEventHandler ();
		/// <summary>
		/// TextChangedEvent event
		/// </summary>
		public virtual event TextChangedEventHandler eTextChangedEvent;
		/// <summary>
		/// FireTextChangedEvent
		/// </summary>
		protected virtual void OnTextChanged ()
		{
			if ( eTextChangedEvent != null )
			{
				eTextChangedEvent ();
			}
		}

		/// <summary>
		/// NameChangeCancelledEventHandler event delegate
		/// </summary>
		public delegate void NameChangeCancelledEventHandler ();
		/// <summary>
		/// NameChangeCancelledEvent event
		/// </summary>
		public virtual event NameChangeCancelledEventHandler eEditSessionCancelled;

		#region DialogInitializer
		/// <summary>
		/// For the usage of password like text box
		/// </summary>
		private char m_passwordChar;
		/// <summary>
		/// For the usage of password like text box
		/// </summary>
		public char PasswordChar
		{
			get
			{
				return m_passwordChar;
			}
			set
			{
				m_passwordChar = value;
			}
		}
		#endregion

		#region control constructor

		/// <summary>
		/// Set true once an edit is accepted and never reset by this class.
		/// </summary>
		protected bool m_bHasTextChanged;

		public BtnEditBox() : base()
		{
			this.m_bHasTextChanged = false;
			InitializeComponent();
			Init ();
		}
		#endregion control constructor

		#region Component Designer generated code

		/// <summary>
		/// Each click opens the keyboard, so one click handler is attached here once.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BtnEditBox));
			this.m_pictureboxActive.Anchor = AnchorStyles.None;
			this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new Point(17, 101);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new Size(342, 72);
			this.m_pictureboxInactive.Anchor = AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new Point(17, 54);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new Size(342, 72);
			this.m_pictureboxSelected.Location = new Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.Size = new Size(342, 72);

			//here always .., click .. do the edit
			this.Click += new System.EventHandler(this.OnBtnClick);
		}
		#endregion

		/// <summary>
		/// We must be allowed this to be shown anytime
		/// </summary>
		public void FireClick()
		{
			// Opens the keyboard without a user click, passing this control as sender.
			this.OnBtnClick(this , new EventArgs());
		}

		/// <summary>
        /// Handles the click event of the button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnBtnClick(object sender, EventArgs e)
		{

			// The sender must be a BtnEditBox, because the title lookup uses its parent and
			// top-level form.
			BtnEditBox BtnClicked = (BtnEditBox)sender; //this	
			IDlgVirtualKeyboard vk = new VirtualKeyboardFactory().CreateVirtualKeyboard();
			vk.SetTitle ( this.GetTitleOfVirtualKeyBoard ( BtnClicked ));
			vk.PasswordChar = this.PasswordChar;
			// The keyboard gets the unmasked text, so the user edits the real value.
			vk.SetValue ( this.GetValue() );
			((IShowDialog)vk).ShowDialog();

			string s = vk.GetValue();
			// A null result means the user cancelled; then the text is kept and
			// eEditSessionCancelled is raised instead of the change event.
			if ( s != null )
			{
				this.Text = s;
				this.m_bHasTextChanged = true;
				OnTextChanged ();
			}
			else
			{
				if ( this.eEditSessionCancelled != null )
				{
					this.eEditSessionCancelled ();
				}
			}
		}

		private string m_strKeyboardTitle = null;

		#region KeyboardTitle  property
		/// <summary>
		/// Short description of KeyboardTitle property.
		/// </summary>
		[Localizable(true)]
		public string KeyboardTitle 
		{
			get 
			{
				return m_strKeyboardTitle;
			}
			set 
			{
				m_strKeyboardTitle = value;
			}
		}
		#endregion

		/// <summary>
		/// Title priority: KeyboardTitle, then the trimmed parent text, then the top-level form
		/// text, else empty. Parent and TopLevelControl must be set once KeyboardTitle is null.
		/// </summary>
		private string GetTitleOfVirtualKeyBoard (BtnEditBox btnEditBox )
		{
			string strTitle = null;

			if ( KeyboardTitle != null  )
			{
				strTitle = KeyboardTitle;
			} // if
			else if ( false == btnEditBox.Parent.Text.Equals( "" ) )
			{
				strTitle = btnEditBox.Parent.Text.Trim();
			} // else if
			else if ( false == btnEditBox.TopLevelControl.Text.Equals( "" ) )
			{
				strTitle =btnEditBox.TopLevelControl.Text;
			} // else if
			else
			{
				strTitle = "";
			} // else

			return strTitle;
		} // GetTitleOfVirtualKeyBoard

		/// <summary>
		///  Gets the masked value of the text 
		/// </summary>
		/// <returns>masked text</returns>
		public override string Text
		{ 
			// Reading Text returns the masked form built from PasswordChar; use GetValue for the
			// real content.
			get
			{
				return AlraLio.Utility.Format.MaskString( base.Text , PasswordChar ); 
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Helper method to get the unmasked value of the text
		/// </summary>
		/// <returns>unmasked text</returns>
		public string GetValue()
		{
			return base.Text;
		}
	}
}
