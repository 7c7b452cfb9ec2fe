/*
 * Supplies fixed default widths and heights for profiling target patches in small, medium and DP
 * sizes; small and medium share one width and differ only in height, while the DP patch is square.
 */
namespace ATSIICore.Profiling
{
    public class ProfileTargetPatch
    {
        public static double DefaultPatchWidthSmall
        {
            get { return 3.17646706; }
        }

        public static double DefaultPatchHeigthSmall
        {
            get { return 2.1; }
        }

        public static double DefaultPatchWidthMedium
        {
            get { return 3.17646706; }
        }

        public static double DefaultPatchHeightMedium
        {
            get { return 3.35; }
        }

        public static double DefaultPatchWidthDP
        {
            get { return 3.53; }
        }

        public static double DefaultPatchHeightDP
        {
            get { return 3.53; }
        }
    }//end class
}//end namespace
