/*
 * Holds the options shared by reports: a map from attribute type to whether that attribute is
 * selected, and a flag for opening the output file in a browser, which starts as true. The map
 * starts empty until InitAttributeInfo replaces it.
 */
using System;
using System.Collections.Generic;

namespace ATSIICore.Report.Data
{
    public class ReportOptionsModel
    {
        private Dictionary<EAttributeType, bool> m_AttributeTypeToSelectedStateMap;
        private bool m_bIsOpenFileInBrowser = true;

        public ReportOptionsModel()
        {
            m_AttributeTypeToSelectedStateMap = new Dictionary<EAttributeType, bool>();
        }

        public virtual void InitAttributeInfo(Dictionary<EAttributeType, bool> hashAttrToSelectionMap)
        {
            if (hashAttrToSelectionMap == null)
            {
                throw new ArgumentNullException("hashAttrToSelectionMap");
            }

            // The caller's dictionary is stored by reference, not copied, so later edits to it by
            // the caller show up through GetAttributeTypeToSelectedStateMap.
            m_AttributeTypeToSelectedStateMap = hashAttrToSelectionMap;
        }


        public virtual Dictionary<EAttributeType,bool> GetAttributeTypeToSelectedStateMap()
        {
            return m_AttributeTypeToSelectedStateMap;
        }

        #region Accessors
        public virtual bool OpenFileInBrowser
        {
            get
            {
                return m_bIsOpenFileInBrowser;
            }
            set
            {
                m_bIsOpenFileInBrowser = value;
            }
        }

        #endregion
    }
}
