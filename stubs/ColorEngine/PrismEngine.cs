// Stand-in for the product's native display-colour engine "Prism" (not in the repo; not Microsoft Prism): starting
// it checks that LittleCMS, which the stand-in does its work with, can be loaded; its display targets are the colours
// a display profile is measured from (see XRDisplayProfile.cs, which reads the measurements in this order).
using System;
using System.Collections.Generic;
using WelroLio.Core.Config;
using WelroLio.Core.Interop;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// Starts the colour engine: false when its colour library can't be loaded on this machine.
    /// </summary>
    [InjectedSingleton]
    public class PrismBootstapper : IPrismBootstapper
    {
        private readonly ILogger _logger;

        public PrismBootstapper(ILogger logger)
        {
            _logger = logger;
        }

        public bool InitializePrism()
        {
            try
            {
                Lcms2.cmsCloseProfile(Lcms2.cmsCreate_sRGBProfile());
                _logger.Debug("Colour engine started");
                return true;
            }
            catch (DllNotFoundException exc)
            {
                _logger.ErrorFormat("The colour engine's library could not be loaded: {0}", exc.Message);
                return false;
            }
        }
    }
}

namespace WelroLio.Core
{
    /// <summary>
    /// The display targets: white, black, then red, green and blue each at a third, two thirds and full.
    /// </summary>
    [InjectedSingleton]
    public class PrismWrapper : IPrismWrapper
    {
        public static readonly double[] TargetLevels = { 85, 170, 255 };

        public IList<double[]> GetDisplayTargetRgbValues()
        {
            List<double[]> targets = new List<double[]> { new double[] { 255, 255, 255 }, new double[] { 0, 0, 0 } };
            for (int channel = 0; channel < 3; channel++)
            {
                foreach (double level in TargetLevels)
                {
                    double[] target = new double[3];
                    target[channel] = level;
                    targets.Add(target);
                }
            }
            return targets;
        }
    }
}
