/*
 * Fills a tabbed control with the detail panels that fit the selected target, and relays change
 * events from those panels and from the tab control. The panels are static and shared by all
 * instances. BuildDetailPanels creates them once on a worker thread through CreateDetailPanels.
 * LoadTarTolDetails then joins that thread, clears the tabs, initializes and adds the panel or
 * panels for the target's type, and reloads every tab. BuildDetailPanels must run before the first
 * load, because joining a null m_thBuildPanels throws NullReferenceException. Panel change events
 * pass through the static OnModifiedSelectedTarget to the most recently created controller, and a
 * nested NUnit fixture tests the flow with mock panels and a mock tab control.
 */
using System;
using System.Threading;
using AlraLio.Threading;
using NUnit.Framework;

using ATSIICore.Targets;
using ATSIICore.UI.TargetDetailPanels;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;
using Rhino.Mocks;
using System.Windows.Forms;
using System.Collections;

namespace ATSIICore.UI
{
    /// <summary>
    /// Instances come only from CreateTarTolDetailsController, which uses the private constructor,
    /// or from the protected parameterless constructor in a subclass.
    /// </summary>
    public class TarTolDetailsController : ITarTolDetailsController
    {
        #region Member variables

        /// <summary>
        /// Holds the controller made by the latest CreateTarTolDetailsController call; each call
        /// replaces it, and only this instance receives panel change events.
        /// </summary>
        private static TarTolDetailsController _instance;

        /// <summary>
        /// These panel fields are static and shared by every controller; they stay null until
        /// CreateDetailPanels assigns them on the worker thread.
        /// </summary>
        private static PnlTarTolDetails3ColorOverprint m_pnl3ColorOverprint = null;
        private static PnlTarTolDetailsGrayBalance m_pnlGrayBalance = null;
        private static PnlTarTolDetailsInk m_pnlInk = null;
        /// <summary>
        /// Both expanded panels have the same type; CreateDetailPanels sets TargetMode true on this
        /// one and false on the tolerances one, and ink targets with more than three tints use the
        /// pair.
        /// </summary>
        private static PnlTarTolDetailsExpanded m_pnlInkTargets = null;
        private static PnlTarTolDetailsExpanded m_pnlInkTolerances = null;
        private static PnlTarTolDetailsOverprint m_pnlOverprint = null;
        private static PnlTarTolDetailsPaper m_pnlPaper = null;
        /// <summary>
        /// Worker thread that builds the panels. BuildDetailPanels assigns it once, and
        /// LoadTarTolDetails joins it before touching any panel.
        /// </summary>
        private static Thread m_thBuildPanels = null;

        /// <summary>
        /// Set only by the private constructor; the protected test constructor leaves it null.
        /// </summary>
        private readonly ITabbedControl m_tabControl;
        /// <summary>
        /// The target last passed to LoadTarTolDetails; OnModifiedSelectedTarget hands this object
        /// to eModifiedSelectedTarget subscribers.
        /// </summary>
        private Target _target;

        #endregion

        #region Events

        /// <summary>
        /// Raised with no arguments whenever the tab control fires eModifyFired.
        /// </summary>
        public event ModifyTarget eModifyTarget;
        /// <summary>
        /// Raised with the current target whenever any shared panel reports a change.
        /// </summary>
        public event ModifiedTarget eModifiedSelectedTarget;

        #endregion

        #region Constructors

        /// <summary>
        /// Rejects a null tab control and subscribes to its eModifyFired, so from then on the tab
        /// control holds a reference to this controller.
        /// </summary>
        private TarTolDetailsController(ITabbedControl tabControl)
        {
            if (tabControl == null)
                throw new ArgumentNullException("tabControl");

            m_tabControl = tabControl;
            m_tabControl.eModifyFired += ModifyTargetHandler;
        }

        #region Test Constructor

        /// <summary>
        /// Leaves m_tabControl null and subscribes to nothing, so a subclass built this way has no
        /// tab control for LoadTarTolDetails or ReloadCurrentTabs unless it overrides them; both
        /// are virtual.
        /// </summary>
        protected TarTolDetailsController()
        {
            // For testing.
        }

        #endregion

        #endregion

        #region Public/Protected methods
        /// <summary>
        /// Replaces the tab contents with the panel or panels for inTarget's type, initializes them
        /// with the target, and then reloads every tab. A null inTarget throws before any state
        /// changes.
        /// </summary>
        public virtual void LoadTarTolDetails(Target inTarget, IValidPrintContrast validPrintContrast)
        {
            if (inTarget == null)
                throw new ArgumentNullException("inTarget");

            // Stored first, so any panel change reported from here on is passed on with this
            // target.
            _target = inTarget;

            // Blocks until the worker has created and scaled every panel, so none of the static
            // panel fields is still null below. Once the thread has finished, Join returns at
            // once, so only the first load can wait.
            m_thBuildPanels.Join();

            // Clears the previous target's panels so the tab control shows only the ones added
            // below.
            m_tabControl.RemoveAllTabs();

            // Each cast assumes TargetType matches the concrete class; a mismatch throws
            // InvalidCastException.
            switch (_target.TargetType)
            {
                case ETargetType.INK:
                    TargetInk targetInk = (TargetInk)_target;

                    // Length 0 to 3 uses the single ink panel; for example, an empty array gives
                    // length 0 and goes here, while { 1, 2, 3, 4 } gives length 4 and takes the
                    // two expanded panels.
                    if (targetInk.TintPercentages.Length <= 3)
                    {
                        m_pnlInk.Initialize(targetInk, validPrintContrast);
                        m_tabControl.AddTabPage(m_pnlInk);
                    }
                    else
                    {
                        // Both expanded panels get the same target and contrast checker and go
                        // into two named tabs, whose titles come from the resource keys TARGETS
                        // and TOLERANCES.
                        m_pnlInkTargets.Initialize(targetInk, validPrintContrast);
                        m_pnlInkTolerances.Initialize(targetInk, validPrintContrast);
                        m_tabControl.AddTabPage(m_pnlInkTargets, ResourceBundleATSIICore.GetResourceBundle().GetString("TARGETS"));
                        m_tabControl.AddTabPage(m_pnlInkTolerances, ResourceBundleATSIICore.GetResourceBundle().GetString("TOLERANCES"));
                    }
                    break;
                // The overprint, gray balance and paper panels take only the target;
                // validPrintContrast is used only in the ink branch.
                case ETargetType.TWO_COLOR_OVERPRINT:
                    m_pnlOverprint.Initialize((TargetOverprint)_target);
                    m_tabControl.AddTabPage(m_pnlOverprint);
                    break;
                case ETargetType.THREE_COLOR_OVERPRINT:
                    m_pnl3ColorOverprint.Initialize((Target3ColorOverprint)_target);
                    m_tabControl.AddTabPage(m_pnl3ColorOverprint);   
                    break;
                case ETargetType.GRAY_BALANCE:
                    m_pnlGrayBalance.Initialize((TargetGrayBalance)_target);
                    m_tabControl.AddTabPage(m_pnlGrayBalance);   
                    break;
                case ETargetType.PAPER:
                    m_pnlPaper.Initialize((TargetPaper)_target);
                    m_tabControl.AddTabPage(m_pnlPaper);
                    break;
                // An unmatched type adds no tab, so the tab control stays empty after
                // RemoveAllTabs and ReloadCurrentTabs finds nothing to reload.
                default:
                    break;
            }

            // Runs after the panels have been initialized and added, so each visible tab refreshes
            // from the new target.
            ReloadCurrentTabs();
        }
        #endregion

        #region Public static methods

        /// <summary>
        /// Each call builds a new controller and overwrites _instance. An earlier instance stays
        /// subscribed to its own tab control but stops receiving panel events.
        /// </summary>
        public static TarTolDetailsController CreateTarTolDetailsController(ITabbedControl tabControl)
        {
            _instance = new TarTolDetailsController(tabControl);
            return _instance;
        }

        /// <summary>
        /// Starts panel creation at most once. Later calls do nothing while m_thBuildPanels is
        /// non-null, even with a different determiner; the test TearDown resets the field so each
        /// test can build again.
        /// </summary>
        public static void BuildDetailPanels(IEditableTargetDeterminer editableTargetDeterminer)
        {
            if (m_thBuildPanels == null)
            {
                // The thread is stored so LoadTarTolDetails can join it; testBuildDetailPanels
                // checks that it is alive right after this call.
                m_thBuildPanels = 
                    ThreadUtility.CreateAndStartThread(() => CreateDetailPanels(editableTargetDeterminer), "BuildDetailPanels Thread");
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Static because the shared panels are wired to it once, before any particular controller
        /// may exist. It does nothing when no controller exists or no target has been loaded yet.
        /// </summary>
        private static void OnModifiedSelectedTarget()
        {
            if (_instance != null)
            {
                // Copying the delegate to a local keeps the null check and the call on the same
                // value, even if a handler is removed in between.
                ModifiedTarget modifiedTarget = _instance.eModifiedSelectedTarget;
                if (modifiedTarget != null && _instance._target != null)
                {
                    modifiedTarget(_instance._target);
                }
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Runs on the background thread. Every panel forwards its change event to
        /// OnModifiedSelectedTarget. All panels are created and wired first, and only then
        /// have their layout saved and scaled.
        /// </summary>
        private static void CreateDetailPanels(IEditableTargetDeterminer editableTargetDeterminer)
        {
            m_pnlPaper = new PnlTarTolDetailsPaper(editableTargetDeterminer);
            // The density-only setting is read from ApplicationOptions once for each panel that
            // takes it; the two expanded panels receive none.
            m_pnlPaper.SetDensityOnlyApplication(ApplicationOptions.IsDensityOnly());
            m_pnlPaper.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            m_pnlOverprint = new PnlTarTolDetailsOverprint(editableTargetDeterminer);
            m_pnlOverprint.SetDensityOnlyApplication(ApplicationOptions.IsDensityOnly());
            m_pnlOverprint.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            m_pnl3ColorOverprint = new PnlTarTolDetails3ColorOverprint(editableTargetDeterminer);
            m_pnl3ColorOverprint.SetDensityOnlyApplication(ApplicationOptions.IsDensityOnly());
            m_pnl3ColorOverprint.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            m_pnlGrayBalance = new PnlTarTolDetailsGrayBalance(editableTargetDeterminer);
            m_pnlGrayBalance.SetDensityOnlyApplication(ApplicationOptions.IsDensityOnly());
            m_pnlGrayBalance.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            m_pnlInk = new PnlTarTolDetailsInk(editableTargetDeterminer);
            m_pnlInk.SetDensityOnlyApplication(ApplicationOptions.IsDensityOnly());
            m_pnlInk.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            // The expanded panels take no determiner; TargetMode is the only setting that tells
            // the targets panel from the tolerances panel.
            m_pnlInkTargets = new PnlTarTolDetailsExpanded();
            m_pnlInkTargets.TargetMode = true;
            m_pnlInkTargets.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            m_pnlInkTolerances = new PnlTarTolDetailsExpanded();
            m_pnlInkTolerances.TargetMode = false;
            m_pnlInkTolerances.eModifiedSelectedTarget += OnModifiedSelectedTarget;

            // For each panel, the current layout is recorded as original before Scale changes it.
            m_pnlPaper.SaveCurrentLocationAsOriginal();
            m_pnlPaper.Scale();

            m_pnlOverprint.SaveCurrentLocationAsOriginal();
            m_pnlOverprint.Scale();

            m_pnl3ColorOverprint.SaveCurrentLocationAsOriginal();
            m_pnl3ColorOverprint.Scale();

            m_pnlGrayBalance.SaveCurrentLocationAsOriginal();
            m_pnlGrayBalance.Scale();

            m_pnlInk.SaveCurrentLocationAsOriginal();
            m_pnlInk.Scale();

            m_pnlInkTargets.SaveCurrentLocationAsOriginal();
            m_pnlInkTargets.Scale();

            m_pnlInkTolerances.SaveCurrentLocationAsOriginal();
            m_pnlInkTolerances.Scale();
        }

        /// <summary>
        /// Calls Reload on every control the tab control returns. The foreach casts each element to
        /// IReloadable, so every tab added must implement it or the loop throws
        /// InvalidCastException.
        /// </summary>
        public virtual void ReloadCurrentTabs()
        {
            foreach (IReloadable tab in m_tabControl.GetTabs())
            {
                if (tab != null)
                {
                    tab.Reload();
                }
            }
        }

        /// <summary>
        /// Forwards the tab control's eModifyFired as eModifyTarget, using a local copy of the
        /// delegate for the same reason as OnModifiedSelectedTarget.
        /// </summary>
        private void ModifyTargetHandler()
        {
            ModifyTarget modifyTarget = eModifyTarget;
            if (modifyTarget != null)
            {
                modifyTarget();
            }
        }

        #endregion

        #region TarTolsDetailsControllerTest

        /// <summary>
        /// Nested inside the controller so the tests can reach its private constructor, static
        /// fields and static methods directly.
        /// </summary>
        [TestFixture]
        public class TarTolsDetailsControllerTest
        {
            #region variables
            private PnlTarTolDataMock m_PnlTarTolDataMock;
            private TarTolDetailsController m_TarTolDetailsController;
            private IValidPrintContrast m_validPrintContrast;
            #endregion

            #region Setup/ tear down methods

            [SetUp]
            public void SetUp()
            {
                // Each test gets a fresh mock tab control and a new controller, which also becomes
                // _instance for the static event handler.
                m_validPrintContrast = new ValidPrintContrastMock();
                m_PnlTarTolDataMock = new PnlTarTolDataMock();
                m_TarTolDetailsController = TarTolDetailsController.CreateTarTolDetailsController(m_PnlTarTolDataMock);
            }

            [TearDown]
            public void TearDown()
            {
                // The panel fields and the build thread are static, so they are cleared after each
                // test to keep one test's panels or thread out of the next.
                m_pnlPaper = null;
                m_pnlOverprint = null;
                m_pnl3ColorOverprint = null;
                m_pnlGrayBalance = null;
                m_pnlInk = null;
                m_pnlInkTargets = null;
                m_pnlInkTolerances = null;

                if (m_thBuildPanels != null)
                {
                    // Waits at most 500 ms for any worker still running before the field is
                    // cleared, which lets BuildDetailPanels start a new thread in a later test.
                    m_thBuildPanels.Join(500);
                    m_thBuildPanels = null;
                }
            }

            #endregion
            /// <summary>
            /// Used as the body of m_thBuildPanels in the load tests. It sleeps 50 ms and asserts
            /// that RemoveAllTabs has not been called yet, which shows LoadTarTolDetails joins the
            /// thread before it clears the tabs.
            /// </summary>
            private void RunWorkerThread()
            {
                Thread.Sleep(50);
                Assert.IsFalse(m_PnlTarTolDataMock.m_bRemoveAllTabs);
            }

            #region Test methods
            [Test]
            public void test_ModifiedTarget()
            {
                // Builds an ink target with an empty tint array; the ColorData uses a 31-element
                // zero array.
                Target t = Target.CreateTargetInk(
                    TargetColor.CreateSolid("ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)),
                        new int[] { },EDeltaECalculation.CIE_2000, m_validPrintContrast);
                // Sets _target directly instead of loading, so only the event path is exercised.
                m_TarTolDetailsController._target = t;
                bool called = false;
                m_TarTolDetailsController.eModifiedSelectedTarget += (Target t2) => {
                    called = true;
                    Assert.AreSame(t,t2);
                };
                // Reaches this controller because SetUp made it _instance.
                OnModifiedSelectedTarget();

                Assert.IsTrue(called);
            }

            [Test]
            public void testBuildDetailPanels()
            {
                // A null determiner is passed through to every panel constructor that takes one.
                BuildDetailPanels(null);

                // Checked before Join while the worker is still running; Join then makes the panel
                // fields safe to assert.
                Assert.IsTrue(m_thBuildPanels.IsAlive);
                m_thBuildPanels.Join();

                Assert.IsNotNull(m_pnlPaper);
                Assert.IsNotNull(m_pnlOverprint);
                Assert.IsNotNull(m_pnl3ColorOverprint);
                Assert.IsNotNull(m_pnlGrayBalance);
                Assert.IsNotNull(m_pnlInk);
                Assert.IsNotNull(m_pnlInkTargets);
                Assert.IsNotNull(m_pnlInkTolerances);
                Assert.IsTrue(m_pnlInkTargets.TargetMode);
                Assert.IsFalse(m_pnlInkTolerances.TargetMode);
            }

            [Test]
            public void testConstructor()
            {
                Assert.AreSame(m_PnlTarTolDataMock, m_TarTolDetailsController.m_tabControl);
            }

            [Test]
            [ExpectedException(typeof(ArgumentNullException))]
            public void testConstructor_NullPnlTarTolData()
            {
                // Calls the private constructor directly to hit the null check.
                TarTolDetailsController t = new TarTolDetailsController(null);
            }

            [Test]
            public void testCreateDetailPanels()
            {
                // Runs the panel creation synchronously on the test thread, with no worker.
                CreateDetailPanels(null);

                Assert.IsNotNull(m_pnlPaper);
                Assert.IsNotNull(m_pnlOverprint);
                Assert.IsNotNull(m_pnl3ColorOverprint);
                Assert.IsNotNull(m_pnlGrayBalance);
                Assert.IsNotNull(m_pnlInk);
                Assert.IsNotNull(m_pnlInkTargets);
                Assert.IsNotNull(m_pnlInkTolerances);
                Assert.IsTrue(m_pnlInkTargets.TargetMode);
                Assert.IsFalse(m_pnlInkTolerances.TargetMode);
            }

            [Test]
            public void testLoadTarTolDetails_3ColorOverprint()
            {
                // A mock panel is assigned before the load so its Initialize records the target it
                // receives.
                m_pnl3ColorOverprint = new PnlTarTolDetails3ColorOverprintMock(null);
                Target t = Target.CreateTarget3ColorOverprint(TargetColor.Create3ColorOverprint("group", "ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08),
                                                                                                                             "ink2", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08),
                                                                                                                             "ink3", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)), EDeltaECalculation.CIE_2000);
                // A hand-made thread replaces the worker that BuildDetailPanels would start, so
                // the load test controls how long the Join waits.
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                // Stopped after the load shows that LoadTarTolDetails waited for the thread to
                // finish.
                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);
                
                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetails3ColorOverprintMock)m_pnl3ColorOverprint).m_target);

                // Non-ink panels are added through the unnamed AddTabPage overload, so exactly one
                // entry appears in the list.
                Assert.AreEqual(1, m_PnlTarTolDataMock.m_arrAddTabPageNoName.Count);
                Assert.AreSame(m_pnl3ColorOverprint, m_PnlTarTolDataMock.m_arrAddTabPageNoName[0]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            public void testLoadTarTolDetails_GrayBalance()
            {
                // The gray balance target is built from three inks with values 30, 40 and 54.
                m_pnlGrayBalance = new PnlTarTolDetailsGrayBalanceMock(null);
                Target t = Target.CreateTargetGrayBalance(
                    TargetColor.CreateGrayBalance("group", "ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), 30,
                                                                               "ink2", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), 40,
                                                                               "ink3", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), 54), EDeltaECalculation.CIE_2000);
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);

                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetailsGrayBalanceMock)m_pnlGrayBalance).m_target);

                Assert.AreEqual(1, m_PnlTarTolDataMock.m_arrAddTabPageNoName.Count);
                Assert.AreSame(m_pnlGrayBalance, m_PnlTarTolDataMock.m_arrAddTabPageNoName[0]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            public void testLoadTarTolDetails_InkLessMoreThan3Tints()
            {
                // Both expanded panels are mocked because four tints lead to the named-tab branch.
                m_pnlInkTargets = new PnlTarTolDetailsExpandedMock();
                m_pnlInkTolerances = new PnlTarTolDetailsExpandedMock();
                // The tint array { 1, 2, 3, 4 } has length 4, which is above 3, so the pair of
                // expanded panels is used.
                Target t = Target.CreateTargetInk(TargetColor.CreateSolid("ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)),
                                                  new int[] { 1, 2, 3, 4 }, EDeltaECalculation.CIE_2000, m_validPrintContrast);
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);

                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetailsExpandedMock)m_pnlInkTargets).m_target);
                Assert.AreSame(t, ((PnlTarTolDetailsExpandedMock)m_pnlInkTolerances).m_target);

                // Named tabs are recorded in the hashtable keyed by title, so two entries mean
                // both the targets and the tolerances tab were added.
                Assert.AreEqual(2, m_PnlTarTolDataMock.m_hashAddTabPage.Count);
                Assert.AreSame(m_pnlInkTargets, m_PnlTarTolDataMock.m_hashAddTabPage[ResourceBundleATSIICore.GetResourceBundle().GetString("TARGETS")]);
                Assert.AreSame(m_pnlInkTolerances, m_PnlTarTolDataMock.m_hashAddTabPage[ResourceBundleATSIICore.GetResourceBundle().GetString("TOLERANCES")]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            public void testLoadTarTolDetails_InkLessThan3Tints()
            {
                m_pnlInk = new PnlTarTolDetailsInkMock(null);
                // An empty tint array has length 0, which is at most 3, so the single ink panel is
                // used.
                Target t = Target.CreateTargetInk(TargetColor.CreateSolid("ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)),
                        new int[] { }, EDeltaECalculation.CIE_2000, m_validPrintContrast);
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);

                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetailsInkMock)m_pnlInk).m_target);
                
                Assert.AreEqual(1, m_PnlTarTolDataMock.m_arrAddTabPageNoName.Count);
                Assert.AreSame(m_pnlInk, m_PnlTarTolDataMock.m_arrAddTabPageNoName[0]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            [ExpectedException(typeof(ArgumentNullException))]
            public void testLoadTarTolDetails_NullTarget()
            {
                m_TarTolDetailsController.LoadTarTolDetails(null, m_validPrintContrast);
            }

            [Test]
            public void testLoadTarTolDetails_Paper()
            {
                m_pnlPaper = new PnlTarTolDetailsPaperMock(null);
                // The paper target uses CIE_94 as its delta-E calculation, where the other tests
                // use CIE_2000.
                Target t = Target.CreateTargetPaper(TargetColor.CreatePaper("paper(1)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)), EDeltaECalculation.CIE_94);
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);

                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetailsPaperMock)m_pnlPaper).m_target);
                
                Assert.AreEqual(1, m_PnlTarTolDataMock.m_arrAddTabPageNoName.Count);
                Assert.AreSame(m_pnlPaper, m_PnlTarTolDataMock.m_arrAddTabPageNoName[0]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            public void testLoadTarTsolDetails_Overprint()
            {
                m_pnlOverprint = new PnlTarTolDetailsOverprintMock(null);
                Target t = Target.CreateTargetOverprint(TargetColor.CreateOverprint("group", "ink(2, 3)", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), "ink2", 
                                                                                    "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08)), EDeltaECalculation.CIE_2000);
                m_thBuildPanels = new Thread(RunWorkerThread);
                m_thBuildPanels.Start();
                m_TarTolDetailsController.LoadTarTolDetails(t, m_validPrintContrast);

                Assert.AreEqual(ThreadState.Stopped, m_thBuildPanels.ThreadState);

                Assert.IsTrue(m_PnlTarTolDataMock.m_bRemoveAllTabs);
                Assert.AreSame(t, ((PnlTarTolDetailsOverprintMock)m_pnlOverprint).m_target);

                Assert.AreEqual(1, m_PnlTarTolDataMock.m_arrAddTabPageNoName.Count);
                Assert.AreSame(m_pnlOverprint, m_PnlTarTolDataMock.m_arrAddTabPageNoName[0]);
                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
            }

            [Test]
            public void testReloadCurrentTabes()
            {
                ReloadableMock r1 = new ReloadableMock();
                ReloadableMock r2 = new ReloadableMock();
                ReloadableMock r3 = new ReloadableMock();

                // Add goes to the base AddTabPage, so these controls really enter the collection
                // that GetTabs returns; the overridden AddTabPage only records calls.
                m_PnlTarTolDataMock.Add(r1);
                m_PnlTarTolDataMock.Add(r2);
                m_PnlTarTolDataMock.Add(r3);

                m_TarTolDetailsController.ReloadCurrentTabs();

                Assert.IsTrue(m_PnlTarTolDataMock.m_bGetTabsCalled);
                Assert.IsTrue(r1.m_bReloadCalled);
                Assert.IsTrue(r2.m_bReloadCalled);
                Assert.IsTrue(r3.m_bReloadCalled);
            }
            #endregion



            /// <summary>
            /// Derives from Control so it can sit in the tab control's collection and survive the
            /// IReloadable cast in ReloadCurrentTabs.
            /// </summary>
            public class ReloadableMock : Control, IReloadable
            {
                public bool m_bReloadCalled = false;

                public void Reload()
                {
                    m_bReloadCalled = true;
                }

            }

            /// <summary>
            /// Overrides the tab operations to record calls instead of changing tabs, while GetTabs
            /// still returns the real base collection.
            /// </summary>
            public class PnlTarTolDataMock : PnlTarTolData
            {
                public bool m_bGetTabsCalled = false;
                public bool m_bRemoveAllTabs = false;
                
                /// <summary>
                /// Unnamed adds are kept in order in the list; named adds go into the hashtable
                /// keyed by tab name, so a repeated name overwrites the earlier control.
                /// </summary>
                public ArrayList m_arrAddTabPageNoName = new ArrayList();
                public Hashtable m_hashAddTabPage = new Hashtable();

                public string m_strColorName = null;

                /// <summary>
                /// Only the setter is overridden; it records the assigned name.
                /// </summary>
                public override string ColorName
                {
                    set
                    {
                        m_strColorName = value;
                    }
                }

                public override void RemoveAllTabs()
                {
                    m_bRemoveAllTabs = true;
                }
                public override void AddTabPage(Control ctrl)
                {
                    m_arrAddTabPageNoName.Add(ctrl);
                }
                public override void AddTabPage(Control ctrl, string strTabName)
                {
                    m_hashAddTabPage[strTabName] = ctrl;
                }

                /// <summary>
                /// Bypasses the recording override and adds to the base tab collection, so GetTabs
                /// returns the control.
                /// </summary>
                public void Add(Control c)
                {
                    base.AddTabPage(c);
                }

                /// <summary>
                /// Records the call, then returns the base collection, which holds only controls
                /// added through Add.
                /// </summary>
                public override Control.ControlCollection GetTabs()
                {
                    m_bGetTabsCalled = true;
                    return base.GetTabs();
                }
            }

            /// <summary>
            /// Overrides Initialize to record the target and contrast checker instead of filling
            /// the panel.
            /// </summary>
            public class PnlTarTolDetailsInkMock : PnlTarTolDetailsInk
            {
                public TargetInk m_target;
                public IValidPrintContrast m_validPrintContrast = null;

                public PnlTarTolDetailsInkMock(IEditableTargetDeterminer editableTargetDeterminer)
                    : base(editableTargetDeterminer)
                {
                }

                public override void Initialize(TargetInk target, IValidPrintContrast validPrintContrast)
                {
                    m_target = target;
                    m_validPrintContrast = validPrintContrast;
                }
            }

            /// <summary>
            /// Needs no determiner, matching how CreateDetailPanels constructs the expanded panels.
            /// </summary>
            public class PnlTarTolDetailsExpandedMock : PnlTarTolDetailsExpanded
            {
                public TargetInk m_target;
                public IValidPrintContrast m_validPrintContrast = null;

                public override void Initialize(TargetInk target, IValidPrintContrast validPrintContrast)
                {
                    m_target = target;
                    m_validPrintContrast = validPrintContrast;
                }
            }

            /// <summary>
            /// Records the overprint target passed to Initialize and does nothing else.
            /// </summary>
            public class PnlTarTolDetailsOverprintMock : PnlTarTolDetailsOverprint
            {
                public TargetOverprint m_target;

                public PnlTarTolDetailsOverprintMock(IEditableTargetDeterminer editableTargetDeterminer)
                    : base(editableTargetDeterminer)
                {
                }

                public override void Initialize(TargetOverprint target)
                {
                    m_target = target;
                }
            }
            /// <summary>
            /// Records the three-color overprint target passed to Initialize and does nothing else.
            /// </summary>
            public class PnlTarTolDetails3ColorOverprintMock : PnlTarTolDetails3ColorOverprint
            {
                public Target3ColorOverprint m_target;

                public PnlTarTolDetails3ColorOverprintMock(IEditableTargetDeterminer editableTargetDeterminer)
                    : base(editableTargetDeterminer)
                {
                }

                public override void Initialize(Target3ColorOverprint target)
                {
                    m_target = target;
                }
            }

            /// <summary>
            /// Records the gray balance target passed to Initialize and does nothing else.
            /// </summary>
            public class PnlTarTolDetailsGrayBalanceMock : PnlTarTolDetailsGrayBalance
            {
                public TargetGrayBalance m_target;

                public PnlTarTolDetailsGrayBalanceMock(IEditableTargetDeterminer editableTargetDeterminer)
                    : base(editableTargetDeterminer)
                {
                }

                public override void Initialize(TargetGrayBalance target)
                {
                    m_target = target;
                }
            }

            /// <summary>
            /// Records the paper target passed to Initialize and does nothing else.
            /// </summary>
            public class PnlTarTolDetailsPaperMock : PnlTarTolDetailsPaper
            {
                public TargetPaper m_target;

                public PnlTarTolDetailsPaperMock(IEditableTargetDeterminer editableTargetDeterminer)
                    : base(editableTargetDeterminer)
                {
                }

                public override void Initialize(TargetPaper target)
                {
                    m_target = target;
                }
            }
            /// <summary>
            /// Reports every tint as invalid by returning false for any value.
            /// </summary>
            public  class ValidPrintContrastMock : IValidPrintContrast
            {
                public bool IsValidPrintContrast(int iTint)
                {

                    return false;
                }

            }
        }

        #endregion
    }

}
