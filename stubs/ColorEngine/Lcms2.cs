// Stand-in for the product's native colour engine: the LittleCMS 2 calls it does its work with (Debian liblcms2-2;
// Mono maps "lcms2" to liblcms2.so.2 through WelroLio.Core.dll.config), as 030 ProxyPort does.
using System;
using System.Runtime.InteropServices;

namespace WelroLio.Core.Interop
{
    /// <summary>
    /// A CIE Lab triple as LittleCMS takes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CmsCieLab
    {
        public double L;
        public double a;
        public double b;
    }

    /// <summary>
    /// A CIE xyY triple as LittleCMS takes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CmsCiexyY
    {
        public double x;
        public double y;
        public double Y;
    }

    internal static class Lcms2
    {
        private const string DllName = "lcms2";

        public const uint IntentRelativeColorimetric = 1;

        [DllImport(DllName)]
        public static extern IntPtr cmsCreateLab4Profile(IntPtr whitePoint);

        [DllImport(DllName)]
        public static extern IntPtr cmsCreate_sRGBProfile();

        [DllImport(DllName)]
        public static extern IntPtr cmsOpenProfileFromFile(string fileName, string access);

        [DllImport(DllName)]
        public static extern int cmsCloseProfile(IntPtr profile);

        [DllImport(DllName)]
        public static extern uint cmsGetColorSpace(IntPtr profile);

        [DllImport(DllName)]
        public static extern uint cmsFormatterForColorspaceOfProfile(IntPtr profile, uint bytes, int isFloat);

        [DllImport(DllName)]
        public static extern IntPtr cmsCreateTransform(IntPtr input, uint inputFormat, IntPtr output, uint outputFormat, uint intent, uint flags);

        [DllImport(DllName)]
        public static extern void cmsDoTransform(IntPtr transform, double[] input, double[] output, uint size);

        [DllImport(DllName)]
        public static extern void cmsDeleteTransform(IntPtr transform);

        [DllImport(DllName)]
        public static extern double cmsCIE2000DeltaE(ref CmsCieLab lab1, ref CmsCieLab lab2, double kl, double kc, double kh);

        /// <summary>primaries: red, green and blue xyY one after the other; transferFunctions: three tone curves.</summary>
        [DllImport(DllName)]
        public static extern IntPtr cmsCreateRGBProfile(ref CmsCiexyY whitePoint, CmsCiexyY[] primaries, IntPtr[] transferFunctions);

        [DllImport(DllName)]
        public static extern IntPtr cmsBuildTabulatedToneCurveFloat(IntPtr context, uint entries, float[] values);

        [DllImport(DllName)]
        public static extern void cmsFreeToneCurve(IntPtr curve);

        [DllImport(DllName)]
        public static extern int cmsSaveProfileToFile(IntPtr profile, string fileName);
    }
}
