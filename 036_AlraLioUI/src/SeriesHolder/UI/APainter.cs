/*
 * Base for painters: Draw validates its arguments and checks that the container's weighted object
 * has the type the subclass names, implements it as an interface, or derives from it, before
 * delegating to DrawImpl. A mismatch throws ApplicationException naming both types.
 */
using System;
using System.Collections;
using System.Drawing;

namespace AlraLio.UI.SeriesHolder.UI
{
    /// <summary>
    /// Base class for painters that draw the weighted object of a panel object container.
    /// </summary>
    public abstract class APainter
    {
        #region Logic
        public void Draw(PanelObjectContainer poc, Graphics g)
        {
            if (poc == null)
            {
                throw new ArgumentNullException("poc");
            }
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            Type objToDraw = poc.GetWeightedObject().GetType();
            Type objNeeded = GetWeightedObjectType();
            // Example: if the painter names ColorRegionWeightedObject, an instance of a subclass
            // of it passes through IsSubclassOf.
            if (objToDraw != objNeeded &&
                !new ArrayList(objToDraw.GetInterfaces()).Contains(objNeeded) &&
                    !objToDraw.IsSubclassOf(objNeeded))
            {
                throw new ApplicationException(string.Format("Invalid type [ {0} ] needed to be of type [ {1} ].", objToDraw, objNeeded));
            }

            DrawImpl(poc, g);
        }

        public abstract Type GetWeightedObjectType();

        public abstract void DrawImpl(PanelObjectContainer poc, Graphics g);
        #endregion

        #region Properties

        /// <summary>
        /// Write-only; the value is kept in the protected field for derived painters to use.
        /// </summary>
        public virtual bool PaintElementsEnabled
        {
            set { m_bPaintElementsEnabled = value; }
        }
        #endregion

        #region Members

        protected bool m_bPaintElementsEnabled = true;
        #endregion
    }
}
