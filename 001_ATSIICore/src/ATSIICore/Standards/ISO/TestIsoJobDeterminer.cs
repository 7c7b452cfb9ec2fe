/*
 * Rhino Mocks tests of IsoJobDeterminer.IsStandard, whose expectations show three stages: the
 * IsISOEnabled setting, then the paper's StandardType, then the StandardType of each used ink.
 * Strict mocks fail on calls that were not recorded, so a stage that returns false must stop later
 * calls. The color bar mock, never given an expectation, must not be read. The determiner is built
 * with only the settings mock.
 */
using System.Xml.Serialization;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSIICore.Standards.ISO
{
    [TestFixture]
    public class TestIsoJobDeterminer : MockTestClass
    {
        private IsoJobDeterminer _isoJobDeterminer;
        private IConfigurationSettings _configSettingsMock;

        private InkWellsInterface _inkWellsMock;
        private ColorBarDefinition _colorBarMock;
        private TargetColor _paper;
        private Ink _inkMock0;
        private Ink _inkMock1;
        private Ink _inkMock2;
        private Ink _inkMock3;
        private Ink[] _inks;

        protected override void SetupImpl()
        {
            _configSettingsMock = Mocks.CreateMock<IConfigurationSettings>();

            _isoJobDeterminer = new IsoJobDeterminer(_configSettingsMock);
            _inkWellsMock = Mocks.CreateMock<InkWellsInterface>();
            _colorBarMock = Mocks.CreateMock<ColorBarDefinition>();
            _paper = Mocks.CreateMock<TargetColor>();
            _inkMock0 = Mocks.CreateMock<Ink>();
            _inkMock1 = Mocks.CreateMock<Ink>();
            _inkMock2 = Mocks.CreateMock<Ink>();
            _inkMock3 = Mocks.CreateMock<Ink>();
            _inks = new Ink[] {_inkMock0, _inkMock1, _inkMock2, _inkMock3};
        }

        [Test]
        public void TestIsStandard()
        {
            Expect.Call(_configSettingsMock.IsISOEnabled()).Return(true);

            // The paper and all four inks report ISO, the one case in this fixture that returns
            // true.
            Expect.Call(_paper.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkWellsMock.GetAllUsedInks()).Return(_inks);
            Expect.Call(_inkMock0.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkMock1.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkMock2.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkMock3.StandardType).Return(EStandardType.ISO);

            ReplayAndVerify(delegate
            {
                Assert.IsTrue(_isoJobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandardNonIsoInkNotOK()
        {
            Expect.Call(_configSettingsMock.IsISOEnabled()).Return(true);

            Expect.Call(_paper.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkWellsMock.GetAllUsedInks()).Return(_inks);
            Expect.Call(_inkMock0.StandardType).Return(EStandardType.ISO);
            // One ink reporting NONE among four is enough to make the result false.
            Expect.Call(_inkMock1.StandardType).Return(EStandardType.NONE);
            Expect.Call(_inkMock2.StandardType).Return(EStandardType.ISO);
            Expect.Call(_inkMock3.StandardType).Return(EStandardType.ISO);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_isoJobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandardPaperMustBeIso()
        {
            Expect.Call(_configSettingsMock.IsISOEnabled()).Return(true);

            // A paper of another standard ends the check before the inks are fetched.
            Expect.Call(_paper.StandardType).Return(EStandardType.G7);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_isoJobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }

        [Test]
        public void TestIsStandardConfigSettingsNotISO()
        {
            // With ISO disabled, neither the paper nor the inks are consulted.
            Expect.Call(_configSettingsMock.IsISOEnabled()).Return(false);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(_isoJobDeterminer.IsStandard(_inkWellsMock, _colorBarMock, _paper));
            });
        }


        [Test]
        public void TestStandardType()
        {
            // StandardType is read without recording or replaying any mock expectations, so it is
            // expected to need no collaborator.
            Assert.AreEqual(EStandardType.ISO, _isoJobDeterminer.StandardType);
        }
    }
}
