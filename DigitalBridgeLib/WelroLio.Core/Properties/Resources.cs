using System.Globalization;
using System.Resources;

namespace WelroLio.Properties
{
    /// <summary>
    /// The library's strings (Properties/Resources.resx).
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("WelroLio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Cgats_Quark_export_comment { get { return ResourceManager.GetString("Cgats_Quark_export_comment", Culture); } }
        public static string Cgats_Quark_export_copyright_format { get { return ResourceManager.GetString("Cgats_Quark_export_copyright_format", Culture); } }
        public static string ColorSpace_Lab { get { return ResourceManager.GetString("ColorSpace_Lab", Culture); } }
        public static string ColorSpace_sRgb { get { return ResourceManager.GetString("ColorSpace_sRgb", Culture); } }
        public static string ColorSpace_Html { get { return ResourceManager.GetString("ColorSpace_Html", Culture); } }
        public static string ColorSpace_Rgb { get { return ResourceManager.GetString("ColorSpace_Rgb", Culture); } }
        public static string ColorSpace_Cmyk { get { return ResourceManager.GetString("ColorSpace_Cmyk", Culture); } }
        public static string ColorSpace_FiveColor { get { return ResourceManager.GetString("ColorSpace_FiveColor", Culture); } }
        public static string ColorSpace_SixColor { get { return ResourceManager.GetString("ColorSpace_SixColor", Culture); } }
        public static string ColorSpace_SevenColor { get { return ResourceManager.GetString("ColorSpace_SevenColor", Culture); } }
        public static string ColorSpace_EightColor { get { return ResourceManager.GetString("ColorSpace_EightColor", Culture); } }
        public static string SocialUtility_ErrorSigningIntoSocial { get { return ResourceManager.GetString("SocialUtility_ErrorSigningIntoSocial", Culture); } }
        public static string SocialUtility_ErrorSigningIntoSocialTitle { get { return ResourceManager.GetString("SocialUtility_ErrorSigningIntoSocialTitle", Culture); } }
        public static string SocialUtility_ErrorCheckingForDownloads { get { return ResourceManager.GetString("SocialUtility_ErrorCheckingForDownloads", Culture); } }
        public static string SocialUtility_ErrorDownloadingFile { get { return ResourceManager.GetString("SocialUtility_ErrorDownloadingFile", Culture); } }
        public static string Error { get { return ResourceManager.GetString("Error", Culture); } }
        public static string NoColorMatchCaption { get { return ResourceManager.GetString("NoColorMatchCaption", Culture); } }
        public static string NoAcceptableColorMatch { get { return ResourceManager.GetString("NoAcceptableColorMatch", Culture); } }
        public static string AboutDialog_Text { get { return ResourceManager.GetString("AboutDialog_Text", Culture); } }
        public static string Button_OK { get { return ResourceManager.GetString("Button_OK", Culture); } }
        public static string Button_Yes { get { return ResourceManager.GetString("Button_Yes", Culture); } }
        public static string Button_No { get { return ResourceManager.GetString("Button_No", Culture); } }
        public static string DoNotRemindMe { get { return ResourceManager.GetString("DoNotRemindMe", Culture); } }
        public static string DeltaETolerance_DefaultName { get { return ResourceManager.GetString("DeltaETolerance_DefaultName", Culture); } }
        public static string Error_BasicAppErrorMessage { get { return ResourceManager.GetString("Error_BasicAppErrorMessage", Culture); } }
        public static string WorkflowAutoRunLauncher_PromptTitle { get { return ResourceManager.GetString("WorkflowAutoRunLauncher_PromptTitle", Culture); } }
        public static string WorkflowAutoRunLauncher_PromptText { get { return ResourceManager.GetString("WorkflowAutoRunLauncher_PromptText", Culture); } }
        public static string WorkflowAutoRunLauncher_Run { get { return ResourceManager.GetString("WorkflowAutoRunLauncher_Run", Culture); } }
        public static string WorkflowAutoRunLauncher_Skip { get { return ResourceManager.GetString("WorkflowAutoRunLauncher_Skip", Culture); } }
        public static string HelpDocLauncher_DocumentNotFound { get { return ResourceManager.GetString("HelpDocLauncher_DocumentNotFound", Culture); } }
    }
}
