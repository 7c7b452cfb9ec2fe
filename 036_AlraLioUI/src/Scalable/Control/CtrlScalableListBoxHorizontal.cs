/*
 * Composite panel that shows a title label above a horizontal scalable list box, with a page-left
 * and a page-right button on either side, and sizes itself to fit them. Size and child positions
 * are recomputed from the list box's current width and height whenever VisibleItems changes, the
 * list box reports a size change, or Scale runs. Item add and remove calls are forwarded to the
 * inner list box and then refresh the page buttons. Item clicks in the list box are re-raised as
 * ListBoxItemSelected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using AlraLio.UI.Enums;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// This is a ScalablePanel with 3 controls on it.  A Horizontal ListBox, a ScalableLabel and two Page Buttons. 
    /// This allows a user to navigate using the two page buttons (page left and page right).
    /// It automatically resizes itself to proper size based on the number of visible items in the listbox.
    /// </summary>
    public class CtrlScalableListBoxHorizontal : ScalablePanel
    {
        #region Member Variables

        /// <summary>
        /// Sender and arguments are passed through unchanged from the inner list box's item-clicked
        /// event.
        /// </summary>
        public delegate void ListBoxItemSelectedDelegate(object sender, EventArgs e);
        public event ListBoxItemSelectedDelegate ListBoxItemSelected;

        private BtnScrollLeft m_btnScrollLeft;
        private BtnScrollRight m_btnScrollRight;
        private ScalableLabel m_lblListBoxTitle;
        private ScalableListBoxHorizontal m_scalableListBoxHorizontal;

        //Only used in Designer Mode: change to your likings.
        private const int DEFAULT_NUMBER_OF_VISIBLE_ITEMS = 3;
        /// <summary>
        /// Horizontal gap between each page button and the list box; each Scale call multiplies it
        /// by the X scale factor.
        /// </summary>
        private int m_iScrollButtonGap = 12;
        /// <summary>
        /// Vertical gap between the title label and the list box row; each Scale call multiplies it
        /// by the Y scale factor.
        /// </summary>
        private int m_iTitleBottomGap = 10;

        #endregion

        #region Constructors

        public CtrlScalableListBoxHorizontal()
            : base()
        {
            InitializeComponent();
            // Layout must follow InitializeComponent because it reads the sizes of the child
            // controls created there.
            ResizeAndRelocateComponentsBasedOnVisibleItems();
        }

        /// <summary>
        /// Items are added once InitializeComponent has created m_scalableListBoxHorizontal.
        /// </summary>
        public CtrlScalableListBoxHorizontal( string[] arrListBoxItems, EListBoxItemType eLBItemType)
            : base()
        {
            InitializeComponent();
            // AddItems also updates the page buttons, so InitializeComponent must have created
            // them as well.
            AddItems(arrListBoxItems, eLBItemType);
            ResizeAndRelocateComponentsBasedOnVisibleItems();
        }
        #endregion

        #region Method Overrides
        /// <summary>
        /// Each item change ends with EnablePageButtons, because the number of items and the
        /// current page may have changed.
        /// </summary>
        public void AddItem(string listBoxItem, EListBoxItemType eListBoxItemType)
        {
            m_scalableListBoxHorizontal.AddListBoxItem(listBoxItem, eListBoxItemType);
            EnablePageButtons();
        }

        public void AddItems(string[] arrListBoxItem, EListBoxItemType eListBoxItemType)
        {
            m_scalableListBoxHorizontal.AddListBoxItems(arrListBoxItem, eListBoxItemType);
            EnablePageButtons();
        }

        public void RemoveAllItems()
        {
            m_scalableListBoxHorizontal.RemoveListBoxItems();
            EnablePageButtons();
        }

        public void RemoveSelectedItem()
        {
            m_scalableListBoxHorizontal.RemoveSelectedItem();
            EnablePageButtons();
        }

        public virtual object GetSelectedItem()
        {
            return m_scalableListBoxHorizontal.GetSelectedItem();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the visible number of List Box Items on the horizontal listbox.
        /// Determines width of control.
        /// </summary>
        [DefaultValue(DEFAULT_NUMBER_OF_VISIBLE_ITEMS)]
        [Category("Layout"), Description("The visible number of List Box Items on the listbox.  Determines width of control."),
        RefreshProperties(RefreshProperties.Repaint),
        ]
        virtual public int VisibleItems
        {
            get
            {
                return m_scalableListBoxHorizontal.VisibleItems;
            }
            set
            {
                // The layout that follows reads the list box's dimensions after the new count has
                // been applied.
                m_scalableListBoxHorizontal.VisibleItems = value;
                ResizeAndRelocateComponentsBasedOnVisibleItems();
            }
        }

        /// <summary>
        /// Gets or sets the list box title (its text).
        /// </summary>
        [DefaultValue("MY TITLE")]
        [Category("Layout"), Description("The title of the List Box."),
        RefreshProperties(RefreshProperties.Repaint),
        ]
        virtual public string ListBoxTitle
        {
            get
            {
                return m_lblListBoxTitle.Text;
            }
            set
            {
                m_lblListBoxTitle.Text = value;
            }
        }
        #endregion

        #region Private/Protected Helper Methods

         /// <summary>
         /// Resizes and relocates the controls based on the desired visible items.  This control sizing is unique to the ListBoxHorizonal.
         /// </summary>
        protected void ResizeAndRelocateComponentsBasedOnVisibleItems()
        {
            // Example: title 20 high, gap 10, list box 40 high gives a panel height of 70.
            this.Height = m_lblListBoxTitle.Height + m_iTitleBottomGap + m_scalableListBoxHorizontal.Height;
            this.Width = DetermineWidthBasedOnVisibleListBoxItems();

            LocateItemsBasedOnVisibleListBoxItems();
            this.Refresh();
        }

        /// <summary>
        /// Sets the proper control locations based on how many items are visible in the horizontal list box.
        /// </summary>
        protected void LocateItemsBasedOnVisibleListBoxItems()
        {
            // The title's X equals the list box's X, because the left button sits at X 0, so both
            // start at button width plus gap.
            m_lblListBoxTitle.Location = new Point(m_btnScrollLeft.Width + m_iScrollButtonGap, 0);
            // Vertical center of the list box row. Example: gap 10, title height 20, title Y 0,
            // list box height 40 gives 50. The list box top is then 30, which is the title bottom
            // plus the gap, and both buttons are centered on 50.
            int iLeftAndRightButtonY = m_iTitleBottomGap + m_lblListBoxTitle.Height + m_lblListBoxTitle.Location.Y + (m_scalableListBoxHorizontal.Height / 2);
            m_btnScrollLeft.Location = new Point(0, iLeftAndRightButtonY - (m_btnScrollLeft.Height / 2));
            m_scalableListBoxHorizontal.Location = new Point(m_btnScrollLeft.Location.X + m_btnScrollLeft.Width + m_iScrollButtonGap, iLeftAndRightButtonY - (m_scalableListBoxHorizontal.Height / 2));
            m_btnScrollRight.Location = new Point(m_scalableListBoxHorizontal.Location.X + m_scalableListBoxHorizontal.Width + m_iScrollButtonGap, iLeftAndRightButtonY - (m_btnScrollRight.Height / 2));
        }

        /// <summary>
        /// Gets the width of the control based on how many visible items are in the horizonal listbox.
        /// </summary>
        /// <returns></returns>
        protected int DetermineWidthBasedOnVisibleListBoxItems()
        {
            // Example: gap 12, list box 300, buttons 40 each gives 24 + 300 + 80 = 404. That
            // equals the right edge of the right button, at X 40 + 12 + 300 + 12 = 364, plus its
            // width of 40.
            return (m_iScrollButtonGap * 2) + m_scalableListBoxHorizontal.Width + m_btnScrollLeft.Width + m_btnScrollRight.Width;
        }

        private void EnablePageButtons()
        {
            // Buttons are shown only when the list box holds more than one child control; with
            // zero or one they are hidden.
            if (m_scalableListBoxHorizontal.Controls.Count > 1)
            {
                m_btnScrollRight.Visible = true;
                m_btnScrollLeft.Visible = true;
            }
            else
            {
                m_btnScrollRight.Visible = false;
                m_btnScrollLeft.Visible = false;
                // Returning here leaves the buttons' Enabled state untouched while they are
                // hidden.
                return;
            }

            // While the list box is disabled, the buttons keep whatever Enabled state they had.
            if (m_scalableListBoxHorizontal.Enabled)
            {
                // The right button maps to PageDown and the left button to PageUp, matching the
                // click handlers below.
                m_btnScrollRight.Enabled = m_scalableListBoxHorizontal.IsPageDnEnabled();
                m_btnScrollLeft.Enabled = m_scalableListBoxHorizontal.IsPageUpEnabled();
            }         
        }

        /// <summary>
        /// Scales my gaps and "RESIZES AND RELOCATES"
        /// </summary>
        public override void Scale()
        {
            base.Scale();
            // The cast truncates: a gap of 12 at a factor of 1.5 becomes 18, and at 1.3 becomes 15
            // (from 15.6).
            m_iScrollButtonGap = (int)((float)m_iScrollButtonGap * ScreenResolution.GetScaleFactorX());
            m_iTitleBottomGap = (int)((float)m_iTitleBottomGap * ScreenResolution.GetScaleFactorY());
            // The layout is recomputed with the scaled gaps.
            ResizeAndRelocateComponentsBasedOnVisibleItems();
        }

        #endregion

        #region Event Handlers

        private void OnListBoxItemSelected(object sender, EventArgs e)
        {
            // The event is null when there are no subscribers.
            if (ListBoxItemSelected != null)
            {
                ListBoxItemSelected(sender, e);
            }
        }

        private void OnBtnScrollLeftClick(object sender, EventArgs e)
        {
            // If PageUp throws InvalidOperationException, the exception is swallowed and the
            // button states are not refreshed.
            try
            {
                m_scalableListBoxHorizontal.PageUp();
                EnablePageButtons();
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void OnBtnScrollRightClick(object sender, EventArgs e)
        {
            try
            {
                m_scalableListBoxHorizontal.PageDown();
                EnablePageButtons();
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Keeps the panel fitted whenever the inner list box changes its own size.
        /// </summary>
        private void OnHorizontalListBoxSizeChanged()
        {            
            ResizeAndRelocateComponentsBasedOnVisibleItems();
        }

        /// <summary>
        /// Most properties come from this type's resources. The size-changed handler is attached
        /// only after VisibleItems is set, which is why the constructors run the layout themselves.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlScalableListBoxHorizontal));
            this.m_scalableListBoxHorizontal = new ScalableListBoxHorizontal();
            this.m_btnScrollLeft = new BtnScrollLeft();
            this.m_btnScrollRight = new BtnScrollRight();
            this.m_lblListBoxTitle = new ScalableLabel();
            this.SuspendLayout();
            // 
            // m_scalableListBoxHorizontal
            // 
            this.m_scalableListBoxHorizontal.AccessibleDescription = ((string)(resources.GetObject("m_scalableListBoxHorizontal.AccessibleDescription")));
            this.m_scalableListBoxHorizontal.AccessibleName = ((string)(resources.GetObject("m_scalableListBoxHorizontal.AccessibleName")));
            this.m_scalableListBoxHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_scalableListBoxHorizontal.Anchor")));
            this.m_scalableListBoxHorizontal.AreListBoxItemsDeselectable = false;
            this.m_scalableListBoxHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.m_scalableListBoxHorizontal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_scalableListBoxHorizontal.BackgroundImage")));
            this.m_scalableListBoxHorizontal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_scalableListBoxHorizontal.Dock")));
            this.m_scalableListBoxHorizontal.Enabled = ((bool)(resources.GetObject("m_scalableListBoxHorizontal.Enabled")));
            this.m_scalableListBoxHorizontal.Font = ((System.Drawing.Font)(resources.GetObject("m_scalableListBoxHorizontal.Font")));
            this.m_scalableListBoxHorizontal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_scalableListBoxHorizontal.ImeMode")));
            this.m_scalableListBoxHorizontal.Location = ((System.Drawing.Point)(resources.GetObject("m_scalableListBoxHorizontal.Location")));
            this.m_scalableListBoxHorizontal.Name = "m_scalableListBoxHorizontal";
            this.m_scalableListBoxHorizontal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_scalableListBoxHorizontal.RightToLeft")));
            this.m_scalableListBoxHorizontal.TabIndex = ((int)(resources.GetObject("m_scalableListBoxHorizontal.TabIndex")));
            this.m_scalableListBoxHorizontal.Text = resources.GetString("m_scalableListBoxHorizontal.Text");
            this.m_scalableListBoxHorizontal.TextCentered = ((bool)(resources.GetObject("m_scalableListBoxHorizontal.TextCentered")));
            this.m_scalableListBoxHorizontal.TextXOffset = ((int)(resources.GetObject("m_scalableListBoxHorizontal.TextXOffset")));
            this.m_scalableListBoxHorizontal.Visible = ((bool)(resources.GetObject("m_scalableListBoxHorizontal.Visible")));
            this.m_scalableListBoxHorizontal.VisibleItems = CtrlScalableListBoxHorizontal.DEFAULT_NUMBER_OF_VISIBLE_ITEMS;
            this.m_scalableListBoxHorizontal.ListBoxItemClickedEvent += new AlraLio.UI.Scalable.Control.ScalableListBox.DelegateListBoxItemClicked(this.OnListBoxItemSelected);
            this.m_scalableListBoxHorizontal.HorizontalListBoxSizeChanged += new AlraLio.UI.Scalable.Control.ScalableListBoxHorizontal.DelegateHorizontalListBoxSizeChanged(this.OnHorizontalListBoxSizeChanged);
            // 
            // m_btnScrollLeft
            // 
            this.m_btnScrollLeft.AccessibleDescription = ((string)(resources.GetObject("m_btnScrollLeft.AccessibleDescription")));
            this.m_btnScrollLeft.AccessibleName = ((string)(resources.GetObject("m_btnScrollLeft.AccessibleName")));
            this.m_btnScrollLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnScrollLeft.Anchor")));
            this.m_btnScrollLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_btnScrollLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnScrollLeft.BackgroundImage")));
            this.m_btnScrollLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnScrollLeft.Dock")));
            this.m_btnScrollLeft.Enabled = ((bool)(resources.GetObject("m_btnScrollLeft.Enabled")));
            this.m_btnScrollLeft.Font = ((System.Drawing.Font)(resources.GetObject("m_btnScrollLeft.Font")));
            this.m_btnScrollLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnScrollLeft.ImeMode")));
            this.m_btnScrollLeft.InActive = false;
            this.m_btnScrollLeft.Location = ((System.Drawing.Point)(resources.GetObject("m_btnScrollLeft.Location")));
            this.m_btnScrollLeft.Name = "m_btnScrollLeft";
            this.m_btnScrollLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnScrollLeft.RightToLeft")));
            this.m_btnScrollLeft.Selected = false;
            this.m_btnScrollLeft.Size = ((System.Drawing.Size)(resources.GetObject("m_btnScrollLeft.Size")));
            this.m_btnScrollLeft.TabIndex = ((int)(resources.GetObject("m_btnScrollLeft.TabIndex")));
            this.m_btnScrollLeft.Text = resources.GetString("m_btnScrollLeft.Text");
            this.m_btnScrollLeft.TextCentered = ((bool)(resources.GetObject("m_btnScrollLeft.TextCentered")));
            this.m_btnScrollLeft.TextXOffset = ((int)(resources.GetObject("m_btnScrollLeft.TextXOffset")));
            this.m_btnScrollLeft.Visible = ((bool)(resources.GetObject("m_btnScrollLeft.Visible")));
            this.m_btnScrollLeft.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_6;
            this.m_btnScrollLeft.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_btnScrollLeft.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnScrollLeft.Click += new System.EventHandler(this.OnBtnScrollLeftClick);
            // 
            // m_btnScrollRight
            // 
            this.m_btnScrollRight.AccessibleDescription = ((string)(resources.GetObject("m_btnScrollRight.AccessibleDescription")));
            this.m_btnScrollRight.AccessibleName = ((string)(resources.GetObject("m_btnScrollRight.AccessibleName")));
            this.m_btnScrollRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnScrollRight.Anchor")));
            this.m_btnScrollRight.BackColor = System.Drawing.Color.Transparent;
            this.m_btnScrollRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnScrollRight.BackgroundImage")));
            this.m_btnScrollRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnScrollRight.Dock")));
            this.m_btnScrollRight.Enabled = ((bool)(resources.GetObject("m_btnScrollRight.Enabled")));
            this.m_btnScrollRight.Font = ((System.Drawing.Font)(resources.GetObject("m_btnScrollRight.Font")));
            this.m_btnScrollRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnScrollRight.ImeMode")));
            this.m_btnScrollRight.InActive = false;
            this.m_btnScrollRight.Location = ((System.Drawing.Point)(resources.GetObject("m_btnScrollRight.Location")));
            this.m_btnScrollRight.Name = "m_btnScrollRight";
            this.m_btnScrollRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnScrollRight.RightToLeft")));
            this.m_btnScrollRight.Selected = false;
            this.m_btnScrollRight.Size = ((System.Drawing.Size)(resources.GetObject("m_btnScrollRight.Size")));
            this.m_btnScrollRight.TabIndex = ((int)(resources.GetObject("m_btnScrollRight.TabIndex")));
            this.m_btnScrollRight.Text = resources.GetString("m_btnScrollRight.Text");
            this.m_btnScrollRight.TextCentered = ((bool)(resources.GetObject("m_btnScrollRight.TextCentered")));
            this.m_btnScrollRight.TextXOffset = ((int)(resources.GetObject("m_btnScrollRight.TextXOffset")));
            this.m_btnScrollRight.Visible = ((bool)(resources.GetObject("m_btnScrollRight.Visible")));
            this.m_btnScrollRight.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_6;
            this.m_btnScrollRight.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_btnScrollRight.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnScrollRight.Click += new System.EventHandler(this.OnBtnScrollRightClick);
            // 
            // m_lblListBoxTitle
            // 
            this.m_lblListBoxTitle.AccessibleDescription = ((string)(resources.GetObject("m_lblListBoxTitle.AccessibleDescription")));
            this.m_lblListBoxTitle.AccessibleName = ((string)(resources.GetObject("m_lblListBoxTitle.AccessibleName")));
            this.m_lblListBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblListBoxTitle.Anchor")));
            this.m_lblListBoxTitle.AutoSize = ((bool)(resources.GetObject("m_lblListBoxTitle.AutoSize")));
            this.m_lblListBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_lblListBoxTitle.CausesValidation = false;
            this.m_lblListBoxTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblListBoxTitle.Dock")));
            this.m_lblListBoxTitle.Enabled = ((bool)(resources.GetObject("m_lblListBoxTitle.Enabled")));
            this.m_lblListBoxTitle.Font = ((System.Drawing.Font)(resources.GetObject("m_lblListBoxTitle.Font")));
            this.m_lblListBoxTitle.ForeColor = System.Drawing.Color.Black;
            this.m_lblListBoxTitle.Image = ((System.Drawing.Image)(resources.GetObject("m_lblListBoxTitle.Image")));
            this.m_lblListBoxTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblListBoxTitle.ImageAlign")));
            this.m_lblListBoxTitle.ImageIndex = ((int)(resources.GetObject("m_lblListBoxTitle.ImageIndex")));
            this.m_lblListBoxTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblListBoxTitle.ImeMode")));
            this.m_lblListBoxTitle.Location = ((System.Drawing.Point)(resources.GetObject("m_lblListBoxTitle.Location")));
            this.m_lblListBoxTitle.Name = "m_lblListBoxTitle";
            this.m_lblListBoxTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblListBoxTitle.RightToLeft")));
            this.m_lblListBoxTitle.Size = ((System.Drawing.Size)(resources.GetObject("m_lblListBoxTitle.Size")));
            this.m_lblListBoxTitle.TabIndex = ((int)(resources.GetObject("m_lblListBoxTitle.TabIndex")));
            this.m_lblListBoxTitle.Text = resources.GetString("m_lblListBoxTitle.Text");
            this.m_lblListBoxTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblListBoxTitle.TextAlign")));
            this.m_lblListBoxTitle.Visible = ((bool)(resources.GetObject("m_lblListBoxTitle.Visible")));
            this.m_lblListBoxTitle.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_16;
            this.m_lblListBoxTitle.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            // 
            // CtrlScalableListBoxHorizontal
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_lblListBoxTitle);
            this.Controls.Add(this.m_btnScrollRight);
            this.Controls.Add(this.m_btnScrollLeft);
            this.Controls.Add(this.m_scalableListBoxHorizontal);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "CtrlScalableListBoxHorizontal";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);


        }
        #endregion
    }
}
