using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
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

        [SetUp]
        public void SetUp()
        {
            _service = new StandInProcess("SocialService.exe");
        }

        [TearDown]
        public void TearDown()
        {
            _service.Dispose();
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
            // Mono's application data folder follows XDG_CONFIG_HOME: a fresh one has no downloads folder yet.
            string configHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            try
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
                Assert.AreEqual(Path.Combine(configHome, "WelroLio", "DownloadedPalettes", "501.deck"), file.LocalDataFilePath);
                Assert.IsTrue(File.Exists(file.LocalDataFilePath));
                Assert.AreEqual("Completed", activityItem.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
                if (Directory.Exists(configHome))
                {
                    Directory.Delete(configHome, true);
                }
            }
        }

        [Test]
        public void AWrongPasswordLeavesTheUserSignedOut()
        {
            ISocialUtility socialUtility = CreateContainer().GetInstance<ISocialUtility>();
            ManualResetEvent ended = new ManualResetEvent(false);
            socialUtility.SignInStatusChanged += () =>
            {
                if (socialUtility.SignInStatus != OperationStatuses.Pending)
                {
                    ended.Set();
                }
            };
            bool listed = false;
            socialUtility.BeginAutoSignIn("demo", "wrong", found => listed = true);

            Assert.IsTrue(ended.WaitOne(WaitMilliseconds), "the sign-in did not end");
            Assert.AreEqual(OperationStatuses.Failed, socialUtility.SignInStatus);
            Assert.AreEqual("", socialUtility.CurrentUser);
            Assert.IsFalse(listed);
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
