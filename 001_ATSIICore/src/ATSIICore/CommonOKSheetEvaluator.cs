using System;
using ATSIICore.Inks;
using ColorBar;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for CommonOKSheetEvaluator.
	/// </summary>
	public class CommonOKSheetEvaluator
	{
        /// <summary>
        /// Both sides can share one approval sheet only when their used inks match and every colour
        /// bar matches patch by patch. The ink check runs first and short-circuits.
        /// </summary>
        public static bool SatisfiesCommonOKSheetRequirement(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom, ColorBarDefinition[] colorBarDefinitionsTop, ColorBarDefinition[] colorBarDefinitionsBottom)
        {
            return InkWellsSatisfiesCommonOKSheetRequirement(inkWellsTop, inkWellsBottom)
                   && ColorBarsSatisfiesCommonOKSheetRequirement(inkWellsTop, inkWellsBottom, colorBarDefinitionsTop, colorBarDefinitionsBottom);
        }

        protected static bool InkWellsSatisfiesCommonOKSheetRequirement(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom)
        {
            Ink[] inkTops = inkWellsTop.GetAllUsedInks();
            Ink[] inkBottoms = inkWellsBottom.GetAllUsedInks();
            
            // Length is compared first so the element-wise compare only sees equal-sized arrays.
            // It depends on GetAllUsedInks returning both sides in the same order.
            if(inkTops.Length != inkBottoms.Length)
            {
                return false;
            }
            return AlraLio.Utility.Compare.ArrayOneDimension(inkTops, inkBottoms);
        }
        
        protected static bool ColorBarsSatisfiesCommonOKSheetRequirement(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom, ColorBarDefinition[] colorBarDefinitionsTop, ColorBarDefinition[] colorBarDefinitionsBottom)
        {
            if(colorBarDefinitionsTop.Length != colorBarDefinitionsBottom.Length)
            {
                return false;
            }

            // Bars are paired by index position.
            for(int iSideIndex = 0; iSideIndex < colorBarDefinitionsTop.Length; iSideIndex++)
            {
                if(colorBarDefinitionsTop[iSideIndex] == null && colorBarDefinitionsBottom[iSideIndex] == null)
                {//null doesnt count as an error, both are empty but have the same number of spots
                    // A slot that is null on both sides is skipped and the bars after it are
                    // still compared.
                    continue;
                }
                else if(colorBarDefinitionsTop[iSideIndex] != null && colorBarDefinitionsBottom[iSideIndex] == null)
                {
                    return false;
                }
                else if(colorBarDefinitionsTop[iSideIndex] == null && colorBarDefinitionsBottom[iSideIndex] != null)
                {
                    return false;
                }

                if(ColorBarsSatisfiesCommonOKSheetRequirement(inkWellsTop, inkWellsBottom, colorBarDefinitionsTop[iSideIndex], colorBarDefinitionsBottom[iSideIndex]) == false)
                {
                    return false;
                }
            }
			
            return true;
        }

        protected static bool ColorBarsSatisfiesCommonOKSheetRequirement(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom, ColorBarDefinition colorBarDefinitionTop, ColorBarDefinition colorBarDefinitionBottom)
        {
            //test colorbartype
            if(colorBarDefinitionTop.ColorbarType != colorBarDefinitionBottom.ColorbarType)
            {
                return false;
            }
            //test colorbarsegment
            //first patches		
            if(colorBarDefinitionTop.ColorBarSegment.Patches.Count != colorBarDefinitionBottom.ColorBarSegment.Patches.Count)
            {
                return false;
            }
            for(int iPatchIndex = 0; iPatchIndex < colorBarDefinitionTop.ColorBarSegment.Patches.Count; iPatchIndex++)
            {
                if(PatchesSatisfiesCommonOKSheetRequirement(inkWellsTop, inkWellsBottom, (Patch)colorBarDefinitionTop.ColorBarSegment.Patches[iPatchIndex], (Patch)colorBarDefinitionBottom.ColorBarSegment.Patches[iPatchIndex]) == false)
                {
                    return false;
                }
            }
			
            //end colorbarsegment and the together colorbardefinition
            return true;
        }

        protected static bool PatchesSatisfiesCommonOKSheetRequirement(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom, Patch patchFront, Patch patchBack)
        {
            //first check if they match so they are comparable!
            if(patchFront.PatchNumber != patchBack.PatchNumber ||
                patchFront.WidthMM != patchBack.WidthMM ||
                patchFront.HeightMM != patchBack.HeightMM ||
                patchFront.Type != patchBack.Type ||
                patchFront.ZoneNumber != patchBack.ZoneNumber||
                patchFront.Enabled != patchBack.Enabled)
            {
                return false;
            }
			
            if(patchFront.Type == EPatchType.PAPER && patchBack.Type == EPatchType.PAPER)
            {//an empty spot is always equal to another empty spot!
                return true;
            }
            if(patchFront.Type == EPatchType.NOT_USED && patchBack.Type == EPatchType.NOT_USED)
            {//an empty spot is always equal to another empty spot!
                return true;
            }
            //test tintvalues really only because number of inks will already match and they need to match on the inksides that are used of course
            if(patchFront.GetTintsForPatch().Length != patchBack.GetTintsForPatch().Length)
            {
                return false;
            }
            for(int iTintIndex = 0; iTintIndex < patchFront.GetTintsForPatch().Length; iTintIndex++)
            {
                if(patchFront.GetTintsForPatch()[iTintIndex] != patchBack.GetTintsForPatch()[iTintIndex])
                {
                    return false;
                }
            }

            //test inkwells
            if(patchFront.GetInkwellsForPatch().Length != patchBack.GetInkwellsForPatch().Length)
            {
                return false;
            }

            // Inkwell numbers are resolved through each side's own inkwells, so different well
            // numbers still match if they hold equal inks.
            for(int iInkIndex = 0; iInkIndex < patchFront.GetInkwellsForPatch().Length; iInkIndex++)
            {
                Ink inkFront = inkWellsTop.GetInk(patchFront.GetInkwellsForPatch()[iInkIndex]);
                Ink inkBack = inkWellsBottom.GetInk(patchBack.GetInkwellsForPatch()[iInkIndex]);
                if(inkFront == null && inkBack == null)
                {
                    // Two missing inks at one position are skipped and later inkwell
                    // positions of the patch are still checked.
                    continue;
                }
                else if(inkFront != null && inkBack == null)
                {
                    return false;
                }
                else if(inkFront == null)
                {
                    return false;
                }
                if(inkFront.Equals(inkBack) == false)
                {
                    return false;
                }
            }
            return true;
        }
	}
}
