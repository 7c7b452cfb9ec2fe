using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using PrilaRo.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// The ZenviraLive client (web service, object factory, stored credentials, download utility),
    /// resolved from the application's container, against the ZenviraLive service stand-in whose
    /// address is set in the options' server list. The application itself runs these requests only
    /// behind the time-trapper check, which stays refused; these tests start behind it.
    /// </summary>
    [TestFixture]
    public class TestZenviraLiveWebService
    {
        private StandInProcess _service;
        private InjectionContainer _container;
        private IPcmOptionsModel _options;
        private IZenviraLiveWebService _webService;

        [SetUp]
        public void SetUp()
        {
            _service = new StandInProcess("ZenviraLiveService.exe");
            _container = StandInProcess.CreateAppContainer();
            _options = _container.GetInstance<IPcmOptionsModel>();
            _options.ZenviraLiveServers = new List<string> { _service.Url };
            _options.ZenviraLiveUserName = "demo";
            _options.ZenviraLivePassword = "demo-password";
            _webService = _container.GetInstance<IZenviraLiveWebService>();
        }

        [TearDown]
        public void TearDown()
        {
            _service.Dispose();
        }

        [Test]
        public void SignsInWithTheStoredCredentialsAndListsThePalettes()
        {
            _webService.Credentials = _container.GetInstance<IPcmCredentialsModel>().StoredCredentials;
            Assert.AreEqual(WebServiceRequestResult.Success, _webService.CanConnectWithCredentials());

            IList<IZenviraLivePalette> palettes = _webService.Palettes;
            Assert.AreEqual(2, palettes.Count);
            IZenviraLivePalette master = palettes[0];
            Assert.AreEqual(new Guid("c2a7e5d1-9f40-4b3c-8e6a-1d5b7f2c9e33"), master.ID);
            Assert.AreEqual("ZENVIRA Two Colours Coated", master.Name);
            Assert.AreEqual(3, master.LibraryRevisionNumber);
            Assert.AreEqual(ObjectStatuses.Live, master.Status);
            Assert.IsTrue(master.IsMasterPalette);
            Assert.AreEqual(new DateTime(2024, 1, 10), master.ModificationDate);

            IBrandOwner owner = _webService.BrandOwners.Single(brandOwner => brandOwner.ID == master.BrandOwnerID);
            Assert.AreEqual("ZENVIRA", owner.Name);
        }

        [Test]
        public void ABrandOwnerIsFoundByItsId()
        {
            _webService.Credentials = _container.GetInstance<IPcmCredentialsModel>().StoredCredentials;
            Guid harbourInks = new Guid("8f3e2a71-0c5b-4d6e-b9a4-2c7d1e6f0a22");
            Assert.AreEqual("Harbour Inks", _webService.GetBrandOwnerForId(harbourInks).Name);
        }

        [Test]
        public void AWrongPasswordFailsWithTheServiceErrorText()
        {
            _options.ZenviraLivePassword = "wrong";
            List<ZenviraLiveWebServiceError> errors = new List<ZenviraLiveWebServiceError>();
            List<string> documents = new List<string>();
            _webService.ErrorReceived += errors.Add;
            _webService.XmlDocumentReceived += documents.Add;
            _webService.ShouldPublishXmlDocumentReceivedEvents = true;
            _webService.Credentials = _container.GetInstance<IPcmCredentialsModel>().StoredCredentials;

            Assert.AreEqual(WebServiceRequestResult.Failure, _webService.CanConnectWithCredentials());
            Assert.AreEqual(new[] { ZenviraLiveWebServiceError.InvalidUserIdPassword }, errors);
            StringAssert.Contains("The password of user [demo] is wrong", documents.Single());
            // The list requests answer with the same error document, which holds no palettes.
            Assert.AreEqual(0, _webService.Palettes.Count);
        }

        [Test]
        public void NoStoredPasswordMeansNoStoredCredentials()
        {
            _options.RemoveZenviraLivePassword();
            Assert.IsNull(_container.GetInstance<IPcmCredentialsModel>().StoredCredentials);
        }

        [Test]
        public void ADownloadedPaletteLandsAsAPaletteFile()
        {
            _webService.Credentials = _container.GetInstance<IPcmCredentialsModel>().StoredCredentials;
            IZenviraLiveUtility utility = _container.GetInstance<IZenviraLiveUtility>();

            CompressedFileDownloadResult result = utility.DownloadPaletteToTempFile("C2A7E5D1-9F40-4B3C-8E6A-1D5B7F2C9E33", false);
            try
            {
                Assert.IsNotNull(result);
                Assert.AreEqual(".cxf", Path.GetExtension(result.DecompressedFilePath));
                IList<IPalette> palettes = _container.GetInstance<IFileImporterExporter>().ImportPaletteFile(
                    result.DecompressedFilePath, PaletteOrigins.ZenviraLive, PaletteTypes.Real | PaletteTypes.Static);
                Assert.AreEqual(new[] { "ZENVIRA 101 C", "ZENVIRA 202 C" }, palettes[0].Colors.Select(color => color.Name).ToArray());
                Assert.AreEqual(38.1, palettes[0].Colors[1].ColorValues.D50Lab.L, 1e-9);
            }
            finally
            {
                if (result != null)
                {
                    File.Delete(result.DecompressedFilePath);
                }
            }
        }

        [Test]
        public void AnUnknownPaletteGivesNoDownload()
        {
            _webService.Credentials = _container.GetInstance<IPcmCredentialsModel>().StoredCredentials;
            Assert.IsNull(_container.GetInstance<IZenviraLiveUtility>().DownloadPaletteToTempFile(Guid.NewGuid().ToString(), false));
        }
    }
}
