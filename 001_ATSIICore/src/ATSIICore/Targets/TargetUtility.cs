using System;
using ATSIICore.Jobs;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
	/// <summary>
	/// A utility for modifying and retrieving information out of Target objects.
	/// </summary>
    public class TargetUtility
    {
		/// <summary>
		/// Creates a TargetInk from the given tc with the given array of tints.
		/// </summary>
		/// <param name="tc">The tc.</param>
		/// <param name="tints">The tints.</param>
		/// <param name="calculation">The calculation.</param>
		/// <param name="contrasts">The contrasts.</param>
		public virtual TargetInk CreateTargetInk (TargetColor tc, int [] tints, 
			EDeltaECalculation calculation, IValidPrintContrast contrasts)
		{
			return Target.CreateTargetInk(tc, tints, calculation, contrasts);
		}

		/// <summary>
		/// Fills the target from job.
		/// </summary>
		/// <param name="job">The job.</param>
		/// <param name="target">The target.</param>
		/// <param name="bFront">if set to <c>true</c> [b front].</param>
		public virtual void FillTargetFromJob(Job job, Target target, bool bFront)
		{
			// Copies each target and tolerance for the chosen side from the job into the target,
			// replacing what was there.
			TarTolsWrapper qaWrapper = job.GetTarTolsWrapper();
			TargetColor[] tcs = target.GetTargetColors();
			foreach (TargetColor tc in tcs)
			{
				string cName = tc.ColorName;
				EAttributeType[] tps =
					target.GetAttributeTypes(tc);
				foreach (EAttributeType tp in tps)
				{
					try
					{
						// A clone is stored, so later changes to the target do not change the
						// job's data.
						target [tc, tp] = qaWrapper.GetTarTol(cName, tp, bFront).GetTarTolDataClone();
					}
					catch (Exception e)
					{
						// A failure for one color and attribute is written to the console and
						// skipped; the rest are still filled and that entry keeps its old value.
						Console.Out.WriteLine(e.Message);
					}
				}
			}
		}
 
	}
}
