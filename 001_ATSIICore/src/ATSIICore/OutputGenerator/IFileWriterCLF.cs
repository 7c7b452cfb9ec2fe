using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSIICore.OutputGenerator
{
	/// <summary>
	/// Front and back holders are passed separately along with the continuous perfecting flag.
	/// </summary>
	public interface IFileWriterCLF
	{
        /// <summary>
        /// Will write into the file specified in "strFileName"
        /// </summary>
		void Write(string strFileName, ATSIICore.Jobs.Job job, JobAndDensityInfoHolder jobAndDensityInfoHolderFront, JobAndDensityInfoHolder jobAndDensityInfoHolderBack, 
				   bool isContinuousPerfectingEnabled );
	}
}
