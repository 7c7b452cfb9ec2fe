/*
 * Keeps a current position over an IModel's elements and moves it to the first, last, previous or
 * next element, or to a one-based number, asking the model to load each index it lands on. Valid
 * indices run from GetStartIndex, which is -1 when the model has imported data and 0 otherwise, up
 * to the count minus one. ReInit must run before other members, because they use the model field,
 * and the protected constructor leaves that field unset.
 */
using System;

using ATSIICore;

namespace ATSIICore.Sheets
{
    public class IteratorLoaderController
    {
        #region Variables

        /// <summary>
        /// Can end up invalid, for example -1 after OnNewElement on an empty model, so
        /// GetCurrentElement and DeleteCurrentElement check it first.
        /// </summary>
        private int m_iIndexOfCurrent;
        private IModel m_iModelVisitor;

        #endregion

        #region Constructor / Destructor

        public IteratorLoaderController(IModel iModelVisitor)
        {
            ReInit(iModelVisitor);
        }

        protected IteratorLoaderController()
        {
        }

        #endregion

        #region Properties

        private int IndexOfCurrent
        {
            get
            {
                return m_iIndexOfCurrent;
            }
            set
            {
                m_iIndexOfCurrent = value;
            }
        }

        #endregion

        #region Init
        /// <summary>
        /// Tries the last element first. If there is none, or Load fails, the index falls back to
        /// the start index without loading.
        /// </summary>
        public void ReInit(IModel iModelVisitor)
        {
            m_iModelVisitor = iModelVisitor;

            if (!LoadLast())
                IndexOfCurrent = GetStartIndex();
        }

        /// <summary>
        /// iLoadNumber is one-based, so 3 loads index 2. A number out of range, or a failed Load,
        /// throws.
        /// </summary>
        public void ReInit(IModel iModelVisitor, int iLoadNumber)
        {
            m_iModelVisitor = iModelVisitor;

            if (!CheckIndexAndLoad(iLoadNumber - 1))
                throw new ApplicationException(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to load sheet number [{0}]."), iLoadNumber));
        }
        #endregion

        #region Get functions
        public virtual int GetNumberOfElement()
        {
            return m_iModelVisitor.GetNumOfElement();
        }
        public virtual int GetCurrentIndex()
        {
            return IndexOfCurrent;
        }
        #endregion

        #region Load functions
        public virtual bool LoadLast()
        {
            return CheckIndexAndLoad(GetNumberOfElement() - 1);
        }
        public bool LoadFirst()
        {
            return CheckIndexAndLoad(GetStartIndex());
        }
        public virtual bool IsEmpty()
        {
            return m_iModelVisitor.IsEmpty();
        }
        public virtual bool IsAnySideEmpty()
        {
            return m_iModelVisitor.IsAnySideEmpty();
        }
        public void OnNewElement()
        {
            UpdateCurrentIndexToLastElement();
        }
        #endregion

        private void UpdateCurrentIndexToLastElement()
        {
            IndexOfCurrent = GetNumberOfElement() - 1;
        }

        public virtual IIsEmptyObject GetCurrentElement()
        {
            if (IsValid(IndexOfCurrent))
                return (IIsEmptyObject)m_iModelVisitor.GetElement(IndexOfCurrent);

            return null;
        }

        public virtual bool DeleteLastElement()
        {
            UpdateCurrentIndexToLastElement();
            return DeleteCurrentElement();
        }

        /// <summary>
        /// An emptied model with no imported data resets to index 0 with an empty element.
        /// Otherwise the fallbacks run in this order: previous, same index, first. For example,
        /// deleting index 0 of 4 without import makes -1 invalid, so index 0, now the old second
        /// element, is reloaded.
        /// </summary>
        public virtual bool DeleteCurrentElement()
        {
            if (!IsValid(IndexOfCurrent))
                throw new ApplicationException(String.Format("Invalid Current index [{0}].", IndexOfCurrent));

            m_iModelVisitor.DeleteElement(IndexOfCurrent);
            if ((GetNumberOfElement() == 0) && !m_iModelVisitor.HasImported())
            {
                IndexOfCurrent = 0;
                LoadEmptyElement();
                return true;
            }
            else
            {
                // try load the previous element
                if (LoadPrevious())
                    return true;

                // Retry current
                if (ReloadCurrent())
                    return true;

                // Last resort , try to load whats at zero
                return LoadFirst();
            }
        }

        public void LoadEmptyElement()
        {
            m_iModelVisitor.LoadEmptyElement();
        }

        public bool LoadPrevious()
        {
            return CheckIndexAndLoad(IndexOfCurrent - 1);
        }

        public bool LoadNext()
        {
            return CheckIndexAndLoad(IndexOfCurrent + 1);
        }

        /// <summary>
        /// Clamps a one-based number. With 5 elements and no import, 0 loads index 0, 9 loads index
        /// 4 and 3 loads index 2. The load results are ignored.
        /// </summary>
        public void LoadElement(int iElement)
        {
            if (iElement < GetStartIndex() + 1)
                LoadFirst();
            else if (iElement > GetNumberOfElement())
                LoadLast();
            else
                CheckIndexAndLoad(iElement - 1);
        }

        public virtual bool ReloadCurrent()
        {
            return CheckIndexAndLoad(IndexOfCurrent);
        }

        public bool HasNext()
        {
            return IsValid(IndexOfCurrent + 1);
        }

        public bool HasPrevious()
        {
            return IsValid(IndexOfCurrent - 1);
        }

        /// <summary>
        /// The index is stored before Load, so it moves even when Load returns false.
        /// </summary>
        protected bool CheckIndexAndLoad(int iIndex)
        {
            if (!IsValid(iIndex))
                return false;

            IndexOfCurrent = iIndex;

            return m_iModelVisitor.Load(IndexOfCurrent);
        }

        public virtual int GetStartIndex()
        {
            if (!m_iModelVisitor.HasImported())
                return 0;

            return -1; //must include this.startindex+1 = 0
        }

        /// <summary>
        /// The start index is included and the count is excluded. With 3 elements and imported
        /// data, -1 through 2 are valid.
        /// </summary>
        protected bool IsValid(int iIndex)
        {
            return (iIndex >= (GetStartIndex()) && iIndex < GetNumberOfElement());
        }

    }

}
