using System;
using System.Collections;

namespace ATSIICore.Inks
{
    /// <summary>
    /// Implements the algorithm to create instructions to take, 
    /// a collection of existing inks wells, and move to a desired position.
    /// </summary>
    public class InkWellChangeInstructionGenerator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InkWellChangeInstructionGenerator"/> class.
        /// </summary>
        public InkWellChangeInstructionGenerator()
        {
        }

        /// <summary>
        /// Generates a listing of instructions that can be invoked at to update the originalInkWells
        /// to be the same as the finalInkWells collection.
        /// </summary>
        /// <param name="originalInkWells">The original ink wells.</param>
        /// <param name="finalInkWells">The final ink wells.</param>
        public virtual ArrayList Generate(
                                        InkWellsInterface originalInkWells, 
                                        InkWellsInterface finalInkWells
                                        )
        {
            if (originalInkWells == null)
            {
                throw new ArgumentNullException("originalInkWells");
            }

            if (finalInkWells == null)
            {
                throw new ArgumentNullException("finalInkWells");
            }

            // The two collections are compared by hash code, not by reference. Two different
            // objects with equal hash codes are also rejected.
            if (originalInkWells.GetHashCode() == finalInkWells.GetHashCode())
            {
                throw new ArgumentException("originalInkWells and finalInkWells can not have the same reference.");
            }

            if (originalInkWells.StartLocation != finalInkWells.StartLocation)
            {
                throw new ArgumentException("originalInkWells and finalInkWells can not have different start locations.");
            }

            ArrayList result = new ArrayList();
            Hashtable htAlreadyReinvestigatedKeys = new Hashtable();

            int iKey;
            Ink ink;
            Ink finalInk;
            bool bKeyInOriginalListFound = false;

            int iStartLocation = originalInkWells.StartLocation;

            // Wells are scanned over exactly 16 positions, starting at StartLocation. For example,
            // a start of 1 covers keys 1 through 16.
            for(iKey = iStartLocation ; iKey < 16 + iStartLocation ; iKey++)
            {
                bKeyInOriginalListFound = false;
                ink = originalInkWells.GetInk(iKey);
                if(ink != null)
                {
                    ColorKey csKeyOriginal = new ColorKey(ink.InkUniqueName, ink.GetColorGroupName());

                    // Loop over the final ink wells to find the potential location for an ink
                    
                    for(int iKeyInner = iStartLocation ; iKeyInner < 16 + iStartLocation ; iKeyInner++)
                    {
                        finalInk = finalInkWells.GetInk(iKeyInner);
                        if(finalInk != null)
                        {
                            ColorKey csKeyInnerAlgorithm = new ColorKey(finalInk.InkUniqueName, finalInk.GetColorGroupName());

                            // Only the first matching final well counts. An ink that stays in the
                            // same well is recorded so that the insert pass skips it.
                            if(csKeyOriginal.Equals(csKeyInnerAlgorithm))
                            {
                                bKeyInOriginalListFound = true;
                                if(iKeyInner != iKey)
                                {
                                    result.Add(new TInkWellChangeInstruction(csKeyOriginal,
                                                                              EInkWellAction.UPDATE, 
                                                                              iKey, 
                                                                              iKeyInner));
                                    break;
                                }
                                else
                                {
									// Hashtable.Add throws if the same color key is already
									// present, for example when the same ink sits in two original
									// wells that keep their place.
									htAlreadyReinvestigatedKeys.Add(csKeyOriginal, null);
									break;
                                }
                            }
                        }
                    }

                    if(!bKeyInOriginalListFound)
                    {
                        result.Add(new TInkWellChangeInstruction(csKeyOriginal,
                                                                  EInkWellAction.DELETE, 
                                                                  iKey,
                                                                  -1));
                    }
                }
            }
            
            //At this point, all the deleted and updated keys have been added, now the only ones left are insert

            bool bFoundInOriginalListAndDeleted = false;

            // Inserts are found by checking against a snapshot of the updates and deletes, so the
            // inserts added below are not compared against each other.
            ArrayList alDeletedAndUpdated = (ArrayList)result.Clone();

            for(int i = iStartLocation ; i < 16 + iStartLocation ; i++)
            {
                bFoundInOriginalListAndDeleted = false;

                finalInk = finalInkWells.GetInk(i);

                // final wells, possibly a new ink
                if(finalInk != null)
                {
                    ColorKey csKeyEssence = new ColorKey(finalInk.InkUniqueName, finalInk.GetColorGroupName());
                    // already accounted for the update and deleted so do not re-worry
                    foreach(TInkWellChangeInstruction tInkWellChangeInstruction in alDeletedAndUpdated)
                    {
                        if(csKeyEssence.Equals(tInkWellChangeInstruction.OriginalColorKey))
                        {
                            bFoundInOriginalListAndDeleted = true;
                            break;
                        }
                    }

                    // A final ink becomes an INSERT only when no update or delete names it and it
                    // was not already kept in place. The source key is -1.
                    if(!bFoundInOriginalListAndDeleted)
                    {
                        // do not look at this it has already been looked at.
                        if(!htAlreadyReinvestigatedKeys.ContainsKey(csKeyEssence))
                        {
                            // Did not find the CoName/CoLibName combo, or finding the combo but
                            // having the same location.
                            result.Add(new TInkWellChangeInstruction(csKeyEssence,
                                                                    EInkWellAction.INSERT,
                                                                    -1,
                                                                    i));
                        }
                    }
                }
            }

            return result;
        }
    }
}
