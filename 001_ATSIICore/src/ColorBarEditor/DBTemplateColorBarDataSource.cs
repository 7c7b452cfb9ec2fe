/*
 * Specializes the shared color bar data source for template color bars by giving the base class
 * the template stored procedure names and the Template type string, which drive its loading and
 * inserting. Removal and the check before it run template-specific procedures directly, keyed by
 * the color bar name.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using ATSIICore;

namespace ColorBarEditor
{
    public class DBTemplateColorBarDataSource : DBColorBarDataSource
    {
        internal DBTemplateColorBarDataSource(SqlConnection connection)
            : base(connection)
        {
        }

        public override void RemoveColorBarDefinition(string strColorBarName)
        {
            // A null name throws before any database call.
            if (strColorBarName == null)
                throw new ArgumentNullException("strColorBarName");

            DBDataSourceHelper.ExecuteCommand(m_Connection, "sp_TemplateColorBarsDelete",
                new string[] { "@cbName" }, new string[] { strColorBarName });
        }

        protected override string GetStoredProcedureType()
        {
            return "Template";
        }

        protected override SqlDataReader CreateSelectReader(string strColorBarName, EColorBarTier eTier, bool bIsFront)
        {
            return DBDataSourceHelper.ExecuteCommandAndGetReader(m_Connection, "sp_TemplateColorBarsSelect",
                new string[] { "@cbName" }, new string[] { strColorBarName });
        }

        public override ColorBar.ColorBarDefinition LoadColorBarDefinition(string strColorBarName)
        {
            // Template bars are loaded as the bottom-tier front definition, and the select
            // procedure receives only the name.
            return LoadColorBarDefinition(strColorBarName, EColorBarTier.BOTTOM, true);
        }

        public override ArrayList ListColorBarNames()
        {
            return DBDataSourceHelper.ListAllNames(m_Connection, "sp_ListTemplateColorBars", "cbName");
        }

        protected override string GetInsertStoredProcName()
        {
            return "sp_TemplateColorBarsInsert";
        }

        protected override string GetInsertPatchStoredProcName()
        {
            return "sp_TemplatePatchesInsert";
        }

        /// <summary>
        /// A bar can be removed only when the linked-check procedure returns no rows; a single row
        /// makes it non-removable, and the reader is closed even if the read throws.
        /// </summary>
        public override bool CanRemoveColorBarDefinition(string strName)
        {
            if (strName == null)
                throw new ArgumentNullException("strName");

            SqlDataReader reader = null;
            bool bCanRemove = true;
            try
            {
                reader = DBDataSourceHelper.ExecuteCommandAndGetReader(m_Connection, "sp_TemplateColorBarsLinked",
                    new string[] { "@cbName" }, new string[] { strName });
                bCanRemove = !reader.Read();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return bCanRemove;
        }
    }
}
