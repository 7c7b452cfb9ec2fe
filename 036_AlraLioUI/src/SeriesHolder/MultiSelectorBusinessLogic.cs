using AlraLio.Utility.Collections;


namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// Switches between having every item selected and having exactly one item selected.
    /// </summary>
    public class MultiSelectorBusinessLogic : SelectorBusinessLogic
    {

        protected Selector m_Selector;
        public MultiSelectorBusinessLogic(int iNumOfElements)
            : base(iNumOfElements)
        {
            m_Selector = new Selector(NumberOfElements);
            // A new selector starts with every item selected.
            m_Selector.SelectAll();
        }

        #region ISeriesSelectorBusinessLogic Members

        /// <summary>
        /// If all items are selected then deselect all and select iIndexSelected 
        /// If the item is not selected then deselect all and select iIndexSelected 
        /// If item iIndexSelected selected seit all
        /// </summary>
        /// <param name="iIndexSelected">index</param>
        public override void Select(int iIndexSelected)
        {
            // A tap while everything is selected narrows the selection to the tapped item.
            if (m_Selector.AreAllElementsSelected() == true)
            {
                m_Selector.DeselectAll();
                m_Selector.Select(iIndexSelected);
                return;
            }
            // A tap on an unselected item makes it the only selected one.
            if (m_Selector.IsSelected(iIndexSelected) == false)
            {
                m_Selector.DeselectAll();
                m_Selector.Select(iIndexSelected);
                return;
            }

            // A tap on an item that is already selected, while not all are, selects everything
            // again.
            m_Selector.SelectAll();
        }

        /// <summary>
        /// Deselect element under selection 
        /// </summary>
        public override void Deselect()
        {
            m_Selector.DeselectAll();
        }

        /// <summary>
        /// Is selected 
        /// </summary>
        /// <param name="iIndex">index</param>
        /// <returns>is slected</returns>
        public virtual bool IsSelected(int iIndex)
        {
            return m_Selector.IsSelected(iIndex);
        }

        /// <summary>
        /// Deslec all
        /// </summary>
        public void DeselectAll()
        {
            m_Selector.DeselectAll();
        }

        /// <summary>
        /// Select all
        /// </summary>
        public void SelectAll()
        {
            m_Selector.SelectAll();
        }

        /// <summary>
        /// Get Selected number of element
        /// </summary>
        /// <returns>Get Selected number of element</returns>
        public virtual int GetNumOfSelectedElements()
        {
            return m_Selector.GetNumOfSelectedElements();
        }

        /// <summary>
        /// Get selectionIndex
        /// </summary>
        /// <returns>Get selectionIndex</returns>
        public virtual int GetIndexOfFirstSelectedElement()
        {
            return m_Selector.GetIndexOfFirstSelectedElement();
        }

        /// <summary>
        /// Get current selection 
        /// </summary>
        /// <returns>selection array</returns>
        public bool[] GetSelectionArray()
        {
            return m_Selector.SelectionArray;
        }
        #endregion
    }
}
