/*
 * Keeps a named set of Ink objects in the inherited hashtable, keyed by each ink's InkUniqueName,
 * so inks are added and looked up by that name.
 */
using System;
using System.Collections;

namespace ATSIICore.Inks
{
	/// <summary>
	/// Has a list of ink objects representing a specific ink set
	/// </summary>
	public class InkDefinition : DictionaryBase
	{
		public virtual string Name
		{
		    get { return m_strName; }
		    set { m_strName = value; }
		}
        private string m_strName;

        public InkDefinition(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			m_strName = name;
		}

        public ArrayList GetInkNames()
        {
            return new ArrayList(InnerHashtable.Keys);
        }

        public void AddInk(Ink ink)
        {
            // Hashtable.Add throws if an ink with the same unique name is already present, and
            // GetInk returns null for an unknown name.
            InnerHashtable.Add(ink.InkUniqueName, ink);
        }

        public Ink GetInk(string strInkUniqueName)
        {
            return (Ink) InnerHashtable[strInkUniqueName];
        }
    }
}
