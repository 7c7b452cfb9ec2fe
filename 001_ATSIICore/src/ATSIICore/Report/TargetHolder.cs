/*
 * Gathers target values for one action/control tolerance pair and turns them into a TarTolData
 * carrying their mean.
 */
using System.Collections.Generic;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Report
{
    internal class TargetHolder
    {
        private readonly double _action;
        private readonly double _control;
        private List<double> _targets;

        public TargetHolder(double action, double control)
        {
            _action = action;
            _control = control;
            _targets = new List<double>();
        }

        public void AddTarget(double target)
        {
            _targets.Add(target);
        }

        /// <summary>
        /// Averages the collected targets, so 1.0, 1.2 and 1.4 give 3.6 / 3 = 1.2. With no targets
        /// this is 0.0 / 0, which is NaN.
        /// </summary>
        public TarTolData CreateTarTolData()
        {
            double total = 0;
            foreach (double target in _targets)
            {
                total += target;
            }
            return new TarTolData(_action, _control, total / _targets.Count);
        }
    }
}
