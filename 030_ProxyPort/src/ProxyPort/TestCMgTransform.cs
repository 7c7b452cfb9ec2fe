using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using NUnit.Framework;

namespace ProxyPort
{
    /// <summary>
    /// Display colours the way ATSIICore's ProfileDisplayModel gets them: the generic Lab profile
    /// into the display (default RGB) profile, perceptual.
    /// </summary>
    [TestFixture]
    public class TestCMgTransform
    {
        private CMgProfileStream OpenDefault(string strName, mgColorSpace cs)
        {
            CMgProfileStream profile = new CMgProfileStream();
            profile.Open(@"C:\ST\IntelliTrax\Setup\DefaultProfiles\" + strName, mgFileAccess.MGFA_READ, mgFileShare.MGFS_DENY_WRITE);
            CMgCmmGlobalStorage.set_DefaultProfile(cs, profile);
            return profile;
        }

        private mgColor[] ToDisplay(params mgColor[] labColors)
        {
            OpenDefault("AlraLio Generic Lab Profile.icm", mgColorSpace.mgeCsLab);
            OpenDefault("AlraLio Generic RGB Profile.icm", mgColorSpace.mgeCsRgb);
            CMgProfileStream monitor = CMgCmmGlobalStorage.get_DefaultProfile(mgColorSpace.mgeCsRgb);
            CMgProfileStream[] profiles = { CMgCmmGlobalStorage.get_DefaultProfile(mgColorSpace.mgeCsLab), monitor };
            CMgTransform transform = new CMgTransform();
            transform.BuildTransform(profiles, mgRenderingIntent.mgeRiPerceptual);
            mgColor[] result = transform.TranslateColors(labColors);
            transform.Dispose();
            monitor.Dispose();
            return result;
        }

        private static mgColor Lab(double L, double a, double b)
        {
            mgColor color = new mgColor();
            color.type = mgColorType.mgeCtLab;
            color.vals.Lab.L = L;
            color.vals.Lab.a = a;
            color.vals.Lab.b = b;
            return color;
        }

        [Test]
        public void LabMidGreyIsDisplayMidGrey()
        {
            mgColor rgb = ToDisplay(Lab(50, 0, 0))[0];
            Assert.AreEqual(mgColorType.mgeCtRGB, rgb.type);
            Assert.AreEqual(119, rgb.vals.RGB.R, 1);
            Assert.AreEqual(rgb.vals.RGB.R, rgb.vals.RGB.G, 0.5);
            Assert.AreEqual(rgb.vals.RGB.R, rgb.vals.RGB.B, 0.5);
            // A second display model disposes its monitor copy; the default profiles stay usable.
            Assert.AreEqual(rgb.vals.RGB.R, ToDisplay(Lab(50, 0, 0))[0].vals.RGB.R, 1e-9);
        }

        [Test]
        public void SpectrumUnderD50GivesItsLab()
        {
            double[] wavelengths = new double[31];
            double[] refls = new double[31];
            double[] percent = new double[31];
            for (int i = 0; i < 31; i++)
            {
                wavelengths[i] = 400 + 10 * i;
                percent[i] = 10 + 60.0 * i / 30;
                refls[i] = percent[i] / 100;
            }
            mgPatchData pd = new mgPatchData();
            CMgSpectralTools.SetWavelengthes(ref pd, wavelengths);
            CMgSpectralTools.SetReflectances(ref pd, refls);
            Assert.AreEqual(mgPatchType.mgePdtSpectral31, pd.type);

            mgIlluminant ill = CMgSpectralTools.MapStdIlluminant(mgIlluminantType.mgeIltD50, mgObserver.mgeStd2Degrees);
            mgPatchData lab = CMgSpectralTools.SpectroToLab(new mgPatchData[] { pd }, mgObserver.mgeStd2Degrees, ill)[0];
            ColorStructs.CIELABCOORD expected = ColorLib.ReflToCIELab(percent, EIllumObs.D50_2);
            Assert.AreEqual(expected.L, lab.vals.Lab.L, 1e-9);
            Assert.AreEqual(expected.a, lab.vals.Lab.a, 1e-9);
            Assert.AreEqual(expected.b, lab.vals.Lab.b, 1e-9);
        }
    }
}
