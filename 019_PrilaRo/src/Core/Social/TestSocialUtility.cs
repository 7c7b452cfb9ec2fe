using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using PrilaRo.Core.Config;
using PrilaRo.Views;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;

namespace PrilaRo.Core.Social
{
    /// <summary>
    /// The social client (SocialUtility over the WCF proxy webtoolsSoapClient), resolved from the
    /// application's container, against the social service stand-in whose address is the options'
    /// SocialServiceUrl. Sign-in is the automatic one the palette list watcher starts: it goes on to
    /// fetch the list of files shared with the user.
    /// </summary>
    [TestFixture]
    public class TestSocialUtility
    {
        private const int WaitMilliseconds = 30000;

        private StandInProcess _service;
        private string _configHome;
        private string _oldConfigHome;

        [SetUp]
        public void SetUp()
        {
            _service = new StandInProcess("SocialService.exe");
            // Mono's application data folder follows XDG_CONFIG_HOME: each test starts on a new user data folder.
            _configHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        }

        [TearDown]
        public void TearDown()
        {
            _service.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            if (Directory.Exists(_configHome))
            {
                Directory.Delete(_configHome, true);
            }
        }

        private InjectionContainer CreateContainer()
        {
            InjectionContainer container = StandInProcess.CreateAppContainer();
            // The message boxes are WPF's, which Mono lacks; the automatic sign-in shows none.
            container.RegisterSingletonInstance<IDialogShower>(null);
            container.GetInstance<IOptionsModel>().SetValue(new OptionItem<string>("SocialServiceUrl", null), _service.Url);
            return container;
        }

        private static IList<ISocialFileReference> SignInAndListFiles(ISocialUtility socialUtility, string userName, string password)
        {
            IList<ISocialFileReference> files = null;
            ManualResetEvent listed = new ManualResetEvent(false);
            socialUtility.BeginAutoSignIn(userName, password, found =>
            {
                files = found;
                listed.Set();
            });
            Assert.IsTrue(listed.WaitOne(WaitMilliseconds), "no file list came");
            return files;
        }

        [Test]
        public void ADownloadActivityWritesTheFileIntoTheDownloadsFolderOfANewUserDataFolder()
        {
            InjectionContainer container = CreateContainer();
            // The activity item's pictures are WPF's; the download shows none.
            container.RegisterSingletonInstance<IImageCache>(null);
            ISocialFileReference file = SignInAndListFiles(container.GetInstance<ISocialUtility>(), "demo", "demo-password").Single();
            ISocialFileDownloadActivityItem activityItem = container.GetInstance<ISocialFileDownloadActivityItem, ISocialFileReference>(file);
            ManualResetEvent completed = new ManualResetEvent(false);
            activityItem.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "Message")
                {
                    completed.Set();
                }
            };
            activityItem.BeginDownload();

            Assert.IsTrue(completed.WaitOne(WaitMilliseconds), "the download did not end");
            Assert.AreEqual(Path.Combine(_configHome, "WelroLio", "DownloadedPalettes", "501.deck"), file.LocalDataFilePath);
            Assert.IsTrue(File.Exists(file.LocalDataFilePath));
            Assert.AreEqual("Completed", activityItem.Message);
        }

        /// <summary>
        /// The next start's automatic sign-in (the palette list watcher's, once the palettes are loaded) with the
        /// credentials the sign-in dialog saved at this one.
        /// </summary>
        private ISocialUtility SignInAtTheNextStart(string userName, string password)
        {
            IPcmOptionsModel options = CreateContainer().GetInstance<IPcmOptionsModel>();
            options.LastMyZenviraUserName = userName;
            options.LastMyZenviraPassword = password;
            options.Save();

            InjectionContainer container = CreateContainer();
            // The window offering the files found is WPF's; these users have none waiting.
            container.RegisterSingletonInstance<ISocialDownloadsAvailableViewModel>(null);
            ISocialUtility socialUtility = container.GetInstance<ISocialUtility>();
            ManualResetEvent ended = new ManualResetEvent(false);
            socialUtility.SignInStatusChanged += () =>
            {
                if (socialUtility.SignInStatus != OperationStatuses.Pending)
                {
                    ended.Set();
                }
            };
            container.GetInstance<ISocialAutoSignInModel>().BeginAutoSignIn();
            Assert.IsTrue(ended.WaitOne(WaitMilliseconds), "the sign-in did not end");
            return socialUtility;
        }

        [Test]
        public void CredentialsSavedAtOneStartSignInAtTheNext()
        {
            ISocialUtility socialUtility = SignInAtTheNextStart("sam@localhost", "sam-password");
            Assert.AreEqual(OperationStatuses.Succeeded, socialUtility.SignInStatus);
            Assert.AreEqual("sam@localhost", socialUtility.CurrentUser);
        }

        [Test]
        public void AWrongPasswordLeavesTheUserSignedOut()
        {
            ISocialUtility socialUtility = SignInAtTheNextStart("demo", "wrong");
            Assert.AreEqual(OperationStatuses.Failed, socialUtility.SignInStatus);
            Assert.AreEqual("", socialUtility.CurrentUser);
        }

        [Test]
        public void AnUploadedPaletteReachesTheRecipientsList()
        {
            ISocialUtility sender = CreateContainer().GetInstance<ISocialUtility>();
            SignInAndListFiles(sender, "demo", "demo-password");
            string path = Path.Combine(Path.GetTempPath(), "TestSocialUtilityUpload.deck");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            bool? failed = null;
            ManualResetEvent uploaded = new ManualResetEvent(false);
            try
            {
                sender.UploadFile(path, "Autumn", new[] { "sam@localhost" }, null, (uploadedPath, uploadFailed) =>
                {
                    failed = uploadFailed;
                    uploaded.Set();
                });
                Assert.IsTrue(uploaded.WaitOne(WaitMilliseconds), "the upload did not end");
            }
            finally
            {
                File.Delete(path);
            }
            Assert.AreEqual(false, failed);

            ISocialUtility recipient = CreateContainer().GetInstance<ISocialUtility>();
            ISocialFileReference received = SignInAndListFiles(recipient, "sam@localhost", "sam-password").Single();
            Assert.AreEqual("Autumn", received.Name);
            Assert.AreEqual("demo", received.FromCustomerName);
        }
    }
}
