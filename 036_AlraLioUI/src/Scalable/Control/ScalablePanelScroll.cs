/*
 * Shows a set number of child controls at a time, stacked vertically in a panel and scrolled one
 * item or one page at a time. LoadControls installs the control array, moving to the UI thread
 * first if needed, and lays it out. ResizeGraphsToFitPanel divides the panel height among the
 * visible slots, and ReLocateGraphsInPanel places each control by its index relative to the first
 * visible one. Scroll and page actions shorten any step that would overrun, shift every control by
 * whole slot heights, update m_iCurrentLocation and resize again. After each layout change the
 * four enabled-status events report whether a further step up or down is possible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlraLio.UI.Scalable.Control
{
    public class ScalablePanelScroll : ScalablePanel, IScrollUpDown, IPageUpDown
    {
        #region Event Declaration
        /// <summary>
        /// Subscribers are managed only through the Add and Remove methods below; each receives a
        /// bool saying whether a move in that direction is currently possible.
        /// </summary>
        private event ScrollUpDelegate eScrollUpEnabledStatus;
        private event ScrollDownDelegate eScrollDownEnabledStatus;
        private event PageUpDelegate ePageUpEnabledStatus;
        private event PageDownDelegate ePageDownEnabledStatus;
        /// <summary>
        /// Raised from LoadControls with the length of the new control array.
        /// </summary>
        public event ControlsLoadedDelegate eControlsLoaded;
        #endregion Event Declaration

        #region Variables
        /// <summary>
        /// The scrollable controls in display order; null until LoadControls runs, which
        /// GetNumberOfControls treats as zero items.
        /// </summary>
        private System.Windows.Forms.Control[] m_Controls;
        /// <summary>
        /// How many slots the panel is divided into; values below 1 make ResizeGraphsToFitPanel
        /// return without doing anything.
        /// </summary>
        private int m_iNumberToView;
        /// <summary>
        /// Pixel height of one slot, set by ResizeGraphsToFitPanel; it is both the vertical spacing
        /// of the controls and the distance moved per scrolled item.
        /// </summary>
        protected int m_iControlHeight;
        /// <summary>
        /// Index of the first visible control, held between 0 and the count minus the number to
        /// view by GetDesiredLocationBasedOn and by the step limits in ScrollUp and ScrollDown.
        /// </summary>
        private int m_iCurrentLocation;
        #endregion Variables

        #region Constructors
        public ScalablePanelScroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view count is set first because LoadControls sizes and limits the position with it.
        /// </summary>
        public ScalablePanelScroll(System.Windows.Forms.Control[] controls, int iNumberToView)
        {
            InitializeComponent();
            SetNumberToView(iNumberToView);
            LoadControls( controls, 0 );
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// True when iAmount is at most the current index: at index 3, amount 3 gives 3 - 2 = 1
        /// &gt; 0, while amount 4 gives 0 and fails.
        /// </summary>
        public bool CanScrollUp( int iAmount )
        {
            return m_iCurrentLocation - (iAmount - 1 ) > 0;

        }
        public bool CanScrollUp()
        {
            return CanScrollUp( 1 );
        }

        /// <summary>
        /// True when the window can move iAmount items without passing the end: with 10 controls, 4
        /// to view and index 5, amount 1 gives 9 &lt; 10, while at index 6 it gives 10 and fails.
        /// </summary>
        public bool CanScrollDown( int iAmount )
        {
            return (( m_iCurrentLocation + (iAmount - 1) + m_iNumberToView) < GetNumberOfControls() );
        }
        public bool CanScrollDown()
        {
            return CanScrollDown( 1 );
        }

        public void AddScrollUpDelegate(ScrollUpDelegate del)
        {
            eScrollUpEnabledStatus += del;
        }
        public void RemoveScrollUpDelegate(ScrollUpDelegate del)
        {
            eScrollUpEnabledStatus -= del;
        }

        public void AddScrollDownDelegate(ScrollDownDelegate del)
        {
            eScrollDownEnabledStatus += del;
        }
        public void RemoveScrollDownDelegate(ScrollDownDelegate del)
        {
            eScrollDownEnabledStatus -= del;
        }


        /// <summary>
        /// Paging reports the same single-step checks as scrolling, because ScrollUp and ScrollDown
        /// shorten a page that would overrun rather than refusing it.
        /// </summary>
        public bool CanPageUp()
        {
            return CanScrollUp( 1 );
        }
        public bool CanPageDown()
        {
            return CanScrollDown( 1 );
        }

        public void AddPageUpDelegate(PageUpDelegate del)
        {
            ePageUpEnabledStatus += del;
        }
        public void RemovePageUpDelegate(PageUpDelegate del)
        {
            ePageUpEnabledStatus -= del;
        }

        public void AddPageDownDelegate(PageDownDelegate del)
        {
            ePageDownEnabledStatus += del;
        }
        public void RemovePageDownDelegate(PageDownDelegate del)
        {
            ePageDownEnabledStatus -= del;
        }

       
        /// <summary>
        /// A null array throws on its Length before anything else runs. Off the UI thread the call
        /// re-enters itself through Invoke, so all layout work happens on the control's thread.
        /// </summary>
        public void LoadControls( System.Windows.Forms.Control[] controls, int iCurrentLocation )
        {
			FireControlsLoadedEvent(controls.Length);
            if( this.InvokeRequired )
            {
                Invoke( new LoadControlsDelegate(LoadControls), new Object[] { controls, iCurrentLocation } );
            }
            else
            {
                // Negative positions are rejected; positions past the end are pulled back here and
                // then limited again to a full window by GetDesiredLocationBasedOn.
                if (iCurrentLocation < 0)
                    throw new ArgumentException( String.Format("Index out of bounds [{0}]", iCurrentLocation) );

                // Make sure that we are not out of bounds.
                if( iCurrentLocation > controls.Length )
                {
                    iCurrentLocation = controls.Length - 1;
                }

                // Detaches the previous set from the panel before the new array replaces it.
                this.Controls.Clear();

                m_Controls = controls;

                // Adds and lays out the controls using the previously stored position; the lines
                // below then recompute the position from the requested index and lay out again.
                InitializeControls();

                m_iCurrentLocation = GetDesiredLocationBasedOn( iCurrentLocation, m_iNumberToView, GetNumberOfControls() );

                ResizeGraphsToFitPanel();
                ReLocateGraphsInPanel( m_iCurrentLocation );

                OnPageButtonsEnabledStatusChanged();	
            }
        }
        /// <summary>
        /// Lets LoadControls pass itself to Invoke when it is called from another thread.
        /// </summary>
        private delegate void LoadControlsDelegate( System.Windows.Forms.Control[] controls,  int iCurrentLocation );
		public delegate void ControlsLoadedDelegate(int numberControls);

        /// <summary>
        /// Returns the form that hosts this panel, not the panel itself.
        /// </summary>
        public System.Windows.Forms.Control GetControl(){
           return ParentForm;
        }

        /// <summary>
        /// Can be called before any controls are loaded: with none, the position becomes 0 and
        /// resizing and relocating do nothing. The position is limited again because a larger
        /// window can leave too few items after it.
        /// </summary>
        public void SetNumberToView( int iNumberToView )
        {
            m_iNumberToView = iNumberToView;
            m_iCurrentLocation = GetDesiredLocationBasedOn( m_iCurrentLocation, iNumberToView, GetNumberOfControls() );

            ResizeGraphsToFitPanel();
            ReLocateGraphsInPanel( m_iCurrentLocation );

            OnPageButtonsEnabledStatusChanged();	
        }

        #region Action Overrides
        /// <summary>
        /// Scrolling up by the current index always passes CanScrollUp and brings index 0 to the
        /// top.
        /// </summary>
        public virtual void OnScrollTop()
        {
            ScrollUp( m_iCurrentLocation );

            OnPageButtonsEnabledStatusChanged();
        }

        public virtual void OnScrollUp()
        {
            ScrollUp( 1 );

            OnPageButtonsEnabledStatusChanged();
        }

        public virtual void OnScrollDown()
        {
            ScrollDown( 1 );

            OnPageButtonsEnabledStatusChanged();
        }

        public virtual void OnPageUp()
        {
            ScrollUp( m_iNumberToView );

            OnPageButtonsEnabledStatusChanged();
        }

        public virtual void OnPageDown()
        {
            ScrollDown( m_iNumberToView );

            OnPageButtonsEnabledStatusChanged();
        }
        #endregion
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Returns -1 when there is nothing to display. With a 100-pixel panel, 10 items and 3 to
        /// view, each slot is 100 / 3 = 33.
        /// </summary>
        public int GetIndividualControlHeightFor( int iNumberItems, int iNumberToView )
        {
            int p_iNumberToDisplay = Math.Min( iNumberItems, iNumberToView );

            if( p_iNumberToDisplay < 1 )
            {
                return (-1);
            }

            return this.Size.Height / p_iNumberToDisplay;
        }

        /// <summary>
        /// The remainder of the integer division: in the 100-pixel, 3-slot example it is 100 - 99 =
        /// 1.
        /// </summary>
        protected int GetLeftOverNumberOfPixels( int iNumberItems, int iNumberToView )
        {
            int p_iNumberToDisplay = Math.Min( iNumberItems, iNumberToView );
            if( p_iNumberToDisplay < 1 )
            {
                return 0;
            }

            int iHeight;
            iHeight = this.Size.Height / p_iNumberToDisplay;

            return this.Size.Height - (iHeight * p_iNumberToDisplay);
        }

        /// <summary>
        /// Identifies the bottom visible slot, which receives the leftover pixels.
        /// </summary>
        protected bool IsLastViewableItem( int iItemIndex, int iItemsDisplayed )
        {
            return iItemIndex == (m_iCurrentLocation + iItemsDisplayed - 1);
        }

        protected bool IsSizeDifferent( int iWidthOrig, int iHeightOrig, int iWidthNew, int iHeightNew )
        {
            if( (iWidthOrig != iWidthNew) || (iHeightOrig != iHeightNew) )
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Every control, visible or not, gets the full panel width; only the one in the last
        /// visible slot is taller. In the 100-pixel example that one is 33 + 1 + 1 = 35 pixels and
        /// the others are 33. Because this depends on m_iCurrentLocation, callers that move the
        /// window call it again so the extra height follows the new bottom slot.
        /// </summary>
        public void ResizeGraphsToFitPanel()
        {
            if( m_Controls == null || m_iNumberToView < 1 )
            {
                return;
            }

            m_iControlHeight = GetIndividualControlHeightFor( GetNumberOfControls(), m_iNumberToView );
            int iLastGraphHeight = m_iControlHeight + GetLeftOverNumberOfPixels( GetNumberOfControls(), m_iNumberToView ) + 1;
            int iUnitsToDisplay = Math.Min( GetNumberOfControls(), m_iNumberToView );

            int iNewHeight = 0;

            for( int i = 0; i < GetNumberOfControls(); ++i )
            {
                if( IsLastViewableItem( i, iUnitsToDisplay ) )
                {
                    iNewHeight = iLastGraphHeight;
                }
                else
                {
                    iNewHeight = m_iControlHeight;
                }

                // Only controls whose size actually changes are resized and repainted.
                if( IsSizeDifferent( m_Controls[i].Width, m_Controls[i].Height, this.Size.Width, iNewHeight ) )
                {
                    ResizeGraphsToFitPanelImpl( m_Controls[i], this.Size.Width, iNewHeight );
                    m_Controls[i].Refresh();
                }
            }
        }

        /// <summary>
        /// Places control i at the slot height times (i - first), so controls before the window get
        /// a negative Y and are hidden, and only those whose tops fall inside the window are shown.
        /// </summary>
        public void ReLocateGraphsInPanel( int iFirstVisibleControlIndex )
        {
            for( int i = 0; i < GetNumberOfControls(); ++i )
            {
                m_Controls[i].Location = new Point( 0, m_iControlHeight * ( i - iFirstVisibleControlIndex) );
                m_Controls[i].Visible = IsWithinViewableArea(m_Controls[i]);

                if( m_Controls[i].Visible )
                {
                    m_Controls[i].Refresh();
                }
            }
        }


        #region Resize and Re-Locate Overrides
        /// <summary>
        /// Virtual hook so derived panels can change how a single control is resized.
        /// </summary>
        public virtual void ResizeGraphsToFitPanelImpl( System.Windows.Forms.Control control, int iWidth, int iHeight )
        {
            control.Size = new System.Drawing.Size( iWidth, iHeight );
        }

        #endregion Resize and Re-Locate Overrides

        #region Action Overrides

        /// <summary>
        /// Moves the controls by relative offsets, so it relies on them already sitting in the
        /// ReLocateGraphsInPanel layout.
        /// </summary>
        protected virtual void ScrollUp( int amount)
        {
            //if at end already don't move up
            if (!CanScrollUp( amount )) amount = m_iCurrentLocation;

            foreach(System.Windows.Forms.Control c in m_Controls)
            {
                c.Location = new Point(0, c.Location.Y + m_iControlHeight*amount);
            }

            UpdateVisibilityOfControls();

            // The index is updated before resizing so the enlarged last slot moves to the new
            // bottom control.
            m_iCurrentLocation -= amount;
            ResizeGraphsToFitPanel();
        }

        protected virtual void ScrollDown( int amount )
        {
            //if at end already don't move down
            if (!CanScrollDown( amount ))
            {
                // Cuts the step so it reaches the last full window: with 10 controls, 4 to view
                // and index 5, a page of 4 becomes 10 - 4 - 5 = 1.
                amount = GetNumberOfControls() - m_iNumberToView - m_iCurrentLocation;
            }

            foreach(System.Windows.Forms.Control c in m_Controls)
            {
                c.Location = new Point(0, c.Location.Y - m_iControlHeight*amount);
            }

            UpdateVisibilityOfControls();

            m_iCurrentLocation += amount;
            ResizeGraphsToFitPanel();
        }
        #endregion Action Overrides


        /// <summary>
        /// Bottom edge of the last control in panel coordinates; needs at least one loaded control.
        /// </summary>
        protected int LowestComponentYPosition()
        {
            return m_Controls[GetNumberOfControls() - 1].Size.Height + m_Controls[GetNumberOfControls() - 1].Location.Y;
        }

        /// <summary>
        /// Bottom edge, not top, of the first control; also needs at least one loaded control.
        /// </summary>
        protected int HighestComponentYPosition()
        {
            return m_Controls[0].Size.Height + m_Controls[0].Location.Y  ;
        }
        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Names and adds each control, then sizes and places them for the position already stored.
        /// </summary>
        private void InitializeControls()
        {
            for (int i = 0; i < GetNumberOfControls(); i++)
            {
                ShowControl( m_Controls[i], i );
            }

            ResizeGraphsToFitPanel();

            m_iCurrentLocation = GetDesiredLocationBasedOn( m_iCurrentLocation, m_iNumberToView, GetNumberOfControls() );
            ReLocateGraphsInPanel( m_iCurrentLocation );
        }

        /// <summary>
        /// The name comes from a localized format string filled in with the index, and the tab
        /// order follows the array order.
        /// </summary>
        private void ShowControl( System.Windows.Forms.Control control, int iIndex )
        {
            control.Name = String.Format( AlraLio.UI.ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString( "ScalablePanelScroll.Scroll Control( {0} )" ), iIndex.ToString() );
            control.TabIndex = iIndex;

            this.Controls.Add( control );
        }

        private void UpdateVisibilityOfControls()
        {
            foreach(System.Windows.Forms.Control c in m_Controls)
            {
                c.Visible = IsWithinViewableArea(c);
            }
        }

        /// <summary>
        /// Only the top edge is tested, so the last visible control counts as inside even though
        /// its extra pixels reach past the slot area.
        /// </summary>
        private bool IsWithinViewableArea(System.Windows.Forms.Control control)
        {
            Point p = control.Location;

            if(p.Y >= 0 && control.Location.Y < (m_iNumberToView * m_iControlHeight) )
            {
                return true;
            }

            return false;
        }


        private int GetNumberOfControls()
        {
            if( m_Controls == null )
            {
                return 0;
            }
            return m_Controls.Length;
        }

         #region Event Delegate Helpers
        /// <summary>
        /// Called after every layout change so that bound scroll and page buttons reflect the new
        /// position.
        /// </summary>
        private void OnPageButtonsEnabledStatusChanged()
        {
            OnScrollUpEnabledStatus();
            OnScrollDownEnabledStatus();

            OnPageUpEnabledStatus();
            OnPageDownEnabledStatus();
        }

        /// <summary>
        /// Copies the event to a local before testing it, so the null check and the call use the
        /// same delegate list.
        /// </summary>
        private void FireControlsLoadedEvent(int numberControls)
        {
            ControlsLoadedDelegate del = this.eControlsLoaded;
            if( del != null )
                del( numberControls );
        }

        private void OnScrollUpEnabledStatus()
        {
            if( this.eScrollUpEnabledStatus != null )
            {
                eScrollUpEnabledStatus( CanScrollUp() );
            }
        }

        private void OnScrollDownEnabledStatus()
        {
            if( this.eScrollDownEnabledStatus != null )
            {
                eScrollDownEnabledStatus( CanScrollDown() );
            }
        }

        private void OnPageUpEnabledStatus()
        {
            if( this.ePageUpEnabledStatus != null )
            {
                ePageUpEnabledStatus( CanScrollUp() );
            }
        }

        private void OnPageDownEnabledStatus()
        {
            if( this.ePageDownEnabledStatus != null )
            {
                ePageDownEnabledStatus( CanScrollDown() );
            }
        }
        #endregion Event Delegate Helpers

        // Move inside the panel if we can keep it within the viewable area.
        private int GetDesiredLocationBasedOn( int iDesiredLocation, int iNumberToView, int iTotalNumberOfItems )
        {
            // Returns 0 for a negative position or when the window is larger than the list;
            // otherwise it caps the position at the last full window. With 10 items and 4 to view,
            // 8 becomes 6 and 3 stays 3, and with 12 to view any value gives 0.
            if( iDesiredLocation < 0 || iNumberToView > iTotalNumberOfItems)
            {
                return 0;
            }
            else if( iDesiredLocation > iTotalNumberOfItems - iNumberToView)
            {
                return iTotalNumberOfItems - iNumberToView;
            }

            return iDesiredLocation;
        }

        #endregion Private Methods

		#region ScalableComponent Interface Overrides
		/// <summary>
		/// Only sizes are recalculated here; positions change at the next relocation or scroll.
		/// </summary>
		public override void Scale()
		{
			base.Scale ();
			//	This sets the variable m_iControlHeight that is used elsewhere in the panel.
			ResizeGraphsToFitPanel();
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScalablePanelScroll));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ScalablePanelScroll";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion
    }
}
