/*
 * A ScalableButton that shows a float as its text and, when clicked while not Inactive, opens a
 * numeric keypad dialog to edit it. The value goes through SetValue, which clamps it to optional
 * min and max limits and rebuilds the text. The keypad's Enter callback then raises eValueChanged.
 * The Click handler is wired in InitializeComponent and rewired or unwired by Editable, and
 * OnClick drops clicks while Inactive. An optional border is painted in a 100 by 100 space scaled
 * to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableButtonNumericEditable.
	/// </summary>
	public class BtnNumericEditable : ScalableButton
	{
		#region Members
		// Numeric Delegate.
		public delegate void ValueChangedDelegate(float fValue);

		/// <summary>
		/// Backing delegate for eValueChanged; it stays null until a subscriber is added, and the
		/// add and remove accessors change it under a lock on this instance.
		/// </summary>
		private ValueChangedDelegate		db;		// Value Changed Delegate.
		private float						m_fValue;
		/// <summary>
		/// The min and max fields count only when their Set flag is true. Both flags start false,
		/// so a new button has no limits and SetValue stores any value.
		/// </summary>
		private bool						m_bMaxSet;
		private bool						m_bMinSet;
		private float						m_fMin;
		private float						m_fMax;
		private bool						m_bPaintBorder;
		private Color						m_borderColor;
        /// <summary>
        /// When true, SetText truncates the value to an int and the click handler opens the keypad
        /// in integer mode.
        /// </summary>
        private bool                        m_bDisplayValueAsInteger;
        private bool                        m_bAllowNegative;

		// Numeric Value Changed Event.
		public event ValueChangedDelegate eValueChanged
		{
			add
			{
				lock(this)
				{
					db += value;
				}
			}
			remove
			{
				lock(this)
				{
					db -= value;
				}
			}
		}
		#endregion

		#region Initialization
		/// <summary>
		/// The Click handler is attached here once; afterwards only the Editable setter adds or
		/// removes it.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlraLio.UI.Scalable.Control.BtnNumericEditable));
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Location = new System.Drawing.Point(337, 17);
			this.m_pictureboxActive.Name = "m_pictureboxActive";
			this.m_pictureboxActive.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxActive.TabIndex = 0;
			this.m_pictureboxActive.TabStop = false;
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Location = new System.Drawing.Point(178, 17);
			this.m_pictureboxInactive.Name = "m_pictureboxInactive";
			this.m_pictureboxInactive.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxInactive.TabIndex = 0;
			this.m_pictureboxInactive.TabStop = false;
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Location = new System.Drawing.Point(17, 17);
			this.m_pictureboxSelected.Name = "m_pictureboxSelected";
			this.m_pictureboxSelected.Size = new System.Drawing.Size(62, 63);
			this.m_pictureboxSelected.TabIndex = 0;
			this.m_pictureboxSelected.TabStop = false;
			// 
			// BtnNumericEditable
			// 
			this.Size = new System.Drawing.Size(62, 63);

			double d = 0;
			this.Text = d.ToString("N");

			this.Click += new System.EventHandler(this.BtnNumericEditable_Click);
		}

        /// <summary>
        /// Chains to the float constructor with zero, so the text shows 0 in "N" format.
        /// </summary>
        public BtnNumericEditable() : this(0f) { }

        public BtnNumericEditable(float fValue)
        {
            this.InitializeComponent();
            Init();
            // No limits exist yet, so the value is stored unclamped; DisplayValueAsInteger is
            // still false, so the text uses "N" format.
            SetValue(fValue);
            m_bPaintBorder = false;
            m_borderColor = Color.Red;
        }
		#endregion

		#region Border
		[Category("Layout")]
		[Description("The Border color")]
		[ReadOnly(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderColor 
		{
			get { return m_borderColor; }
			set { m_borderColor = value;}
		}

		[Category("Layout")]
		[Description("Tells if we should paint the border")]
		[ReadOnly(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool PaintBorder
		{
			get { return m_bPaintBorder;}
			set {m_bPaintBorder = value;}
		}

        [Category("Layout")]
        [Description("Set precision for decimal number")]
        [ReadOnly(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool DisplayValueAsInteger
        {
            get { return m_bDisplayValueAsInteger; }
            set
            {
                m_bDisplayValueAsInteger = value;
            }
        }

        [Category("Layout")]
        [Description("Tells if we allow negative numbers")]
        [ReadOnly(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool NegativeMode
        {
            get { return m_bAllowNegative; }
            set { m_bAllowNegative = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (PaintBorder == true)
            {
                float penThickness = 9f;
                Graphics g = e.Graphics;

                using (Pen borderPen = new Pen(BorderColor, penThickness))
                {
                    float originalWidth = 100.0f;
                    float originalHeight = 100.0f;

                    // The rectangle is laid out in a 100 by 100 design space and this matrix maps
                    // it onto the control. For a 62 by 63 button the factors are 0.61 and 0.62, so
                    // the rectangle at 5,5 sized 87 by 86 lands near 3,3 sized 53 by 53, and the 9
                    // unit pen shrinks by the same factors.
                    Matrix m = new Matrix();
                    m.Scale((Width - 1) / originalWidth, (Height - 1) / originalHeight, MatrixOrder.Append);
                    g.Transform = m;

                    g.DrawRectangle(borderPen, 5, 5, 87, 86);
                }

            }
        }
		#endregion

        #region Min Max Value methods
        public float GetValue()
        {
            return m_fValue;
        }

        public float GetMinValue()
        {
            // With no SetMinValue call made, this throws an ArgumentException instead of returning
            // a default.
            if (!m_bMinSet)
            {
                throw new ArgumentException("No Min Value set");
            }
            return m_fMin;
        }

        /// <summary>
        /// Rejects only a min above an existing max, so equal limits are allowed. The current value
        /// is not clamped against the new min until the next SetValue.
        /// </summary>
        public virtual void SetMinValue(float fMin)
        {
            // Min cannot be greater than Max
            if (m_bMaxSet && fMin > m_fMax)
            {
                throw new ArgumentException("Min cannot be greater than Max");
            }
            m_bMinSet = true;
            m_fMin = fMin;
        }

        public float GetMaxValue()
        {
            if (!m_bMaxSet)
            {
                throw new ArgumentException("No Max Value set");
            }
            return m_fMax;
        }

        /// <summary>
        /// Rejects only a max below an existing min, so equal limits are allowed. The current value
        /// is not clamped against the new max until the next SetValue.
        /// </summary>
        public virtual void SetMaxValue(float fMax)
        {
            // Max cannot be less than Min
            if (m_bMinSet && fMax < m_fMin)
            {
                throw new ArgumentException("Max cannot be less than Min");
            }
            m_bMaxSet = true;
            m_fMax = fMax;
        }

        /// <summary>
        /// Clamps before storing: with min 0 and max 10, SetValue(12) stores 10 and SetValue(-3)
        /// stores 0. The text is then rebuilt from the stored value.
        /// </summary>
        public virtual void SetValue(float fValue)
        {
            if (m_bMinSet && fValue < m_fMin)
            {
                fValue = m_fMin;
            }

            if (m_bMaxSet && fValue > m_fMax)
            {
                fValue = m_fMax;
            }

            m_fValue = fValue;
            SetText(GetValue());
        }

        /// <summary>
        /// "N" gives grouped digits with the current culture's default decimal count. Integer mode
        /// casts, which truncates toward zero, so 3.9 shows "3" and -2.7 shows "-2". Only Text
        /// changes here, not the stored value.
        /// </summary>
        public void SetText(float fValue)
        {
            if (DisplayValueAsInteger == false)
            {
                this.Text = fValue.ToString("N");
            }
            else
            {
                int iVal = (int)fValue;
                this.Text = iVal.ToString();
            }
        }
        #endregion

        #region Accessors

        [Category("Layout")]
        [Description("Whether or not this Button is editable.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public new bool Editable
        {
            // Any state other than Inactive counts as editable.
            get { return !(EControlState == ScalableControl.EState.Inactive); }
            set
            {
                // Only a change from Inactive to Active or from Active to Inactive touches the
                // Click handler, so setting the same value again does not add it twice. Other
                // states are left as they are, but the control is refreshed either way.
                if (value == true && EControlState == ScalableControl.EState.Inactive)
                {
                    EControlState = ScalableControl.EState.Active;
                    this.Click += new EventHandler(this.BtnNumericEditable_Click);
                }
                else if (value == false && EControlState == ScalableControl.EState.Active)
                {
                    EControlState = ScalableControl.EState.Inactive;
                    this.Click -= new System.EventHandler(this.BtnNumericEditable_Click);
                }
                this.Refresh();
            }
        }

        #endregion

        #region New Base Class Properties/Functions
        [Category("Layout")]
        [Description("This button cannot be selected by default.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public override bool Selected
        {
            // Reading Selected always gives false, whatever the click handler assigns around the
            // keypad dialog.
            get { return false; }
        }

        protected override void OnClick(EventArgs e)
        {
            // Suppressing the click here means no Click subscriber, BtnNumericEditable_Click
            // included, runs while Inactive.
            if (EControlState != ScalableControl.EState.Inactive)
            {
                base.OnClick(e);
            }
        }
        #endregion

        protected void BtnNumericEditable_Click(Object sender, EventArgs e)
        {
            if (EControlState != ScalableControl.EState.Inactive && Visible == true)
            {
                this.Selected = true;

                // NegativeInfinity means the text was blank or not a number.
                float fOldValue = float.NegativeInfinity;

                // An empty or unparsable Text leaves the sentinel, so the keypad opens with no
                // initial value. Parsing uses the current culture, the same culture SetText
                // formats with.
                if (Text.Length != 0)
                {
                    try
                    {
                        fOldValue = (float)Convert.ToDouble(Text);
                    }
                    catch
                    {
                    }
                }

                // A new keypad is made for each click and the Enter handler is attached to that
                // instance only. ShowDialog blocks until the dialog closes, and after that
                // Selected is set back to false.
                DlgNumericKeyPad dlgKeyPad = new DlgNumericKeyPad();
                dlgKeyPad.NegativeMode = this.NegativeMode;
                // Integer mode passes the number through Convert.ToInt32, which rounds; decimal
                // mode passes the displayed text unchanged.
                if (DisplayValueAsInteger)
                {
                    if (fOldValue != float.NegativeInfinity)
                    {
                        dlgKeyPad.SetValue(Convert.ToInt32(fOldValue));
                    }
                    dlgKeyPad.IntegerMode = true;
                }
                else
                {
                    // Display Input receives the Old Selected Value.
                    if (fOldValue != float.NegativeInfinity)
                    {
                        dlgKeyPad.SetValue(Text);
                    }
                    dlgKeyPad.IntegerMode = false;
                }

                dlgKeyPad.EnterButtonClicked += new DlgNumericKeyPad.EnterButtonClickedDelegate(this.dlgKeyPad_EnterButtonClicked);
                dlgKeyPad.ShowDialog();
                this.Selected = false;
            }
        }

        private void dlgKeyPad_EnterButtonClicked(float fKeyPadValue)
        {

            // SetValue clamps and rebuilds the text before subscribers run. The event fires on
            // every Enter, even when the value is unchanged.
            SetValue(fKeyPadValue);

            if (db != null)
            {
                // Subscribers receive the stored value, clamped to the limits, as GetValue returns it.
                db(GetValue());
            }
        }
    }
}
