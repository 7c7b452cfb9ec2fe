using NUnit.Framework;
using WelroLio.Core.Config.AppLevelModel;

namespace WelroLio.Core.Config
{
    [TestFixture]
    public class TestAppLevelModel
    {
        /// <summary>An application level that sets its company site and no web addresses, as PrilaRo's does.</summary>
        private class CompanyAppLevel : AppLevelModelPluginBase
        {
            public CompanyAppLevel()
            {
                AddCustomValue(AppLevelItems.CompanyUrl, "http://www.colorvendor.example");
            }

            public override string Title { get { return "PrilaRo"; } }
            public override string SuiteTitle { get { return "PrilaRo"; } }
        }

        [Test]
        public void TheHelpMenusWebAddressesLieUnderTheCompanySite()
        {
            IAppLevelModel appLevel = new CompanyAppLevel();

            foreach (string url in new[] { appLevel.ZenviraLiveUrl, appLevel.MyZenviraUrl, appLevel.MyZenviraITunesUrl, appLevel.MyZenviraPlayUrl })
            {
                StringAssert.StartsWith("http://www.colorvendor.example/", url);
            }
        }
    }
}
