/*
 * Classifies a difference value against two tolerance bands. It returns StatusControlExceeded
 * outside the control range, otherwise StatusActionExceeded outside the action range, otherwise
 * StatusOK. Control is checked first, so it wins when both bands are exceeded. Limits are
 * exclusive, so a value equal to a limit counts as inside.
 */
namespace ATSIICore.TargetTolerance
{
    public class ToleranceStatusEvaluator
    {
        public virtual EToleranceStatus EvaluateToleranceStatus(double dDiffVal, double dControlMax, double dControlMin, double dActionMax, 
                                                                double dActionMin)
        {
            if (IsStatusControlExceeded(dDiffVal, dControlMax, dControlMin))
                return EToleranceStatus.StatusControlExceeded;
            else if (IsStatusActionExceeded(dDiffVal, dActionMax, dActionMin))
                return EToleranceStatus.StatusActionExceeded;
            else
                return EToleranceStatus.StatusOK;
        }

        private bool IsStatusActionExceeded(double dDiffVal, double dActionMax, double dActionMin)
        {
            if (dDiffVal > dActionMax || dDiffVal < dActionMin)
                return true;
            else
                return false;
        }

        private bool IsStatusControlExceeded(double dDiffVal, double dControlMax, double dControlMin)
        {
            if (dDiffVal > dControlMax || dDiffVal < dControlMin)
                return true;
            else
                return false;
        }

        public virtual bool IsStatusActionExceeded(double dDiffVal, double dActionMax)
        {
            // The two-argument overloads use a symmetric band of ±max: max 2 flags 2.5 and −2.5
            // but not 2.
            return IsStatusActionExceeded(dDiffVal, dActionMax, -dActionMax);
        }

        public virtual bool IsStatusControlExceeded(double dDiffVal, double dControlMax)
        {
            return IsStatusControlExceeded(dDiffVal, dControlMax, -dControlMax);
        }
    }
}
