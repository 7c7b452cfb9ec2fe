/*
 * Checks that TargetShower opens the ink and paper target editors with the right setup. Each test
 * builds a shower over strict mocks, records the calls the editor view and handheld helper must
 * receive, then opens the editor and expects DialogResult.OK. The expected OK button text,
 * save-and-create-another visibility and handheld listener calls come from the test's flags and
 * editable lists, by the same rules the shower is expected to apply.
 */
namespace ATSIICore.UI
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using ATSIICore.Measurement;
	using ATSIICore.Targets;
	using ATSIICore.TargetTolerance;
	using ATSIICore.Util;
	using ATSIICore.WideTolerance;
	using Handheld;
	using NUnit.Framework;
	using AlraLio;
	using AlraLio.ColorEnumerations;
	using AlraLio.Utility;
	using Rhino.Mocks;

	#region Unit Tests
	/// <summary>
	/// TargetShowerTest
	/// </summary>
	[TestFixture]
    public class TargetShowerTest : AlraLio.Utility.Rhino.MockTestClass
    {
        /// <summary>
        /// Editor factories and views stand in for the real dialogs, so the shower's calls on them
        /// can be recorded and checked.
        /// </summary>
        DlgTargetInkEditorFactory _dlgTargetInkEditorFactoryMock;
        DlgTargetPaperEditorFactory _dlgTargetPaperEditorFactoryMock;
        IHandheldEventHelper _handheldEventHelperMock;
        ITargetInkEditorView _dlgTargetInkEditorMock;
        ITargetPaperEditorView _dlgTargetPaperEditorMock;
        InstrumentOptions _instrumentOptionsMock;
        ATS2IniFile _ats2IniFileMock;
        ICurrentSystemCalSpaceType _currentSystemCalSpaceMock;


        /// <summary>
        /// Attribute types handed to the editor as editable; only the target list has an entry, so
        /// every test runs with editing allowed.
        /// </summary>
        List<EAttributeType> _editableTargets;
        List<EAttributeType> _editableActionTolerances;
        List<EAttributeType> _editableControlTolerances;

        protected override void SetupImpl()
        {
            _dlgTargetInkEditorFactoryMock = Mocks.CreateMock<DlgTargetInkEditorFactory>();
            _dlgTargetPaperEditorFactoryMock = Mocks.CreateMock<DlgTargetPaperEditorFactory>();
            _handheldEventHelperMock = Mocks.CreateMock<IHandheldEventHelper>();
            _instrumentOptionsMock = Mocks.CreateMock<InstrumentOptions>();
            _ats2IniFileMock = Mocks.CreateMock<ATS2IniFile>();
            _currentSystemCalSpaceMock = Mocks.CreateMock<ICurrentSystemCalSpaceType>();
            _dlgTargetInkEditorMock = Mocks.CreateMock<ITargetInkEditorView>();
            _dlgTargetPaperEditorMock = Mocks.CreateMock<ITargetPaperEditorView>();

            _editableTargets = new List<EAttributeType>();
            _editableTargets.Add(EAttributeType.ATTRIBUTE_VERBAL_COLOR);
            _editableActionTolerances = new List<EAttributeType>();
            _editableControlTolerances = new List<EAttributeType>();
        }

        /// <summary>
        /// Passes null as the first constructor argument and the given editor flag, with the mocks
        /// from SetupImpl for everything else.
        /// </summary>
        private TargetShower CreateTargetShower(bool madeForEditors)
        {
            return new TargetShower(null, madeForEditors, _dlgTargetInkEditorFactoryMock,
               _dlgTargetPaperEditorFactoryMock, _handheldEventHelperMock, _instrumentOptionsMock,
               _currentSystemCalSpaceMock, _ats2IniFileMock);
        }

        /// <summary>
        /// Builds a solid ink target from a 31-value color array and four halftone values; the
        /// tests only pass it through, so its contents are never checked.
        /// </summary>
        static TargetInk CreateTargetInk()
        {
            TargetColor targetColor = TargetColor.CreateSolid("Frosty", "TheSnowMan", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), EDensityResponse.VISUAL_RESPONSE);

            int[] halftone = new int[] { 50, 75, 80, 30 };
            
            
            return new TargetInk(targetColor, halftone, EDeltaECalculation.LABCH, new TargetInk.TargetInkTest.ValidPrintContrastMock());
        }

        [Test]
        public void TestPopupTargetInkEditorReadOnly()
        {
            // Arguments: update scan allowed, made for editors, save-and-create-another not
            // allowed.
            this.AssertPopupInkEditor(true, true, false, _editableTargets, _editableActionTolerances, _editableControlTolerances);
        }

        [Test]
        public void TestPopupTargetInkEditorDoNotAllowUpdateScan()
        {
            // Arguments: update scan not allowed, made for editors, save-and-create-another
            // allowed.
            this.AssertPopupInkEditor(false, true, true, _editableTargets, _editableActionTolerances, _editableControlTolerances);
        }

        [Test]
        public void TestPopupTargetInkEditorAllowUpdateScan()
        {
            // Arguments: update scan allowed, not made for editors, save-and-create-another
            // allowed.
            this.AssertPopupInkEditor(true, false, true, _editableTargets, _editableActionTolerances, _editableControlTolerances);
        }

        [Test]
        public void TestPopupTargetInkEditorDoNotAllowCreateAnother()
        {
            this.AssertPopupInkEditor(true, false, true, _editableTargets, _editableActionTolerances, _editableControlTolerances);
        }
        
        /// <summary>
        /// Records the full call sequence expected from PopupTargetInkEditor for the given flags,
        /// then calls it once and checks the dialog result.
        /// </summary>
        private void AssertPopupInkEditor(bool bAllowUpdateScan, bool bMadeForEditors, bool allowSaveAndCreateAnother,
            List<EAttributeType> editableTargetTypes, List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes)
        {
            TargetShower targetShower = CreateTargetShower(bMadeForEditors);
            TargetInk targetInk = TargetShowerTest.CreateTargetInk();

            // The ink editor factory must receive the shower itself, the same instance created
            // above.
            Expect.Call(_dlgTargetInkEditorFactoryMock.CreateDlgTargetInkEditor(targetShower)).Return(_dlgTargetInkEditorMock);
            _dlgTargetInkEditorMock.SetTargetInk(targetInk);
            _dlgTargetInkEditorMock.SetEditableTarTols(editableTargetTypes, editableActionToleranceTypes,
                editableControlToleranceTypes);
            // Editing counts as allowed when any of the three lists has an entry; with one target
            // type and two empty lists it is true.
            bool allowEditing = editableTargetTypes.Count > 0 || editableActionToleranceTypes.Count > 0 ||
                editableControlToleranceTypes.Count > 0;
            _dlgTargetInkEditorMock.SetFilterEditable(bMadeForEditors);
            // Visible only when both flags hold; the read-only test passes made for editors true
            // and create-another false, so false is expected.
            _dlgTargetInkEditorMock.SetSaveAndCreateAnotherVisible(bMadeForEditors && allowSaveAndCreateAnother);

            // The OK button reads SAVE only for an editor build with something editable; the tests
            // that pass made for editors false expect OK.
            if (bMadeForEditors && allowEditing)
            {
                _dlgTargetInkEditorMock.SetOKButtonText("SAVE");
            }
            else
            {
                _dlgTargetInkEditorMock.SetOKButtonText("OK");
            }

            // The handheld listener is set up only when update scan is allowed; arguments are
            // ignored, so only the call itself is checked.
            if (bAllowUpdateScan)
            {
                _handheldEventHelperMock.ConfigureHandheldListener(null, null, _dlgTargetInkEditorMock, _dlgTargetInkEditorMock,
                    _instrumentOptionsMock, _currentSystemCalSpaceMock, _ats2IniFileMock);
                LastCall.IgnoreArguments();
            }

            // The expected value is read from ApplicationOptions while recording, so it must not
            // change before the shower reads it.
            _dlgTargetInkEditorMock.SetDensityVisibleControls(ApplicationOptions.IsDensityOnly());

            Expect.Call(_dlgTargetInkEditorMock.ShowDialog()).Return(DialogResult.OK);

            // After the dialog closes, the shower is expected to read CreateAnotherTargetNext; the
            // paper path records no such read.
            Expect.Call(_dlgTargetInkEditorMock.CreateAnotherTargetNext).Return(true);

            // A listener added before the dialog must be removed after it closes.
            if (bAllowUpdateScan)
            {
                _handheldEventHelperMock.RemoveHandheldListener(null);
                LastCall.IgnoreArguments();
            }
        
            ReplayAndVerify(delegate
            {
                DialogResult result = targetShower.PopupTargetInkEditor(targetInk, bAllowUpdateScan,
                    allowSaveAndCreateAnother, editableTargetTypes, editableActionToleranceTypes, editableControlToleranceTypes);
                Assert.AreEqual(DialogResult.OK, result);
            });

        }

        [Test]
        public void TestPopupTargetPaperEditorDoNotAllowUpdateScan()
        {
            // Arguments: made for editors, lab change allowed, update scan not allowed.
            AssertPopupPaperEditor(true, true, false, _editableTargets,
                _editableActionTolerances, _editableControlTolerances);
        }

        [Test]
        public void TestPopupTargetPaperEditorAllowUpdateScan()
        {
            // Arguments: not made for editors, lab change allowed, update scan allowed.
            AssertPopupPaperEditor(false, true, true, _editableTargets,
                _editableActionTolerances, _editableControlTolerances);
        }

        [Test]
        public void TestPopupTargetPaperEditorReadOnly()
        {
            AssertPopupPaperEditor(true, true, false, _editableTargets,
                _editableActionTolerances, _editableControlTolerances);
        }

        /// <summary>
        /// Mirrors the ink helper for the paper editor, with the flags ordered made-for-editors,
        /// allow-lab-change, update-scan; it has no save-and-create-another step.
        /// </summary>
        private void AssertPopupPaperEditor(bool madeForEditors, bool allowLabChange, bool bAllowUpdateScan, 
            List<EAttributeType> editableTargetTypes, List<EAttributeType> editableActionToleranceTypes, 
            List<EAttributeType> editableControlToleranceTypes)
        {
            TargetShower targetShower = CreateTargetShower(madeForEditors);
            TargetPaper targetPaper = CreateTargetPaper();

            // Unlike the ink factory, the paper editor factory takes no arguments.
            Expect.Call(_dlgTargetPaperEditorFactoryMock.CreateDlgTargetPaperEditor()).Return(_dlgTargetPaperEditorMock);
            _dlgTargetPaperEditorMock.SetTargetPaper(targetPaper);
            _dlgTargetPaperEditorMock.SetEditableTarTols(allowLabChange, editableTargetTypes,
                editableActionToleranceTypes, editableControlToleranceTypes);
            _dlgTargetPaperEditorMock.SetFilterEditable(madeForEditors);
            bool allowEditing = editableTargetTypes.Count > 0 || editableActionToleranceTypes.Count > 0 ||
                editableControlToleranceTypes.Count > 0;
            if (madeForEditors && allowEditing)
            {
                _dlgTargetPaperEditorMock.SetOKButtonText("SAVE");
            }
            else
            {
                _dlgTargetPaperEditorMock.SetOKButtonText("OK");
            }

            if (bAllowUpdateScan)
            {
                _handheldEventHelperMock.ConfigureHandheldListener(null, null, _dlgTargetPaperEditorMock, _dlgTargetPaperEditorMock,
                    _instrumentOptionsMock, _currentSystemCalSpaceMock, _ats2IniFileMock);
                LastCall.IgnoreArguments();
            }

            _dlgTargetPaperEditorMock.SetDensityVisibleControls(ApplicationOptions.IsDensityOnly());

            Expect.Call(_dlgTargetPaperEditorMock.ShowDialog()).Return(DialogResult.OK);

            if (bAllowUpdateScan)
            {
                _handheldEventHelperMock.RemoveHandheldListener(null);
                LastCall.IgnoreArguments();
            }

            ReplayAndVerify(delegate
            {
                // Calls the shower with true as the second argument and the test's update-scan
                // flag as the third.
                DialogResult result = targetShower.PopupTargetPaperEditor(targetPaper, true, bAllowUpdateScan,
                    editableTargetTypes, editableActionToleranceTypes, editableControlToleranceTypes);
                Assert.AreEqual(DialogResult.OK, result);
            });
        }

        /// <summary>
        /// Builds a paper target from a 31-value color array with CIE 94 delta E calculation; it is
        /// only passed through.
        /// </summary>
        private static TargetPaper CreateTargetPaper()
        {
            return new TargetPaper(TargetColor.CreatePaper("dr", "c", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), EDensityResponse.VISUAL_RESPONSE), EDeltaECalculation.CIE_94); 
        }
    }
	#endregion
}
