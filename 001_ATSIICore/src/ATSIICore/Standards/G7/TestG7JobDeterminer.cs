/*
 * Rhino Mocks tests of G7JobDeterminer.IsStandard, which runs in stages: the IsG7Enabled setting,
 * then G7Utility.IsDensityOnly, then the StandardType of each used ink, then gray-balance checks
 * on each color bar patch signature. CreateMock makes strict mocks, so each test records exactly
 * the calls allowed, and a stage that returns false must stop all later calls. SetupImpl builds
 * five ink mocks and three patch signatures shared by the tests. The paper mock never gets an
 * expectation, so IsStandard is expected not to read it.
 */
using System.Xml.Serialization;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Collections;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSIICore.Standards.G7
{
    [TestFixture]
    public class TestG7JobDeterminer : MockTestClass
    {
        private G7Utility _g7UtilityMock;
        private G7JobDeterminer _g7JobDeterminer;
        private IConfigurationSettings _configurationSettingsMock;
        private InkWellsInterface _inkWellsMock;
        private ColorBarDefinition _colorBarMock;
        private TargetColor _paper;
        private Ink _inkMock0;
        private Ink _inkMock1;
        private Ink _inkMock2;
        private Ink _inkMock3;
        private Ink _inkMock4;
        private Ink[] _inks;
        private TPatchSignature _patchSignature0;
        private TPatchSignature _patchSignature1;
        private TPatchSignature _patchSignature2;
        private Set _patchSignatures;

        protected override void SetupImpl()
        {
            _g7UtilityMock = Mocks.CreateMock<G7Utility>();
            _configurationSettingsMock = Mocks.CreateMock<IConfigurationSettings>();
            _g7JobDeterminer = new G7JobDeterminer(_g7UtilityMock, _configurationSettingsMock);
            _inkWellsMock = Mocks.CreateMock<InkWellsInterface>();
            _colorBarMock = Mocks.CreateMock<ColorBarDefinition>();
            _paper = Mocks.CreateMock<TargetColor>();
            _inkMock0 = Mocks.CreateMock<Ink>();
            _inkMock1 = Mocks.CreateMock<Ink>();
            _inkMock2 = Mocks.CreateMock<Ink>();
            _inkMock3 = Mocks.CreateMock<Ink>();
            _inkMock4 = Mocks.CreateMock<Ink>();
            // Five inks let the tests vary how many report G7: three of five fail the ink stage,
            // and four of five pass it.
            _inks = new Ink[] {_inkMock0, _inkMock1, _inkMock2, _inkMock3, _inkMock4};
            _patchSignature0 = new TPatchSignature(EPatchType.MAGIC);
            _patchSignature1 = new TPatchSignature(EPatchType.OVERPRINT);
            _patchSignature2 = new TPatchSignature(EPatchType.TINT);
            // This is the set that GetTPatchSignaturesSet returns, and each member is passed to
            // the gray-balance checks of G7Utility.
            _patchSignatures = new Set(new TPatchSignature[] {_patchSignature0, _patchSignature1, _patchSignature2});
        }

        [Test]
        public void TestIsStandardNotEnoughG7Inks()
        {
            Expect.Call(_configurationSettingsMock.IsG7Enabled()).Return(true);
            Expect.Call(_g7UtilityMock.IsDensityOnly()).Return(false);
            Expect.Call(_inkWellsMock.GetAllUsedInks()).Return(_inks);

            Expect.Call(_inkMock0.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock1.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkMock2.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock3.StandardType).Return(EStandardType.NONE);
            Expect.Call(_inkMock4.StandardType).Return(EStandardType.G7);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_g7JobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandardMissingRequiredPatch()
        {
            Expect.Call(_configurationSettingsMock.IsG7Enabled()).Return(true);
            Expect.Call(_g7UtilityMock.IsDensityOnly()).Return(false);
            Expect.Call(_inkWellsMock.GetAllUsedInks()).Return(_inks);

            Expect.Call(_inkMock0.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock1.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock2.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock3.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock4.StandardType).Return(EStandardType.NONE);

            Expect.Call(_colorBarMock.GetTPatchSignaturesSet()).Return(_patchSignatures);
            
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature0)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightContrast(_patchSignature0)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceShadowContrast(_patchSignature0)).Return(false);
            
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature1)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightContrast(_patchSignature1)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceShadowContrast(_patchSignature1)).Return(false);
            
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature2)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightContrast(_patchSignature2)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceShadowContrast(_patchSignature2)).Return(false);

            

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_g7JobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandard()
        {
            Expect.Call(_configurationSettingsMock.IsG7Enabled()).Return(true);
            Expect.Call(_g7UtilityMock.IsDensityOnly()).Return(false);
            Expect.Call(_inkWellsMock.GetAllUsedInks()).Return(_inks);
            
            Expect.Call(_inkMock0.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock1.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock2.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock3.StandardType).Return(EStandardType.G7);
            Expect.Call(_inkMock4.StandardType).Return(EStandardType.G7);

            Expect.Call(_colorBarMock.GetTPatchSignaturesSet()).Return(_patchSignatures);

            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature0)).Return(true);

            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature1)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightContrast(_patchSignature1)).Return(true);
            
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightRange(_patchSignature2)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceHighlightContrast(_patchSignature2)).Return(false);
            Expect.Call(_g7UtilityMock.IsGrayBalanceShadowContrast(_patchSignature2)).Return(true);
            
            ReplayAndVerify(delegate
            {
                Assert.IsTrue(_g7JobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandardDensityOnly()
        {
            Expect.Call(_configurationSettingsMock.IsG7Enabled()).Return(true);
            Expect.Call(_g7UtilityMock.IsDensityOnly()).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_g7JobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }
        
        [Test]
        public void TestIsStandardConfigSettingsNotSupported()
        {
            Expect.Call(_configurationSettingsMock.IsG7Enabled()).Return(false);
            
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_g7JobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }
    }
}
