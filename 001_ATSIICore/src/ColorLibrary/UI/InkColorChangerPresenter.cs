/*
 * Connects an ink-colour-changer form to its model. On construction it paints the sixteen ink-well
 * buttons from the model's inks, builds a ColorLibraryModel for the library panel, subscribes to
 * the two user controls' events and selects well 1. Picking a library colour writes an Ink into
 * the selected well and moves the selection on. The "not used" event empties the selected well and
 * also moves on. Selecting a well copies its ink's names and badge state to the form, and the
 * model's SelectedInkWell is the shared state that each handler reads or writes. A nested NUnit
 * fixture drives these handlers through mock controls, a mock form and a model built over a
 * sixteen-well mock.
 */
using System;
using System.Drawing;
using ColorBarEditor;
using ATSIICore.Inks;
using ATSIICore.ColorLibrary;
using ATSIICore.Targets;
using System.Windows.Forms;
using ColorLibrary.UI;
using ATSIICore;
using AlraLio;
using ColorEnumerations = AlraLio.ColorEnumerations;

namespace ColorLibrary.UI
{
    /// <summary>
    /// Holds no drawing code of its own; it only routes events between the form's two user controls
    /// and the ink model, and the mutable state it touches lives in the model or the controls.
    /// </summary>
    public class InkColorChangerPresenter
    {
        /// <summary>
        /// Supplies both user controls, which are read from it in Initialize; afterwards the
        /// handlers only write to it through InkName, LibraryName and XRGALogoVisible.
        /// </summary>
        readonly FrmInkColorChanger m_form;
        /// <summary>
        /// Owns the well contents and the selected-well index; every handler goes through it, so
        /// the presenter keeps no copy of either.
        /// </summary>
        readonly InkColorChangerModel m_model;
        /// <summary>
        /// Not readonly because it is assigned in Initialize, and C# only lets readonly fields be
        /// assigned in a constructor; the same holds for the next two fields.
        /// </summary>
        InkWellSelectionUserControl m_inkWellUserControl;
        ColorLibraryUserControl m_colorLibUserControl;
        /// <summary>
        /// Built in Initialize from the factory, the model's illuminant/observer, density status
        /// and application type, plus the INI file, then handed to the controller constructor and
        /// kept here.
        /// </summary>
        ColorLibraryModel m_clModel;
        /// <summary>
        /// Only passed on to ColorLibraryModel; the presenter itself never asks it for a data
        /// source.
        /// </summary>
        readonly ColorDataSourceFactory m_factory;
        /// <summary>
        /// Used once, in Initialize, to bind the library user control to m_clModel; the controller
        /// it returns is not stored.
        /// </summary>
        readonly ColorLibraryControllerConstructor m_colorLibraryControllerConstructor;
        /// <summary>
        /// Not null-checked, unlike the other constructor arguments; it is only passed on to
        /// ColorLibraryModel.
        /// </summary>
        private readonly ATS2IniFile _ats2INIFile = null;

        /// <summary>
        /// Checks four of the five arguments, stores all five, then runs Initialize, so when the
        /// constructor returns the handlers are subscribed and well 1 has been selected once.
        /// </summary>
        public InkColorChangerPresenter(FrmInkColorChanger form, InkColorChangerModel model,
                                ColorDataSourceFactory factory, ColorLibraryControllerConstructor colorLibraryControllerConstructor,
                                ATS2IniFile ats2INIFile)
        {
            // The checks run in the order form, model, factory, controller constructor, and a null
            // throws before any field is set or any event is subscribed.
            if (form == null)
                throw new ArgumentNullException("form");
            if (model == null)
                throw new ArgumentNullException("model");
            if (factory == null)
                throw new ArgumentNullException("factory");
            if (colorLibraryControllerConstructor == null)
                throw new ArgumentNullException("colorLibraryControllerConstructor");

            m_form = form;
            m_model = model;
            m_factory = factory;
            m_colorLibraryControllerConstructor = colorLibraryControllerConstructor;
            _ats2INIFile = ats2INIFile;

            // Must stay after the assignments: Initialize reads m_form, m_model, m_factory,
            // m_colorLibraryControllerConstructor and the INI field.
            Initialize();
        }

        /// <summary>
        /// Sets no fields and skips Initialize, so an instance made this way has no form, model or
        /// controls; TargetColorSelectedEventHandler is virtual, so a derived class can replace
        /// that handler.
        /// </summary>
        protected InkColorChangerPresenter()
        { }

        ///  Controller function
        void Initialize()
        {
            // Caches the two controls, paints wells 1 to 16 from the model, builds m_clModel, lets
            // the controller constructor bind the library control to it, subscribes the four
            // handlers and finally fires a selection of well 1. The subscriptions come before that
            // last call, so anything the control raises from it can reach InkWellSelectedHandler,
            // which is attached to both eInkWellSelectedEventHandler and eInkWellSelectionInfo.
            m_inkWellUserControl = m_form.InkWellSelectionUserControl;
            m_colorLibUserControl = m_form.ColorLibraryUserControl;
            m_inkWellUserControl.ButtonsAreSticky = true;
            //fill the array in ColorBarEditorUserControl with InkWells
            for (int i = 1; i <= 16; ++i)
            {
                // Wells are numbered from 1, so the loop asks for 1 through 16 inclusive; a null
                // ink leaves that button as the control already had it.
                Ink ink = m_model.GetInk(i);
                // Model inks pass through Util.ColorUtility.GetDisplayColor before reaching the
                // button, whereas TargetColorSelectedEventHandler paints with tc.GetColor()
                // directly.
                if (ink != null)
                    m_inkWellUserControl.SetInkWellColor(i, Util.ColorUtility.GetDisplayColor(ink.GetInkColor()));
            }

            //Create the target model
            m_clModel = new ColorLibraryModel(m_factory, m_model.EIllumOBS, m_model.EDensityStatus, m_model.ApplicationType, _ats2INIFile);
            //Let InkColorChanger View hold control to the current library
            m_colorLibraryControllerConstructor.GetColorLibraryController(this.m_colorLibUserControl, 
                                                                          this.m_clModel);

            //add delegate
            m_colorLibUserControl.eTargetColorSelectedEventHandler += new ColorLibraryUserControl.TargetColorSelectedEventHandler(TargetColorSelectedEventHandler);
            //add delegate
            m_inkWellUserControl.eInkWellSelectedEventHandler += new InkWellSelectionUserControl.InkWellSelectedEventHandler(InkWellSelectedHandler);
            //add delegate
            m_colorLibUserControl.eColorNotUsedEventHandler += new ColorLibraryUserControl.ColorNotUsedEventHandler(ColorNotUsedEventHandler);
            //add delegate
            m_inkWellUserControl.eInkWellSelectionInfo += new InkWellSelectionUserControl.InkWellSelectionInfoDelegate(InkWellSelectedHandler);
        
            // make inkwell1 selected by default
            m_form.InkWellSelectionUserControl.FireInkWellSelectedEvent(1);
        }

        /// <summary>
        /// Subscribed to the library control's eTargetColorSelectedEventHandler. With a well
        /// selected it paints that well, stores a new Ink built from the target colour in the model
        /// and fires selection of the next well, so consecutive picks fill consecutive wells. In
        /// the test, with well 2 selected, a pick sets well 2 and fires well 3.
        /// </summary>
        public virtual void TargetColorSelectedEventHandler(TargetColor tc)
        {
            // With SelectedInkWell at -1 the tests expect false here, so nothing is painted,
            // stored or fired.
            if (m_model.IsInkWellSelected)
            {
                m_inkWellUserControl.SetInkWellColor(m_model.SelectedInkWell, tc.GetColor());
                // The ink is written after the button is painted and before the index moves,
                // because both calls address the well through SelectedInkWell and
                // IncrementSelectedInkWell changes it.
                m_model.SetInk(m_model.SelectedInkWell, new Ink(tc));
                // IncrementSelectedInkWell advances the model's own index and returns the new
                // value (2 becomes 3 in the test); the control is then told to select that number.
                m_inkWellUserControl.FireInkWellSelectedEvent(m_model.IncrementSelectedInkWell());
            }
        }
        /// <summary>
        /// Subscribed to both well-selection events. Stores the well number in the model first and
        /// then reads that well's ink back, so GetInk sees the index just set; the number is not
        /// range-checked here, and the test passes 33.
        /// </summary>
        void InkWellSelectedHandler(int inkWell)
        {
            m_model.SelectedInkWell = inkWell;
            Ink ink = m_model.GetInk(m_model.SelectedInkWell);
            // A null ink blanks both name fields and hides the badge, so the form never keeps the
            // text of a previously selected well.
            if (ink != null)
            {
                m_form.InkName = ink.GetColorName();
                m_form.LibraryName = ink.GetColorGroupName();
                // The calibration badge shows only for ALRALIO08 inks; every other calibration
                // space type hides it.
                m_form.XRGALogoVisible = ink.GetInkColor().GetCalibrationSpaceType() == ColorEnumerations.ECalSpaceType.ALRALIO08;
            }

            else
            {
                // The test for well 33 expects exactly this branch: empty InkName, empty
                // LibraryName, badge hidden.
                m_form.InkName = "";
                m_form.LibraryName = "";
                m_form.XRGALogoVisible = false;
            }
        }

        /// <summary>
        /// Subscribed to the library control's eColorNotUsedEventHandler and shaped like
        /// TargetColorSelectedEventHandler. With a well selected it disables that well's button,
        /// removes its ink from the model and fires the next well. In the test well 2 is emptied,
        /// so GetInk(2) then returns null, and the selection moves to 3.
        /// </summary>
        void ColorNotUsedEventHandler()
        {
            if (m_model.IsInkWellSelected)
            {
                // The button is disabled before RemoveInk and before the index moves, since both
                // steps address the well by SelectedInkWell.
                m_inkWellUserControl.DisableInkWell(m_model.SelectedInkWell);
                m_model.RemoveInk(m_model.SelectedInkWell);
                m_inkWellUserControl.FireInkWellSelectedEvent(m_model.IncrementSelectedInkWell());
            }
        }


        /// <summary>
        /// Nested inside the presenter so it can read the presenter's private fields and call its
        /// private handlers directly, which a separate class could not. NUnit runs SetUp before
        /// each test, rebuilding every mock and a fresh presenter, so state set by one test does
        /// not reach the next.
        /// </summary>
        [NUnit.Framework.TestFixture]
        public class InkColorChangerControllerBaseTest
        {
            /// <summary>
            /// Built in SetUp through the public constructor, so every test starts after Initialize
            /// has already run.
            /// </summary>
            InkColorChangerPresenter m_controller;
            InkColorChangerModelMock m_modelMock;
            FrmInkColorChangerMock m_formMock;
            ColorLibraryUserControlMock m_clUserControlMock;
            InkWellSelectionUserControlMock m_inkWellSelectionMock;
            ColorDataSourceMock m_dsMock = null;
            ColorDataSourceFactoryMock m_factoryMock = null;
            ColorLibraryControllerConstructorMock m_colorLibraryControllerConstMock = null;
            /// <summary>
            /// Built from the INI library's testing factory and handed to the presenter unchanged.
            /// </summary>
            private ATS2IniFile m_ats2INIFile = null;

            [NUnit.Framework.SetUp]
            public void SetUp()
            {
                // The data-source mock is created first because the factory mock captures it in
                // its constructor.
                m_dsMock = new ColorDataSourceMock();
                m_factoryMock = new ColorDataSourceFactoryMock(m_dsMock);
                m_inkWellSelectionMock = new InkWellSelectionUserControlMock();
                m_clUserControlMock = new ColorLibraryUserControlMock();
                m_formMock = new FrmInkColorChangerMock();
                // The form mock must hold both control mocks before the presenter is built, since
                // Initialize reads them through the form's overridden properties.
                m_formMock.m_userControlMock = m_clUserControlMock;
                m_formMock.m_inkWellControlMock = m_inkWellSelectionMock;
                // Its base constructor receives a fresh InkWellsMock, so each test starts from the
                // same sixteen filled wells.
                m_modelMock = new InkColorChangerModelMock();
                m_colorLibraryControllerConstMock = new ColorLibraryControllerConstructorMock();
                m_ats2INIFile = new ATS2IniFile( new AlraLio.Utility.IniFile.TestingINIFileFactory() );

                // Runs Initialize against the mocks; the control mock's FireInkWellSelectedEvent
                // only records well 1, so no handler runs during setup.
                m_controller = new InkColorChangerPresenter(m_formMock, m_modelMock, m_factoryMock, m_colorLibraryControllerConstMock, m_ats2INIFile);
            }

            /// <summary>
            /// Checks both halves of construction: fields copied from the arguments, and
            /// Initialize's effects (library model made, controller constructor called, three
            /// handlers subscribed, well 1 fired).
            /// </summary>
            [NUnit.Framework.Test]
            public void TestConstructor()
            {
                // AreSame checks reference identity, so these pass only if the presenter stored
                // the very objects it was given.
                NUnit.Framework.Assert.AreSame(m_modelMock, m_controller.m_model);
                NUnit.Framework.Assert.AreSame(m_formMock, m_controller.m_form);
                NUnit.Framework.Assert.IsNotNull(m_controller.m_factory);
                NUnit.Framework.Assert.IsNotNull(m_controller.m_clModel);
                NUnit.Framework.Assert.IsNotNull(m_controller.m_colorLibUserControl);
                NUnit.Framework.Assert.IsNotNull(m_controller.m_inkWellUserControl);
                NUnit.Framework.Assert.IsNotNull(m_controller.m_colorLibraryControllerConstructor);
                // Only proves GetColorLibraryController was called; the mock returns null and the
                // presenter does not use the result.
                NUnit.Framework.Assert.IsTrue(m_colorLibraryControllerConstMock.m_bGetColorLibConrollerCalled);
                NUnit.Framework.Assert.IsTrue(m_clUserControlMock.IseTargetColorSelectedEventHandlerSet);
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.IseInkWellSelectedEventHandlerSet);
                NUnit.Framework.Assert.IsTrue(m_clUserControlMock.IseColorNotUsedEventHandler);
                // The mock records the number instead of raising the event, so this and the next
                // assertion see the call Initialize made, not a handler's effect.
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled);
                NUnit.Framework.Assert.AreEqual(1, m_inkWellSelectionMock.m_iInkWellFired);
            }

            /// <summary>
            /// ExpectedException makes the test pass only if the constructor throws
            /// ArgumentNullException.
            /// </summary>
            [NUnit.Framework.Test]
            [NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
            public void TestConstructorNullModel()
            {
                // The form argument is valid, so the form check passes and the model check is the
                // one that throws.
                new InkColorChangerPresenter(m_formMock, null, m_factoryMock, m_colorLibraryControllerConstMock,
                                                       m_ats2INIFile);
            }

            [NUnit.Framework.Test]
            [NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
            public void TestConstructorNullForm()
            {
                // A null form fails the first check, before the model or factory is looked at.
                new InkColorChangerPresenter(null, m_modelMock, m_factoryMock, m_colorLibraryControllerConstMock,
                                                       m_ats2INIFile);
            }

            [NUnit.Framework.Test]
            [NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
            public void TestConstructorNullFactory()
            {
                // Form and model are valid, so the factory check, third in order, is the one that
                // throws.
                new InkColorChangerPresenter(m_formMock, m_modelMock, null, m_colorLibraryControllerConstMock,
                                                       m_ats2INIFile);
            }

            /// <summary>
            /// Calls the private handler with a well number outside 1 to 16; the assertions expect
            /// the model to keep 33 and the form to show the empty, no-badge state.
            /// </summary>
            [NUnit.Framework.Test]
            public void TestInkWellSelectedHandler()
            {
                m_controller.InkWellSelectedHandler(33);
                NUnit.Framework.Assert.AreEqual(33, m_modelMock.SelectedInkWell);
                NUnit.Framework.Assert.AreEqual("", m_formMock.m_strInkWellInformation);
                NUnit.Framework.Assert.AreEqual("", m_formMock.m_libraryName);
                NUnit.Framework.Assert.IsFalse(m_formMock.XRGALogoVisibleValue);
            }

            [NUnit.Framework.Test]
            public void TestTargetColorSelectedEventHandler()
            {
                // Only the ink built from this target colour matters to the assertions, which
                // compare it with what the model stores in well 2.
                TargetColor t = TargetColor.CreateSolid("", "Mock Color Library", new ATSIICore.ColorData(new double[31], ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08));
                // Setting the index directly on the model makes IsInkWellSelected true without
                // going through the control.
                m_modelMock.SelectedInkWell = 2;
                // Both flags are already true after SetUp, which painted all sixteen wells and
                // fired well 1, so they are cleared to isolate this call.
                m_inkWellSelectionMock.m_bSetInkWellColorCalled = false;
                m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled = false;
                
                m_controller.TargetColorSelectedEventHandler(t);
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.m_bSetInkWellColorCalled);
                NUnit.Framework.Assert.AreEqual(2, m_inkWellSelectionMock.m_iInkWell);
                // new Ink(t) is a second instance, so this passes only through Ink.Equals, not
                // through reference identity.
                NUnit.Framework.Assert.IsTrue(new Ink(t).Equals(m_modelMock.GetInk(2)));
                // Shows the model's own index moved from 2 to 3, separately from the number sent
                // to the control below.
                NUnit.Framework.Assert.AreEqual(3, m_modelMock.SelectedInkWell);
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled);
                NUnit.Framework.Assert.AreEqual(3,m_inkWellSelectionMock.m_iInkWellFired);
            }

            /// <summary>
            /// With the index at -1 nothing may change; the last assertion checks that well 2 still
            /// holds its mock ink rather than the picked colour.
            /// </summary>
            [NUnit.Framework.Test]
            public void TestTargetColorSelectedEventHandlerNoTargetColorWellSelected()
            {
                TargetColor t = TargetColor.CreateSolid("", "Mock Color Library", new ATSIICore.ColorData(new double[31], ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08));
                // -1 is the value these tests use for "no well selected".
                m_modelMock.SelectedInkWell = -1;
                m_inkWellSelectionMock.m_bSetInkWellColorCalled = false;
                m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled = false;
        
                m_controller.TargetColorSelectedEventHandler(t);
                NUnit.Framework.Assert.IsFalse(m_inkWellSelectionMock.m_bSetInkWellColorCalled);
                NUnit.Framework.Assert.IsFalse(m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled);
                NUnit.Framework.Assert.IsFalse(new Ink(t).Equals(m_modelMock.GetInk(2)));
            }

            /// <summary>
            /// Well 2 starts filled by InkWellsMock, so a passing run shows the handler emptied it
            /// and moved on.
            /// </summary>
            [NUnit.Framework.Test]
            public void TestColorNotUsedEventHandler()
            {
                m_modelMock.SelectedInkWell = 2;
                m_inkWellSelectionMock.m_bSetInkWellColorCalled = false;
                m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled = false;
                // Calls the private handler directly, as the library control's event would.
                m_controller.ColorNotUsedEventHandler();
                
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.m_bDisableInkWellCalled);
                NUnit.Framework.Assert.AreEqual(2, m_inkWellSelectionMock.m_iInkWell);
                // Null here shows RemoveInk emptied well 2 in the model, not only on the control.
                NUnit.Framework.Assert.IsNull(m_modelMock.GetInk(2));
                NUnit.Framework.Assert.AreEqual(3, m_modelMock.SelectedInkWell);
                NUnit.Framework.Assert.IsTrue(m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled);
                NUnit.Framework.Assert.AreEqual(3, m_inkWellSelectionMock.m_iInkWellFired);
            }

            /// <summary>
            /// With no selection the handler must leave the model alone; wells 1 to 6 are
            /// spot-checked as still filled.
            /// </summary>
            [NUnit.Framework.Test]
            public void TestColorNotUsedEventHandlerNotSelected()
            {
                m_modelMock.SelectedInkWell = -1;
                m_inkWellSelectionMock.m_bSetInkWellColorCalled = false;
                m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled = false;
                m_controller.ColorNotUsedEventHandler();

                NUnit.Framework.Assert.IsFalse(m_inkWellSelectionMock.m_bSetInkWellColorCalled);
                NUnit.Framework.Assert.IsFalse(m_inkWellSelectionMock.m_bFireInkWellSelectedEventCalled);
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(1));
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(2));
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(3));
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(4));
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(5));
                NUnit.Framework.Assert.IsNotNull(m_modelMock.GetInk(6));
            }

            /// <summary>
            /// Stands in for the library panel: it overrides both events the presenter subscribes
            /// to so the tests can see whether a handler was attached, and turns
            /// FireTargetColorSelectedEvent and SelectLibrary into recorders.
            /// </summary>
            public class ColorLibraryUserControlMock : ColorLibraryUserControl
            {
                public TargetColor m_firedTargetColor;
                public bool m_bFireTargetColorSelectedEventCalled;
                public bool m_bSelectLibraryCalled;
                /// <summary>
                /// Overriding a field-like event gives this class its own backing delegate, which
                /// is what the properties below compare with null.
                /// </summary>
                public override event TargetColorSelectedEventHandler eTargetColorSelectedEventHandler;
                public override event ColorNotUsedEventHandler eColorNotUsedEventHandler;

                /// <summary>
                /// True once any handler is attached; after Initialize that handler is the
                /// presenter's ColorNotUsedEventHandler.
                /// </summary>
                public bool IseColorNotUsedEventHandler
                {
                    get{return eColorNotUsedEventHandler != null;}
                }
                public bool IseTargetColorSelectedEventHandlerSet
                { get { return eTargetColorSelectedEventHandler != null; } }

                /// <summary>
                /// Stores the colour and sets a flag instead of notifying subscribers, so calling
                /// it never reaches the presenter.
                /// </summary>
                public override void FireTargetColorSelectedEvent(TargetColor tc)
                {
                    m_bFireTargetColorSelectedEventCalled = true;
                    m_firedTargetColor = tc;
                }

                public override void SelectLibrary(int iIndexOfSelectedLib)
                {
                    m_bSelectLibraryCalled = true;
                }

            }

            /// <summary>
            /// Stands in for the well buttons. Only eInkWellSelectedEventHandler is overridden;
            /// eInkWellSelectionInfo stays with the base class, so the tests do not observe that
            /// subscription.
            /// </summary>
            public class InkWellSelectionUserControlMock : InkWellSelectionUserControl
            {
                public override event InkWellSelectionUserControl.InkWellSelectedEventHandler eInkWellSelectedEventHandler;
                public bool m_bSetInkWellColorCalled;
                public int m_iInkWell;
                public Color m_color;
                public bool m_bDisableInkWellCalled;
                public bool m_bFireInkWellSelectedEventCalled;
                public int m_iInkWellFired;

                public bool IseInkWellSelectedEventHandlerSet
                {
                    get { return eInkWellSelectedEventHandler != null; }
                }
                
                /// <summary>
                /// m_iInkWell is shared by SetInkWellColor and DisableInkWell, so it holds the well
                /// from whichever was called last; after SetUp it is 16.
                /// </summary>
                public override void SetInkWellColor(int inkWellNumber, Color inkWellColor)
                {
                    m_bSetInkWellColorCalled = true;
                    m_iInkWell = inkWellNumber;
                    m_color = inkWellColor;
                }
                public override void DisableInkWell(int iInkWellNumber)
                {
                    m_bDisableInkWellCalled = true;
                    m_iInkWell = iInkWellNumber;
                }

                /// <summary>
                /// Records instead of raising eInkWellSelectedEventHandler, so the presenter's
                /// InkWellSelectedHandler is not re-entered and the tests can set SelectedInkWell
                /// themselves.
                /// </summary>
                public override void FireInkWellSelectedEvent(int inkWell)
                {
                    m_bFireInkWellSelectedEventCalled = true;
                    m_iInkWellFired = inkWell;
                }
            }

            /// <summary>
            /// The real model class over a fresh InkWellsMock, built with D50_2, STATUS_T and
            /// INTELLITRAX.
            /// </summary>
            public class InkColorChangerModelMock : InkColorChangerModel
            {
                public InkColorChangerModelMock() : 
                    base(new InkWellsMock(), ColorEnumerations.EIllumObs.D50_2, 
                    ColorEnumerations.EDensityStatus.STATUS_T, EApplicationType.INTELLITRAX)
                {
                }
            }

            /// <summary>
            /// The three write-only properties store into public fields the tests read, and the two
            /// control properties return whatever SetUp assigned, which is how Initialize receives
            /// the control mocks.
            /// </summary>
            public class FrmInkColorChangerMock : FrmInkColorChanger
            {
                public string m_libraryName;
                public bool XRGALogoVisibleValue;
                public bool m_bDisposeCalled;
                public string m_strInkWellInformation;
                public ColorLibraryUserControlMock m_userControlMock;
                public InkWellSelectionUserControlMock m_inkWellControlMock;

                public FrmInkColorChangerMock() : base(false) { }

                /// <summary>
                /// Sets the name of the Ink Color library on the InkColor Changer Form's
                /// bottom info box/line.
                /// </summary>
                public override string LibraryName
                {
                    set { m_libraryName = value; }
                }

                /// <summary>
                /// Sets the Ink Color library's "XRGA" logo visible on the InkColor Changer Form's
                /// bottom info box/line.
                /// </summary>
                public override bool XRGALogoVisible
                {
                    set { XRGALogoVisibleValue = value; }
                }

                /// <summary>
                /// Only records the call; it does not call the base Dispose.
                /// </summary>
                protected override void Dispose ( bool disposing )
                {
                    m_bDisposeCalled = true;
                }

                public override string InkName
                {
                    set { m_strInkWellInformation = value; }
                }

                /// <summary>
                /// Returns null until SetUp assigns m_userControlMock, so that must happen before
                /// the presenter is constructed.
                /// </summary>
                public override ColorLibraryUserControl ColorLibraryUserControl
                {
                    get
                    {
                        return m_userControlMock;
                    }
                }

                public override InkWellSelectionUserControl InkWellSelectionUserControl
                {
                    get
                    {
                        return m_inkWellControlMock;
                    }
                }
            }

            /// <summary>
            /// Records that the presenter asked for a controller and returns null, so no real
            /// ColorLibraryController is created in these tests.
            /// </summary>
            public class ColorLibraryControllerConstructorMock : ColorLibraryControllerConstructor
            {
                public bool m_bGetColorLibConrollerCalled = false;
                public override ColorLibraryController GetColorLibraryController(ColorLibraryUserControl userControl, ColorLibraryModel colorModel)
                {
                    m_bGetColorLibConrollerCalled = true;
                    return null;
                }                
            }
            
            /// <summary>
            /// Fills all 16 wells. Each ink carries 31 reflectance values under D50 and status E,
            /// all ALRALIO08, so the badge would show for any of them.
            /// </summary>
            public class InkWellsMock : InkWellsInterface
            {
                public InkWellsMock():base()
                {
                    // Each of wells 1 to 16 gets exactly one FillInk call, though well 6 is filled
                    // before wells 4 and 5; the same six inks recur in call order, so most wells
                    // hold a copy of an earlier ink.
                    this.FillInk(new Ink("Yellow", "Mock Color Library", ColorEnumerations.EDensityResponse.YELLOW_RESPONSE, new ATSIICore.ColorData(new double[] { 3.63f, 3.34f, 3.33f, 3.46f, 3.73f, 4.65f, 5.56f, 8.74f, 13.44f, 27.42f, 48.03f, 63.89f, 73.97f, 77.26f, 77.08f, 76.58f, 76.15f, 76.47f, 76.99f, 77.32f, 77.71f, 78.41f, 78.98f, 78.88f, 78.66f, 78.7f, 78.98f, 79.76f, 80.57f, 80.99f, 81.14 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 1);
                    this.FillInk(new Ink("Magenta", "Mock Color Library", ColorEnumerations.EDensityResponse.MAGENTA_RESPONSE, new ATSIICore.ColorData(new double[] { 21.44f, 28.24f, 33.52f, 33.63f, 30.99f, 24.85f, 21.43f, 16.39f, 12.89f, 10.50f, 8.43f, 6.34f, 4.85f, 4.56f, 4.57f, 4.14f, 4.59f, 7.07f, 13.45f, 28.17f, 44.69f, 57.83f, 67.86f, 72.37f, 74.21f, 75.34f, 75.96f, 77.17f, 78.27f, 78.93f, 79.26 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 2);
                    this.FillInk(new Ink("Cyan", "Mock Color Library", ColorEnumerations.EDensityResponse.CYAN_RESPONSE, new ATSIICore.ColorData(new double[] { 24.7f, 35.45f, 45.69f, 55.35f, 60.93f, 65.6f, 66.16f, 66.61f, 65.27f, 64.66f, 61.21f, 56.48f, 50.04f, 41.48f, 32.46f, 23.87f, 16.7f, 12.84f, 10.66f, 9.11f, 8.24f, 7.77f, 7.65f, 7.71f, 8.05f, 8.9f, 9.7f, 9.91f, 9.75f, 9.29f, 8.5f }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 3);
                    this.FillInk(new Ink("Silver", "Mock Color Library", ColorEnumerations.EDensityResponse.VISUAL_RESPONSE, new ATSIICore.ColorData(new double[] { 21.65f, 23.32f, 25.79f, 26.43f, 26.5f, 26.35f, 26.24f, 26.18f, 26.2f, 26.19f, 26.13f, 26.08f, 25.99f, 25.82f, 25.88f, 25.78f, 25.64f, 24.59f, 24.59f, 25.59f, 25.58f, 25.52f, 25.43f, 25.33f, 25.24f, 25.19f, 25.14f, 25.01f, 24.85f, 24.72f, 24.59 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 6);
                    this.FillInk(new Ink("DarkCyan", "Mock Color Library", ColorEnumerations.EDensityResponse.CYAN_RESPONSE, new ATSIICore.ColorData(new double[] { 16.34f, 24.41f, 29.92f, 34.87f, 39.26f, 41f, 40.01f, 36.96f, 31.11f, 26.43f, 20.78f, 15.9f, 11.84f, 8.46f, 5.73f, 3.71f, 2.32f, 1.53f, 1.14f, 0.93f, 0.85f, 0.84f, 0.89f, 0.94f, 1.06f, 1.35f, 1.65f, 1.85f, 1.93f, 1.84f, 1.61 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 4);
                    this.FillInk(new Ink("Black", "Mock Color Library", ColorEnumerations.EDensityResponse.VISUAL_RESPONSE, new ATSIICore.ColorData(new double[] { 2.65f, 2.46f, 2.43f, 2.53f, 2.67f, 2.94f, 3.07f, 3.25f, 3.32f, 3.46f, 3.34f, 3.1f, 2.89f, 2.86f, 2.71f, 2.51f, 2.4f, 2.65f, 2.94f, 3.02f, 3f, 2.89f, 2.79f, 2.83f, 2.96f, 3.24f, 3.49f, 3.54f, 3.47f, 3.33f, 3.12 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 5);
                    this.FillInk(new Ink("Yellow", "Mock Color Library", ColorEnumerations.EDensityResponse.YELLOW_RESPONSE, new ATSIICore.ColorData(new double[] { 3.63f, 3.34f, 3.33f, 3.46f, 3.73f, 4.65f, 5.56f, 8.74f, 13.44f, 27.42f, 48.03f, 63.89f, 73.97f, 77.26f, 77.08f, 76.58f, 76.15f, 76.47f, 76.99f, 77.32f, 77.71f, 78.41f, 78.98f, 78.88f, 78.66f, 78.7f, 78.98f, 79.76f, 80.57f, 80.99f, 81.14 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 7);
                    this.FillInk(new Ink("Magenta", "Mock Color Library", ColorEnumerations.EDensityResponse.MAGENTA_RESPONSE, new ATSIICore.ColorData(new double[] { 21.44f, 28.24f, 33.52f, 33.63f, 30.99f, 24.85f, 21.43f, 16.39f, 12.89f, 10.50f, 8.43f, 6.34f, 4.85f, 4.56f, 4.57f, 4.14f, 4.59f, 7.07f, 13.45f, 28.17f, 44.69f, 57.83f, 67.86f, 72.37f, 74.21f, 75.34f, 75.96f, 77.17f, 78.27f, 78.93f, 79.26 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 8);
                    this.FillInk(new Ink("Cyan", "Mock Color Library", ColorEnumerations.EDensityResponse.CYAN_RESPONSE, new ATSIICore.ColorData(new double[] { 24.7f, 35.45f, 45.69f, 55.35f, 60.93f, 65.6f, 66.16f, 66.61f, 65.27f, 64.66f, 61.21f, 56.48f, 50.04f, 41.48f, 32.46f, 23.87f, 16.7f, 12.84f, 10.66f, 9.11f, 8.24f, 7.77f, 7.65f, 7.71f, 8.05f, 8.9f, 9.7f, 9.91f, 9.75f, 9.29f, 8.5f }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 9);
                    this.FillInk(new Ink("Silver", "Mock Color Library", ColorEnumerations.EDensityResponse.VISUAL_RESPONSE, new ATSIICore.ColorData(new double[] { 21.65f, 23.32f, 25.79f, 26.43f, 26.5f, 26.35f, 26.24f, 26.18f, 26.2f, 26.19f, 26.13f, 26.08f, 25.99f, 25.82f, 25.88f, 25.78f, 25.64f, 24.59f, 24.59f, 25.59f, 25.58f, 25.52f, 25.43f, 25.33f, 25.24f, 25.19f, 25.14f, 25.01f, 24.85f, 24.72f, 24.59 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 10);
                    this.FillInk(new Ink("DarkCyan", "Mock Color Library", ColorEnumerations.EDensityResponse.CYAN_RESPONSE, new ATSIICore.ColorData(new double[] { 16.34f, 24.41f, 29.92f, 34.87f, 39.26f, 41f, 40.01f, 36.96f, 31.11f, 26.43f, 20.78f, 15.9f, 11.84f, 8.46f, 5.73f, 3.71f, 2.32f, 1.53f, 1.14f, 0.93f, 0.85f, 0.84f, 0.89f, 0.94f, 1.06f, 1.35f, 1.65f, 1.85f, 1.93f, 1.84f, 1.61 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 11);
                    this.FillInk(new Ink("Black", "Mock Color Library", ColorEnumerations.EDensityResponse.VISUAL_RESPONSE, new ATSIICore.ColorData(new double[] { 2.65f, 2.46f, 2.43f, 2.53f, 2.67f, 2.94f, 3.07f, 3.25f, 3.32f, 3.46f, 3.34f, 3.1f, 2.89f, 2.86f, 2.71f, 2.51f, 2.4f, 2.65f, 2.94f, 3.02f, 3f, 2.89f, 2.79f, 2.83f, 2.96f, 3.24f, 3.49f, 3.54f, 3.47f, 3.33f, 3.12 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 12);
                    this.FillInk(new Ink("Yellow", "Mock Color Library", ColorEnumerations.EDensityResponse.YELLOW_RESPONSE, new ATSIICore.ColorData(new double[] { 3.63f, 3.34f, 3.33f, 3.46f, 3.73f, 4.65f, 5.56f, 8.74f, 13.44f, 27.42f, 48.03f, 63.89f, 73.97f, 77.26f, 77.08f, 76.58f, 76.15f, 76.47f, 76.99f, 77.32f, 77.71f, 78.41f, 78.98f, 78.88f, 78.66f, 78.7f, 78.98f, 79.76f, 80.57f, 80.99f, 81.14 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 13);
                    this.FillInk(new Ink("Magenta", "Mock Color Library", ColorEnumerations.EDensityResponse.MAGENTA_RESPONSE, new ATSIICore.ColorData(new double[] { 21.44f, 28.24f, 33.52f, 33.63f, 30.99f, 24.85f, 21.43f, 16.39f, 12.89f, 10.50f, 8.43f, 6.34f, 4.85f, 4.56f, 4.57f, 4.14f, 4.59f, 7.07f, 13.45f, 28.17f, 44.69f, 57.83f, 67.86f, 72.37f, 74.21f, 75.34f, 75.96f, 77.17f, 78.27f, 78.93f, 79.26 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 14);
                    this.FillInk(new Ink("Cyan", "Mock Color Library", ColorEnumerations.EDensityResponse.CYAN_RESPONSE, new ATSIICore.ColorData(new double[] { 24.7f, 35.45f, 45.69f, 55.35f, 60.93f, 65.6f, 66.16f, 66.61f, 65.27f, 64.66f, 61.21f, 56.48f, 50.04f, 41.48f, 32.46f, 23.87f, 16.7f, 12.84f, 10.66f, 9.11f, 8.24f, 7.77f, 7.65f, 7.71f, 8.05f, 8.9f, 9.7f, 9.91f, 9.75f, 9.29f, 8.5f }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 15);
                    this.FillInk(new Ink("Silver", "Mock Color Library", ColorEnumerations.EDensityResponse.VISUAL_RESPONSE, new ATSIICore.ColorData(new double[] { 21.65f, 23.32f, 25.79f, 26.43f, 26.5f, 26.35f, 26.24f, 26.18f, 26.2f, 26.19f, 26.13f, 26.08f, 25.99f, 25.82f, 25.88f, 25.78f, 25.64f, 24.59f, 24.59f, 25.59f, 25.58f, 25.52f, 25.43f, 25.33f, 25.24f, 25.19f, 25.14f, 25.01f, 24.85f, 24.72f, 24.59 }, ColorEnumerations.EIllumObs.D50_2, ColorEnumerations.EDensityStatus.STATUS_E, ColorEnumerations.ECalSpaceType.ALRALIO08), ATSIICore.Targets.EStandardType.NONE), 16);
                }
			}

            /// <summary>
            /// Hands back the one data source given to it, whatever illuminant, status or
            /// application type is asked for.
            /// </summary>
            public class ColorDataSourceFactoryMock : ColorDataSourceFactory
            {
                private ColorDataSource m_ds;
                public ColorDataSourceFactoryMock(ColorDataSource dataSource)
                {
                    m_ds = dataSource;
                }
                public override ColorDataSource CreateTemplateColorDataSource(ColorEnumerations.EIllumObs illumObs, 
                    ColorEnumerations.EDensityStatus densityStatus, EApplicationType applicationType)
                {
                    return m_ds;
                }
            }

            /// <summary>
            /// Every write reports -1 or does nothing, every list or load returns null, deletion is
            /// never allowed and HasTargetColor always answers true, so nothing can be stored in it
            /// or read back from it.
            /// </summary>
            public class ColorDataSourceMock : ColorDataSource
            {
                public override int AddColor(string strGroupName, Ink ink)
                {
                    return -1;
                }
                public override int RenameTargetColor(string strColorGroupName, string strColorName, string strNewColorName)
                {
                    return -1;
                }

                public override int RenameColorGroup(string strCurrentName, string strNewName)
                {
                    return -1;
                }

                public override bool CanDeleteColor(string strColorGroupName, string strColorName)
                {
                    return false;
                }
                public override bool CanDeleteColorGroup(string strColorGroupName)
                {
                    return false;
                }
                public override int AddColorGroup(string strColorGroupName)
                {
                    return -1;
                }
                public override void DeleteColor(string strColorGroupName, string strColorName)
                {
                    return;
                }
                public override void DeleteColorGroup(string strColorGroupName)
                {
                    return;
                }
                public override System.Collections.ArrayList ListColorGroupNames()
                {
                    return null ;
                }
                public override TargetColor LoadTargetColor(string strColorName, string strColorGroupName)
                {
                    return null;
                }
                public override System.Collections.ArrayList ListTargetColorNames(string strColorGroupName, ColorBar.EPatchType patchType)
                {
                    return null;
                }
                public override System.Collections.ArrayList ListInkNames(string strColorGroupName)
                {
                    return null;
                }
                public override Ink LoadInk(string strColorGroupName, string strColorName)
                {
                    return null;
                }
                
                public override ATSIICore.Inks.InkDefinition LoadInkDefinition(string name)
                {
                    return null;
                }
                
                public override int StoreInkDefinition(ATSIICore.Inks.InkDefinition inkDefn)
                {
                    return -1;
                }
                
                /// <summary>
                /// The one positive answer in the mock: any name and group pair is reported as
                /// present.
                /// </summary>
                public override bool HasTargetColor(string strColorName, string strColorGroupName)
                {
                    return true;
                }
            }
		}
    }
}
