/*
 * Extends the scalable list box with a default button placed between the title label and the list,
 * acting as an exclusive alternative to selecting a list item. Clicking the button unselects the
 * last selected list item and raises DefaultButtonClick. Selecting a list item clears the button's
 * Selected flag, and GetSelectedItem returns null while the button is selected. Scale scales the
 * base and the button, captures the current positions into member location fields, resizes the
 * panel height and then reapplies those locations.
 */
using System.Collections.Generic;

namespace AlraLio.UI.Scalable.Control
{
    using System.ComponentModel;
    using System;
    using System.Windows.Forms;
    using AlraLio.UI.Enums;
    using System.Drawing;

    /// <summary>
    /// This is a custom list box composed of a CtrlScalableListBox and a button which sets the listbox to its default value.
    /// To implement: create an event handler to handle the DefaultButtonClick Event, and in the event handler set the list box to its default value.
    /// </summary>
    public class CtrlScalableListBoxWithDefaultButton : CtrlScalableListBox
    {
        #region Members
        /// <summary>
        /// Raised with the default button as sender, after the list's last selected item has been
        /// unselected.
        /// </summary>
        public delegate void DefaultButtonClickDelegate(object sender, EventArgs e);
        public event DefaultButtonClickDelegate DefaultButtonClick;

        private BtnDefaultListBoxItem m_btnDefault = new BtnDefaultListBoxItem();
        private const int DEFAULT_BUTTON_PADDING = 5; //pixels
        /// <summary>
        /// Used both above and below the button, so the button row costs twice this padding plus
        /// the button height.
        /// </summary>
        private int m_btnDefaultPadding = DEFAULT_BUTTON_PADDING; 
        /// <summary>
        /// Used until SaveControlLocationsToMemberLocationVariables recomputes it from the title's
        /// position.
        /// </summary>
        protected Point m_locDefaultButton = new Point(DEFAULT_BUTTON_PADDING, 30); //default value.
        #endregion

        #region Process

        public CtrlScalableListBoxWithDefaultButton()
        {
            // InitializeComponent replaces the field-initialized button and loads its text layout
            // and font from resources, so the assignments below must come after it to take effect.
            InitializeComponent();
            InitializeControl();
            //Default
            m_btnDefault.TextCentered = false;
            m_btnDefault.TextXOffset = 50;
            m_btnDefault.Font = ScalableFontFactory.CreateFont(EFontType.USER, EFontSize.SIZE_22, EFontStyle.REGULAR);
        }

        /// <summary>
        /// Items are added before the default button is created. Unlike the parameterless
        /// constructor, this one keeps the resource text offset and font.
        /// </summary>
        public CtrlScalableListBoxWithDefaultButton(string[] arrListBoxItems, EListBoxItemType eLBItemType) : base()
        {
            AddItems(arrListBoxItems, eLBItemType);
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Override version which enables or disables the default button
        /// </summary>
        /// <param name="bEnable"></param>
        override public void EnableUI(bool bEnable)
        {
            m_btnDefault.Enabled = bEnable;
        }

        /// <summary>
        /// Override version which will return null if the default button is selected.
        /// </summary>
        /// <returns></returns>
        override public object GetSelectedItem()
        {
            // A null result signals that the default choice, not a list item, is selected.
            if (m_btnDefault.Selected)
            {
                return null;
            }
            return base.GetSelectedItem();
        }
        #endregion

        #region Properties
        [DefaultValue(4)]
        [Category("Layout"), Description("The visible number of List Box Items on the listbox.  Determines height of Control."),
        RefreshProperties(RefreshProperties.Repaint),
        ]
        override public int VisibleItems
        {
            get { return base.VisibleItems; }
            set
            {
                base.VisibleItems = value;
            }
        }
        #endregion

        #region Methods

        override protected void ResizePanelBasedOnListBox()
        {
            // Example: list box 200 high, padding 5, button 40 high, title 30 high gives 200 + 50
            // + 30 = 280.
            this.Height = m_ListBox.Height + AdditionalHeightOfDefaultButton() + m_lblTitle.Height;              
        }

        override protected void SetControlLocationsFromMemberLocationVariables()
        {
            base.SetControlLocationsFromMemberLocationVariables();
            // Base locations are applied first, then the button and list box locations saved by
            // this class.
            m_btnDefault.Location = m_locDefaultButton;
            m_ListBox.Location = m_locListBox;
        }

        /// <summary>
        /// Called when location, size or whatever user property changes so we can save locations to member variable locations - used for scaling.
        /// </summary>
        override protected void SaveControlLocationsToMemberLocationVariables()
        {
            base.SaveControlLocationsToMemberLocationVariables();
            // Both X values are kept from the current locations and only Y is derived. Example:
            // title at Y 0 with height 30, padding 5 and button height 40 puts the button at Y 35
            // and the list box at Y 80.
            m_locDefaultButton = new Point(m_btnDefault.Location.X, m_lblTitle.Location.Y + m_lblTitle.Height + m_btnDefaultPadding);
            m_locListBox = new Point(m_ListBox.Location.X, m_lblTitle.Location.Y + m_lblTitle.Height + AdditionalHeightOfDefaultButton());
        }

        private int AdditionalHeightOfDefaultButton()
        {
            return m_btnDefaultPadding + m_btnDefault.Height + m_btnDefaultPadding;
        }

        override public void SaveCurrentLocationAsOriginal()
        {
            // The button's original location is stored along with the base controls', so later
            // scaling starts from both.
            m_btnDefault.SaveCurrentLocationAsOriginal();
            base.SaveCurrentLocationAsOriginal();
        }

        override public void Scale()
        {
            // Children are scaled first, so the save, resize and set steps below work from the
            // scaled sizes.
            base.Scale();
            m_btnDefault.Scale();
            SaveControlLocationsToMemberLocationVariables();
            ResizePanelBasedOnListBox();
            SetControlLocationsFromMemberLocationVariables();            
        }

        #endregion

        #region Initialization 

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlScalableListBoxWithDefaultButton));
            this.m_btnDefault = new BtnDefaultListBoxItem();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Name = "m_lblTitle";
            // 
            // m_ListBox
            // 
            this.m_ListBox.Name = "m_ListBox"; 
            // 
            // m_btnDefault
            // 
            this.m_btnDefault.AccessibleDescription = ((string)(resources.GetObject("m_btnDefault.AccessibleDescription")));
            this.m_btnDefault.AccessibleName = ((string)(resources.GetObject("m_btnDefault.AccessibleName")));
            this.m_btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnDefault.Anchor")));
            this.m_btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnDefault.BackgroundImage")));
            this.m_btnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnDefault.Dock")));
            this.m_btnDefault.Enabled = ((bool)(resources.GetObject("m_btnDefault.Enabled")));
            this.m_btnDefault.Font = ((System.Drawing.Font)(resources.GetObject("m_btnDefault.Font")));
            this.m_btnDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_btnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnDefault.ImeMode")));
            this.m_btnDefault.Location = ((System.Drawing.Point)(resources.GetObject("m_btnDefault.Location")));
            this.m_btnDefault.Name = "m_btnDefault";
            this.m_btnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnDefault.RightToLeft")));
            this.m_btnDefault.Selected = false;
            this.m_btnDefault.Size = ((System.Drawing.Size)(resources.GetObject("m_btnDefault.Size")));
            this.m_btnDefault.TabIndex = ((int)(resources.GetObject("m_btnDefault.TabIndex")));
            this.m_btnDefault.Text = resources.GetString("m_btnDefault.Text");
            this.m_btnDefault.TextCentered = ((bool)(resources.GetObject("m_btnDefault.TextCentered")));
            this.m_btnDefault.TextXOffset = ((int)(resources.GetObject("m_btnDefault.TextXOffset")));
            this.m_btnDefault.Visible = ((bool)(resources.GetObject("m_btnDefault.Visible")));
            this.m_btnDefault.Click += new System.EventHandler(this.OnDefaultButtonClicked);
            // 
            // CtrlScalableListBoxWithDefaultButton
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnDefault);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "CtrlScalableListBoxWithDefaultButton";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.m_btnDefault, 0);
            this.Controls.SetChildIndex(this.m_ListBox, 0);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handlers

        private void OnDefaultButtonClicked(object sender, EventArgs e)
        {
            // The list item is unselected before subscribers run, so a handler that sets the
            // default value starts with no list selection.
            m_ListBox.SetLastSelectedListBoxItemAsUnSelected();
            if (DefaultButtonClick != null)
            {
                DefaultButtonClick(sender, e);
            }
        }

        override protected void OnListBoxItemSelected(object sender, System.EventArgs e)
        {
            if (m_btnDefault.Selected)
            {
                m_btnDefault.Selected = false; //deselect default button if one was selected, so only one can ever be selected.
            }
            base.OnListBoxItemSelected(sender, e);
        }
        #endregion
    }
}
