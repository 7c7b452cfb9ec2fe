/*
 * Drives a library screen: the abstract controller binds a library user control's selection and
 * button events to a LibraryModel. It keeps the name list, the "n of m" counter and the button
 * enablement in step with the model, and it reports each failed action through the Shower's error
 * popup. The constructor wires the handlers, loads the names and then sets button states, so the
 * control is consistent before any event arrives. Derived controllers supply create, edit,
 * duplicate, delete, report, export and import; rename is done here through a name dialog. A
 * nested NUnit fixture with hand-written mocks tests construction, reloading, selection,
 * enablement and renaming.
 */
using GenericGUI;
using System;
using System.Windows.Forms;
using LibraryUI;
using ATSIICore.Library.Model;
using AlraLio.Help.UI;
using System.Collections;
using AlraLio.Localization;

namespace ATSIICore.Library {
    /// <summary>
    /// Base for a library screen's controller. It owns no list data itself: names and the selected
    /// index always come from m_model, and every visible state change goes out through
    /// m_userControl.
    /// </summary>
    public abstract class LibraryController : IReloadList, ILibraryCreatorLauncher, ILibraryImporterLauncher {
        /// <summary>
        /// Receives every exception caught by the event wrappers and by RenameEventHandler, so
        /// user-facing error reporting goes through this one object.
        /// </summary>
        protected Shower m_shower;
        protected LibraryModel m_model;
        /// <summary>
        /// Used by GetGoodItemNameInformation to run the name dialog; if the constructor is given
        /// null, it builds a GoodItemNameInformationShower over the same model and shower.
        /// </summary>
        private readonly IGoodItemNameInformationShower m_goodItemNameInformationShower;
        protected ILibraryUserControl m_userControl;
        /// <summary>
        /// Stored after the null check; nothing in this class reads it, so it is kept for derived
        /// controllers.
        /// </summary>
        protected HelpEvent m_helpEvent;
        /// <summary>
        /// These three option objects are stored as given for derived controllers; this class never
        /// reads them.
        /// </summary>
        protected readonly ATS2IniFile _ats2INIFile;
        protected readonly ATSIICore.Util.IMeasurementOptions _measurementOptions;
	    protected readonly ATSIICore.Util.InstrumentOptions _instrumentOptions;

        /// <summary>
        /// Count of names from the last GetItemNames call; ItemSelectedEventHandler uses it as the
        /// total in the "n of m" display.
        /// </summary>
        private int m_iAmountOfItems = 0;

        #region Constructors
        /// <summary>
        /// Convenience constructor that passes null for the name-information shower, so the main
        /// constructor creates the default GoodItemNameInformationShower.
        /// </summary>
        protected LibraryController(ILibraryUserControl userControl, LibraryModel model,
                                    Shower shower, HelpEvent helpEvent,ATS2IniFile ats2INIFile ,ATSIICore.Util.InstrumentOptions instrumentOptions, ATSIICore.Util.IMeasurementOptions measurementOptions)
            : this(userControl, model, null, shower, helpEvent,ats2INIFile, instrumentOptions, measurementOptions)
        {
        }

        /// <summary>
        /// Checks the four required collaborators, fills in a default name shower, stores
        /// everything, and then runs three virtual setup calls. Because C# runs overrides before a
        /// derived constructor's body, overrides of InitializeHandlers, ReloadSelectionList or
        /// RefreshWidgetsEnabled must not rely on fields that a derived constructor sets.
        /// </summary>
        protected LibraryController(ILibraryUserControl userControl, LibraryModel model,
                                    IGoodItemNameInformationShower goodItemNameInformationShower,
                                    Shower shower, HelpEvent helpEvent, ATS2IniFile ats2INIFile, ATSIICore.Util.InstrumentOptions instrumentOptions, ATSIICore.Util.IMeasurementOptions measurementOptions)
        {
            // Each required argument fails fast with ArgumentNullException naming the parameter,
            // before any field is assigned or any handler is wired.
            if(userControl == null) {
                throw new ArgumentNullException("userControl");
            }

            if(model == null) {
                throw new ArgumentNullException("model");
            }

            if (shower == null)
            {
                throw new ArgumentNullException("shower");
            }

            if(helpEvent == null) {
                throw new ArgumentNullException("helpEvent");
            }
            // A null name shower is allowed and replaced here, which is what the shorter
            // constructor relies on.
            if (goodItemNameInformationShower == null)
            {
                goodItemNameInformationShower = new GoodItemNameInformationShower(model, shower);
            }

            m_userControl = userControl;
            m_model = model;
            m_goodItemNameInformationShower = goodItemNameInformationShower;
            m_shower = shower;
            m_helpEvent = helpEvent;
            _ats2INIFile = ats2INIFile;
			_instrumentOptions = instrumentOptions;
			_measurementOptions = measurementOptions;
            // The order matters: handlers are attached first, then ReloadSelectionList may move
            // the model index from -1 to 0, and only then does RefreshWidgetsEnabled read
            // IsItemSelectionListSelected and set the buttons to match.
            InitializeHandlers();
            ReloadSelectionList();
            RefreshWidgetsEnabled();
        }
        #endregion
        
        /// <summary>
        /// Resets the "n of m" display to 0 of 0; it runs only from the AmountOfItems setter, when
        /// the count becomes zero.
        /// </summary>
        private void ClearItemSelectionNumber()
        {
            m_userControl.SetItemSelectionNumber(0, 0);
        }
        /// <summary>
        /// Wraps m_iAmountOfItems so that a count of zero also clears the selection number in the
        /// view. For example, reloading an empty list sets the count to 0, and the display goes
        /// from "100 of 100" to 0 and 0, as testReloadSelectList_Empty checks.
        /// </summary>
        protected virtual int AmountOfItems
        {
            set
            {
                m_iAmountOfItems = value;
                if (m_iAmountOfItems == 0)
                {
                    ClearItemSelectionNumber();
                }
            }
            get
            {
                return m_iAmountOfItems;
            }
        }

        /// <summary>
        /// Subscribes one delegate per action to the control's LibraryEventHandler. Each action
        /// except selection goes to a private wrapper that adds error handling and resets that
        /// button's selected state. Calling this twice would add every handler a second time.
        /// </summary>
        protected virtual void InitializeHandlers()
        {
            m_userControl.GetLibraryEventHandler().AddSelectedEventHandler
               (new LibraryEventHandler.SelectedEventHandler(ItemSelectedEventHandler));
            m_userControl.GetLibraryEventHandler().AddCreateEventHandler
               (new LibraryEventHandler.CreateEventHandler(CreateEvent));
            m_userControl.GetLibraryEventHandler().AddEditEventHandler
               (new LibraryEventHandler.EditEventHandler(EditEvent));
            m_userControl.GetLibraryEventHandler().AddDuplicateEventHandler
               (new LibraryEventHandler.DuplicateEventHandler(DuplicateEvent));
            m_userControl.GetLibraryEventHandler().AddDeleteEventHandler
               (new LibraryEventHandler.DeleteEventHandler(DeleteEvent));
            m_userControl.GetLibraryEventHandler().AddReportEventHandler
               (new LibraryEventHandler.ReportEventHandler(ReportEvent));
            m_userControl.GetLibraryEventHandler().AddExportEventHandler
               (new LibraryEventHandler.ExportEventHandler(ExportEvent));
            m_userControl.GetLibraryEventHandler().AddImportEventHandler
               (new LibraryEventHandler.ImportEventHandler(ImportEvent));
            m_userControl.GetLibraryEventHandler().AddRenameEventHandler
               (new LibraryEventHandler.RenameEventHandler(RenameEvent));
        }

        /// <summary>
        /// Refreshes the model's names and pushes them to the view. If the model has no selection
        /// (-1) and there is at least one name, the first item is selected. For example, names {A,
        /// B} with index -1 give index 0, while index 1 stays 1. An empty list keeps -1.
        /// </summary>
        public virtual void ReloadSelectionList()
        {
            m_model.ReloadItemNames();
            // Goes through GetItemNames rather than the model directly, so AmountOfItems is
            // updated and cleared on zero.
            ArrayList arrayList = GetItemNames();
            if (m_model.ItemListIndex == -1 && arrayList.Count > 0)
            {
                m_model.ItemListIndex = 0;
            }
            m_userControl.ReloadSelectionList(arrayList, m_model.ItemListIndex);
        }

        /// <summary>
        /// Single place where the list is read for display; it updates AmountOfItems as a side
        /// effect, so the selection counter's total always matches the last list sent to the view.
        /// </summary>
        private ArrayList GetItemNames() 
        {
            ArrayList arrayList = m_model.GetItemNames();
            AmountOfItems = arrayList.Count;
            return arrayList;
        }

        /// <summary>
        /// Reloads and then selects the item with the given name instead of keeping the model's
        /// index. For example, names {NewColorBar1, NewColorBar2} and "NewColorBar2" reload the
        /// view with index 1. The model's ItemListIndex itself is not changed here.
        /// </summary>
        protected virtual void ReloadSelectionList(string strName) 
        {
            m_model.ReloadItemNames();
            // With a null name, the model's names are reloaded but the view and AmountOfItems are
            // left as they were.
            if (strName == null)
            {
                return;
            }
            // The index is looked up after ReloadItemNames, so it is measured against the
            // refreshed names rather than the old ones.
            int iIndex = m_model.GetItemInLibraryIndex(strName);
            ArrayList arrayList = GetItemNames();
            m_userControl.ReloadSelectionList(arrayList, iIndex);
        }

        /// <summary>
        /// Virtual hook around the name shower; its true or false result decides whether
        /// RenameEventHandler applies the new name. The test subclass overrides it to skip the
        /// dialog.
        /// </summary>
        protected virtual bool GetGoodItemNameInformation(INameUserControl nameControl)
        {
            return m_goodItemNameInformationShower.Show(nameControl);
        }

        /// <summary>
        /// Sets every button's enabled state from the model. Create and Import are always enabled.
        /// Edit, Duplicate, Report, Export and Rename follow IsItemSelectionListSelected. Delete
        /// also needs CanRemoveSelectedItem, so a selected item that may not be removed leaves only
        /// Delete disabled.
        /// </summary>
        protected virtual void RefreshWidgetsEnabled()
        {
            m_userControl.CreateEnabled = true;
            m_userControl.ImportEnabled = true;

            if (m_model.IsItemSelectionListSelected)
            {
                m_userControl.EditEnabled = true;
                m_userControl.DuplicateEnabled = true;
                m_userControl.DeleteEnabled = m_model.CanRemoveSelectedItem();
                m_userControl.ReportEnabled = true;
                m_userControl.ExportEnabled = true;
                m_userControl.RenameEnabled = true;
            }
            else
            {
                m_userControl.EditEnabled = false;
                m_userControl.DuplicateEnabled = false;
                m_userControl.DeleteEnabled = false;
                m_userControl.ReportEnabled = false;
                m_userControl.ExportEnabled = false;
                m_userControl.RenameEnabled = false;
            }
        }

        //when the user clicked on an item in the list
        protected virtual void ItemSelectedEventHandler(int index) 
        {
            m_model.ItemListIndex = index;

            m_userControl.SetItemSelectionNumber(index + 1, AmountOfItems);
            RefreshWidgetsEnabled();
        }   

        /// <summary>
        /// Action hooks for derived controllers. Each is called only through its private wrapper
        /// below, which catches any exception and shows it. The string that CreateEventHandler
        /// returns is discarded by CreateEvent.
        /// </summary>
        protected abstract string CreateEventHandler();
        protected abstract void EditEventHandler();
        protected abstract void DuplicateEventHandler();
        protected abstract void DeleteEventHandler();
        protected abstract void ReportEventHandler();
        protected abstract void ExportEventHandler();
        protected abstract void ImportEventHandler(); 
        
        /// <summary>
        /// Wrapper pattern shared by the event methods below: run the derived action, show any
        /// exception in an error popup instead of letting it reach the control's event source, and
        /// in finally clear that button's selected state whether the action succeeded or failed.
        /// </summary>
        private void CreateEvent() 
        {
            try 
            {
                CreateEventHandler();
            } 
            catch(Exception ex) 
            {
                m_shower.PopupErrorMessageBox(ex);
            } 
            finally 
            {
                m_userControl.CreateSelected = false;
            }
        }

        private void EditEvent() 
        {
            try 
            {
                EditEventHandler();
            } 
            catch(Exception ex) 
            {
                m_shower.PopupErrorMessageBox(ex);
            } 
            finally
            {
                m_userControl.EditSelected = false;
            }
        }

        private void DuplicateEvent() 
        {
            try 
            {
                DuplicateEventHandler();
            } 
            catch(Exception ex) 
            {
                m_shower.PopupErrorMessageBox(ex);
            } 
            finally 
            {
                m_userControl.DuplicateSelected = false;
            }
        }

        /// <summary>
        /// Unlike the other wrappers, the finally block asks the model again whether the
        /// now-selected item can be removed. It clears DeleteSelected only when removal is still
        /// possible and sets DeleteEnabled to that answer, so the Delete button matches the
        /// selection left after the action.
        /// </summary>
        private void DeleteEvent()
        {
            try
            {
                DeleteEventHandler();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                bool canRemoveSelectedItem = m_model.CanRemoveSelectedItem();
                if (canRemoveSelectedItem)
                {
                    m_userControl.DeleteSelected = false;
                }
                m_userControl.DeleteEnabled = canRemoveSelectedItem;
            }
        }

        private void ReportEvent() 
        {
            try 
            {
                ReportEventHandler();
            } 
            catch(Exception ex) 
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally 
            {
                m_userControl.ReportSelected = false;
            }
        }

        private void ExportEvent() 
        {
            try 
            {
                ExportEventHandler();                    
            } 
            catch(Exception ex) 
            {
                m_shower.PopupErrorMessageBox(ex);
            } 
            finally 
            {
                m_userControl.ExportSelected = false;
            }
        }

        private void ImportEvent() 
        {
            try 
            {
                ImportEventHandler();
            } 
            catch(Exception ex) 
            {
                 m_shower.PopupErrorMessageBox(ex);
            } 
            finally 
            {
                m_userControl.ImportSelected = false;
            }
        }

        /// <summary>
        /// Calls the virtual RenameEventHandler, which catches its own exceptions; this outer catch
        /// and the finally reset of RenameSelected apply to overrides as well.
        /// </summary>
        private void RenameEvent()
        {
            try
            {
                RenameEventHandler();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            finally
            {
                m_userControl.RenameSelected = false;
            }
        }

        /// <summary>
        /// Default for the ILibraryCreatorLauncher entry point: it does nothing and returns
        /// string.Empty. Being virtual, a derived controller can replace it.
        /// </summary>
        public virtual string LaunchCreateSequence(IWin32Window owner) {           
            return string.Empty;            
        }

        /// <summary>
        /// Default for the ILibraryImporterLauncher entry point: it does nothing and returns
        /// string.Empty. Being virtual, a derived controller can replace it.
        /// </summary>
        public virtual string LaunchImportColorbarSequence(IWin32Window owner) 
        {
            return string.Empty;
        }

        /// <summary>
        /// Renames the selected item through a name dialog. It prefills the current name, sets a
        /// localized title and button text, and asks the name shower to run the dialog. Only on a
        /// true result does it rename the item in the model and then reload and select the list by
        /// the new name. Without a selection it does nothing.
        /// </summary>
        protected virtual void RenameEventHandler() {
            try {
                if (m_model.IsItemSelectionListSelected)
                {
                    FrmChangeName frmChangeName = new FrmChangeName();
                    // Reads the current name by the model's index from a fresh GetItemNames call.
                    // An index outside the list throws, and the outer catch turns that into an
                    // error popup; a non-string entry gives null through the as cast.
                    frmChangeName.NameUserControl.ItemName = m_model.GetItemNames()[m_model.ItemListIndex] as string;
                    frmChangeName.TitleText = String.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Rename: {0}"), m_model.GetLibraryType()); ;
                    frmChangeName.SetDoneButtonText(ResourceBundleATSIICore.GetResourceBundle().GetString("Finish"));
                    // Hooked before the dialog is shown, so FrmChangeNameLoad runs as soon as the
                    // form loads.
                    frmChangeName.Load += new System.EventHandler(FrmChangeNameLoad);
                    NameUserControl nameControl = frmChangeName.NameUserControl;
                    if (GetGoodItemNameInformation(nameControl))
                    {
                        // A failed rename is reported here but does not stop the steps after this
                        // block, so the list is still reloaded, selecting by the entered name, and
                        // the buttons are still refreshed.
                        try
                        {
                            m_model.RenameSelectedItem(nameControl.ItemName);
                        }
                        catch (Exception ex)
                        {
                            m_shower.PopupErrorMessageBox(ex);
                        }
                        ReloadSelectionList(nameControl.ItemName);
                        RefreshWidgetsEnabled();
                    }
                }
            } 
            catch(Exception ex) {
                m_shower.PopupErrorMessageBox(ex);
            }
        }
        
        /// <summary>
        /// Static because it needs only the sender; it calls FireEditBoxClick on the FrmChangeName
        /// that raised Load. The cast assumes it is attached only to that form's Load event.
        /// </summary>
        private static void FrmChangeNameLoad(object sender, System.EventArgs e) {
            ((FrmChangeName)sender).FireEditBoxClick();            
        }

       
        //Unit Test
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [NUnit.Framework.TestFixture]
        public class LibraryControllerTest
        {
            /// <summary>
            /// Nested in LibraryController so the tests can call its private and protected members,
            /// such as RenameEvent, ItemSelectedEventHandler and RefreshWidgetsEnabled, directly.
            /// </summary>
            public LibraryModelMock m_model;
            public LibraryControllerMock m_controller;
            public LibraryUserControlMock m_cbLibraryUserControl;
            public ShowerMock m_showerMock;
            public HelpEventMock m_helpEventMock;
            /// <summary>
            /// NMock dynamic mock of IGoodItemNameInformationShower; the name tests set the
            /// expected Show call and its return value on it.
            /// </summary>
            private NMock.DynamicMock m_goodShower;

            /// <summary>
            /// Builds fresh mocks for every test. The controller constructor already reloads the
            /// model's three default names and sets the buttons, so each test starts from that
            /// state.
            /// </summary>
            [NUnit.Framework.SetUp]
            public void SetUp()
            {
                m_cbLibraryUserControl = new LibraryUserControlMock();
                m_model = new LibraryModelMock();
                m_showerMock = new ShowerMock(new Form());
                m_helpEventMock = new HelpEventMock();
                m_goodShower = new NMock.DynamicMock(typeof(IGoodItemNameInformationShower));
                m_controller = new LibraryControllerMock(m_cbLibraryUserControl, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, m_helpEventMock);
            }

            /// <summary>
            /// Passing null for the user control must throw before any field is set.
            /// </summary>
            [NUnit.Framework.ExpectedException(typeof(System.ArgumentNullException))]
            [NUnit.Framework.Test]
            public void testConstructor_nullForm()
            {
                new LibraryControllerMock(null, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, m_helpEventMock);
            }

            [NUnit.Framework.Test]
            [NUnit.Framework.ExpectedException(typeof(System.ArgumentNullException))]
            public void testConstructor_nullModel()
            {
                new LibraryControllerMock(m_cbLibraryUserControl, null, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, m_helpEventMock);
            }

            [NUnit.Framework.ExpectedException(typeof(System.ArgumentNullException))]
            [NUnit.Framework.Test]
            public void testConstructor_nullShower()
            {
                new LibraryControllerMock(m_cbLibraryUserControl, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, null, m_helpEventMock);
            }

            [NUnit.Framework.Test]
            [NUnit.Framework.ExpectedException(typeof(System.ArgumentNullException))]
            public void testConstructor_nullHelpEvent()
            {
                new LibraryControllerMock(m_cbLibraryUserControl, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, null);
            }

            /// <summary>
            /// Checks what the constructor leaves behind: the same references are stored, the three
            /// default names reach the view, all eight buttons are enabled (the model mock reports
            /// a selection and allows removal), and ReloadItemNames ran.
            /// </summary>
            [NUnit.Framework.Test]
            public void testConstructor()
            {
                NUnit.Framework.Assert.AreSame(m_model, m_controller.m_model);
                NUnit.Framework.Assert.AreSame(m_showerMock, m_controller.m_shower);
                NUnit.Framework.Assert.AreSame(m_cbLibraryUserControl, m_controller.m_userControl);
                NUnit.Framework.Assert.AreSame(m_helpEventMock, m_controller.m_helpEvent);
                NUnit.Framework.Assert.AreEqual(3, m_cbLibraryUserControl.m_ArrayListSelectionList.Count);
                NUnit.Framework.Assert.AreEqual("ColorBar1", m_cbLibraryUserControl.m_ArrayListSelectionList[0]);
                NUnit.Framework.Assert.AreEqual("ColorBar2", m_cbLibraryUserControl.m_ArrayListSelectionList[1]);
                NUnit.Framework.Assert.AreEqual("ColorBar3", m_cbLibraryUserControl.m_ArrayListSelectionList[2]);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
                NUnit.Framework.Assert.IsTrue(m_model.m_bReloadItemNamesCalled);
            }

            /// <summary>
            /// The model already has index 1, so the reload keeps it rather than resetting to 0;
            /// the count follows the two new names.
            /// </summary>
            [NUnit.Framework.Test]
            public void testReloadSelectionList() 
            {
                m_model.m_bReloadItemNamesCalled = false;
                m_model.ItemListIndex = 1;
                ArrayList arrayList = new ArrayList();
                arrayList.Add("NewColorBar1");
                arrayList.Add("NewColorBar2");
                m_model.m_cbNameList = arrayList;
                
                m_controller.ReloadSelectionList();
                NUnit.Framework.Assert.AreEqual(2, m_cbLibraryUserControl.m_ArrayListSelectionList.Count);
                NUnit.Framework.Assert.AreEqual("NewColorBar1", m_cbLibraryUserControl.m_ArrayListSelectionList[0]);
                NUnit.Framework.Assert.AreEqual("NewColorBar2", m_cbLibraryUserControl.m_ArrayListSelectionList[1]);
                NUnit.Framework.Assert.AreEqual(1, m_model.ItemListIndex);
                NUnit.Framework.Assert.IsTrue(m_model.m_bReloadItemNamesCalled);
                NUnit.Framework.Assert.AreEqual(2, m_controller.AmountOfItems);
            }            
            /// <summary>
            /// Index -1 with a non-empty list must move the selection to the first item.
            /// </summary>
            [NUnit.Framework.Test]
            public void testReloadSelectionList_NoItemSelected() 
            {
                m_model.m_bReloadItemNamesCalled = false;
                m_model.ItemListIndex = -1;
                ArrayList arrayList = new ArrayList();
                arrayList.Add("NewColorBar1");
                arrayList.Add("NewColorBar2");
                m_model.m_cbNameList = arrayList;

                m_controller.ReloadSelectionList();
                NUnit.Framework.Assert.AreEqual(0, m_model.ItemListIndex);
            }

            /// <summary>
            /// Presets the counter to 100 of 100 so the test can see that an empty reload clears it
            /// to 0 of 0 through the AmountOfItems setter.
            /// </summary>
            [NUnit.Framework.Test]
            public void testReloadSelectList_Empty() {
                m_cbLibraryUserControl.m_SetItemSelectionNumberCurrentNumber = 100;
                m_cbLibraryUserControl.m_SetItemSelectionNumberTotalNumber = 100;
                m_model.m_bReloadItemNamesCalled = false;
                ArrayList arrayList = new ArrayList();
                m_model.m_cbNameList = arrayList;

                m_controller.ReloadSelectionList();
                NUnit.Framework.Assert.AreEqual(0, m_cbLibraryUserControl.m_ArrayListSelectionList.Count);
                NUnit.Framework.Assert.IsTrue(m_model.m_bReloadItemNamesCalled);
                NUnit.Framework.Assert.AreEqual(0, m_controller.AmountOfItems);
                NUnit.Framework.Assert.AreEqual(0, m_cbLibraryUserControl.m_SetItemSelectionNumberCurrentNumber);
                NUnit.Framework.Assert.AreEqual(0, m_cbLibraryUserControl.m_SetItemSelectionNumberTotalNumber);
            }
            
            /// <summary>
            /// Selection by name: "NewColorBar2" must reach the view as index 1, the list must hold
            /// both names and the item count must be 2.
            /// </summary>
            [NUnit.Framework.Test]
            public void testReloadSelectionList_WithIndex() 
            {
                m_model.m_bReloadItemNamesCalled = false;
                ArrayList arrayList = new ArrayList();
                arrayList.Add("NewColorBar1");
                arrayList.Add("NewColorBar2");
                m_model.m_cbNameList = arrayList;
                
                m_controller.ReloadSelectionList("NewColorBar2");
                NUnit.Framework.Assert.AreEqual(2, m_cbLibraryUserControl.m_ArrayListSelectionList.Count);
                NUnit.Framework.Assert.AreEqual(1, m_cbLibraryUserControl.m_iReloadSelectedIndex);
                NUnit.Framework.Assert.AreEqual("NewColorBar1", m_cbLibraryUserControl.m_ArrayListSelectionList[0]);
                NUnit.Framework.Assert.AreEqual("NewColorBar2", m_cbLibraryUserControl.m_ArrayListSelectionList[1]);
                NUnit.Framework.Assert.IsTrue(m_model.m_bReloadItemNamesCalled);
                NUnit.Framework.Assert.AreEqual(2, m_controller.AmountOfItems);
            }                        
            
            /// <summary>
            /// Index 5 must be stored in the model and shown as 6 (one-based); with a selection
            /// present, all buttons end enabled.
            /// </summary>
            [NUnit.Framework.Test]
            public void testItemSelectedHandler() 
            {
                m_model.m_iSelectedIndex = 10;
                m_model.m_bIsItemSelectionListSelected = true;
                m_controller.ItemSelectedEventHandler(5);
                NUnit.Framework.Assert.AreEqual(5, m_model.m_iSelectedIndex);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
                NUnit.Framework.Assert.AreEqual(6, m_cbLibraryUserControl.m_SetItemSelectionNumberCurrentNumber);
            }
            
            /// <summary>
            /// With a selection and a removable item, all eight buttons are enabled.
            /// </summary>
            [NUnit.Framework.Test]
            public void testRefreshWidgetsEnabled_Selected() 
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_controller.RefreshWidgetsEnabled();
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
            }
                
            /// <summary>
            /// Only Delete follows CanRemoveSelectedItem; with it false, the other seven buttons
            /// stay enabled.
            /// </summary>
            [NUnit.Framework.Test]
            public void testRefreshWidgetsEnabled_Selected_CannotDelete() 
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_CanRemoveSelectedItem = false;
                m_controller.RefreshWidgetsEnabled();
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
            }
            
            /// <summary>
            /// With no selection, only Create and Import stay enabled.
            /// </summary>
            [NUnit.Framework.Test]
            public void testRefreshWidgetsEnabled_UnSelected() 
            {
                m_model.m_bIsItemSelectionListSelected = false;
                m_controller.RefreshWidgetsEnabled();
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bRenameEnabled);
            }
                        
            /// <summary>
            /// The controller must pass the name shower's true result straight back and leave the
            /// buttons as the constructor set them.
            /// </summary>
            [NUnit.Framework.Test]
            public void testGoodItemNameInformation_DuplicateNameGoodName() 
            {
                m_model.m_invalidNames.Add("ColorBar2");
                m_showerMock.m_firstName = "ColorBar2";
                m_showerMock.m_secondName = "UniqueName";
                FormMock frm = new FormMock();
                NameUserControl nameControl = new NameUserControl();
                frm.Controls.Add(nameControl);

                // Tells the dynamic mock to expect Show with this name control and to return true.
                m_goodShower.ExpectAndReturn("Show", true, nameControl);

                NUnit.Framework.Assert.IsTrue(m_controller.GetGoodItemNameInformation(nameControl));
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
            }
            
            /// <summary>
            /// The name shower's false result must come back unchanged, with the buttons untouched.
            /// </summary>
            [NUnit.Framework.Test]
            public void testGoodItemNameInformation_Fail() 
            {
                m_showerMock.m_Exception = new Exception("gotcha");
                m_model.m_invalidNames.Add("ColorBar2");
                m_showerMock.m_firstName = "ColorBar2";
                m_showerMock.m_secondName = "UniqueName";
                FormMock frm = new FormMock();
                NameUserControl nameControl = new NameUserControl();
                frm.Controls.Add(nameControl);

                m_goodShower.ExpectAndReturn("Show", false, nameControl);

                NUnit.Framework.Assert.IsFalse(m_controller.GetGoodItemNameInformation(nameControl));
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
            }

            /// <summary>
            /// Uses the subclass whose name check returns true with "MockItem", so the rename runs
            /// without a dialog. Every button is first set to false, so that all-true afterwards
            /// proves RefreshWidgetsEnabled ran after the rename.
            /// </summary>
            [NUnit.Framework.Test]
            public void testRenameEventHandler() 
            {
                m_controller = new LibraryControllerMockMock(m_cbLibraryUserControl, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, m_helpEventMock);
                m_model.m_bIsItemSelectionListSelected = true;
                m_cbLibraryUserControl.m_bRenameSelected = true;
                ArrayList arrayList = new ArrayList();
                arrayList.Add("Pooh");
                m_model.m_cbNameList = arrayList;
                m_model.m_iSelectedIndex = 0;
                m_cbLibraryUserControl.m_bCreateEnabled = false;
                m_cbLibraryUserControl.m_bEditEnabled = false;
                m_cbLibraryUserControl.m_bDuplicateEnabled = false;
                m_cbLibraryUserControl.m_bDeleteEnabled = false;
                m_cbLibraryUserControl.m_bReportEnabled = false;
                m_cbLibraryUserControl.m_bExportEnabled = false;
                m_cbLibraryUserControl.m_bImportEnabled = false;
                m_cbLibraryUserControl.m_bRenameEnabled = false;

                // RenameEvent is private; the nested fixture can call it, which tests the wrapper
                // and the handler together, including the final reset of RenameSelected.
                m_controller.RenameEvent();
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_ReloadSelectionListWithIndexCalled);
                // The view must receive the same list instance that the model mock returns.
                NUnit.Framework.Assert.AreSame(arrayList, m_cbLibraryUserControl.m_ArrayListSelectionList);
                NUnit.Framework.Assert.IsTrue(((LibraryControllerMockMock)m_controller).m_bGetGoodItemNameInformationCalled);
                NUnit.Framework.Assert.AreEqual(((LibraryControllerMockMock)m_controller).m_nameControl.ItemName, m_model.m_RenameItem);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
                NUnit.Framework.Assert.IsFalse(m_showerMock.m_bPopupErrorMessageBoxCalled);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bRenameSelected);
            }

            /// <summary>
            /// The model mock throws from RenameSelectedItem. The test expects that exception
            /// instance in the error popup, no stored new name, and yet a reloaded list, refreshed
            /// buttons and a cleared RenameSelected.
            /// </summary>
            [NUnit.Framework.Test]
            public void testRenameEventHandler_exceptionCase() 
            {
                m_controller = new LibraryControllerMockMock(m_cbLibraryUserControl, m_model, (IGoodItemNameInformationShower)m_goodShower.MockInstance, m_showerMock, m_helpEventMock);
                m_model.m_bIsItemSelectionListSelected = true;
                m_cbLibraryUserControl.m_bRenameSelected = true;
                Exception ex = new Exception("gotcha");
                m_model.m_exRenameSelectedItem = ex;
                m_model.m_iSelectedIndex = 0;
                // Captures the list the constructor pushed to the view; the model mock returns the
                // same instance, so it must still be there after the reload.
                ArrayList arrayList = m_cbLibraryUserControl.m_ArrayListSelectionList;
                m_cbLibraryUserControl.m_bCreateEnabled = false;
                m_cbLibraryUserControl.m_bEditEnabled = false;
                m_cbLibraryUserControl.m_bDuplicateEnabled = false;
                m_cbLibraryUserControl.m_bDeleteEnabled = false;
                m_cbLibraryUserControl.m_bReportEnabled = false;
                m_cbLibraryUserControl.m_bExportEnabled = false;
                m_cbLibraryUserControl.m_bImportEnabled = false;
                m_cbLibraryUserControl.m_bRenameEnabled = false;

                m_controller.RenameEvent();
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_ReloadSelectionListWithIndexCalled);
                NUnit.Framework.Assert.AreSame(arrayList, m_cbLibraryUserControl.m_ArrayListSelectionList);
                NUnit.Framework.Assert.IsTrue(((LibraryControllerMockMock)m_controller).m_bGetGoodItemNameInformationCalled);
                NUnit.Framework.Assert.IsNull(m_model.m_RenameItem);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bCreateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bEditEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDuplicateEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bDeleteEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bReportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bExportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bImportEnabled);
                NUnit.Framework.Assert.IsTrue(m_cbLibraryUserControl.m_bRenameEnabled);
                NUnit.Framework.Assert.IsTrue(m_showerMock.m_bPopupErrorMessageBoxCalled);
                NUnit.Framework.Assert.AreSame(ex, m_showerMock.m_exPopupErrorMessageBox);
                NUnit.Framework.Assert.IsFalse(m_cbLibraryUserControl.m_bRenameSelected);
            }

            /// <summary>
            /// Minimal concrete controller: each action hook is empty, and the option objects are
            /// built over TestingINIFileFactory. A PressToolOptionsFromIniFile is passed for the
            /// measurement options.
            /// </summary>
            public class LibraryControllerMock : LibraryController 
            {
                public LibraryControllerMock(LibraryUserControl userControl, ATSIICore.Library.Model.LibraryModel model, IGoodItemNameInformationShower goodShower, Shower shower, HelpEvent helpEvent) : 
                    base (userControl,model,goodShower,shower,helpEvent, new ATS2IniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory()) ,new ATSIICore.Util.InstrumentOptions(new AlraLio.Utility.IniFile.TestingINIFileFactory()) , new  ATSIICore.Util.PressToolOptionsFromIniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory()))
                {
                }

                protected override string CreateEventHandler()
                {
                    return string.Empty;
                }

                protected override void EditEventHandler()
                {
                }

                protected override void DuplicateEventHandler()
                {
                }

                protected override void DeleteEventHandler()
                {
                }

                protected override void ReportEventHandler()
                {
                }

                protected override void ExportEventHandler()
                {
                }

                protected override void ImportEventHandler(){
                }
            }

            /// <summary>
            /// Adds an override of the name check so rename tests run without showing
            /// FrmChangeName.
            /// </summary>
            public class LibraryControllerMockMock : LibraryControllerMock 
            {
                public bool m_bGetGoodItemNameInformationCalled = false;
                public INameUserControl m_nameControl;
                public LibraryControllerMockMock(LibraryUserControl userControl, ATSIICore.Library.Model.LibraryModel model, IGoodItemNameInformationShower goodShower, Shower shower, HelpEvent helpEvent) :
                    base(userControl, model, goodShower, shower, helpEvent)
                {
                }

                /// <summary>
                /// Writes "MockItem" into the dialog's name control and returns true, so
                /// RenameEventHandler goes on to rename with that name; it records the control and
                /// the call for the assertions.
                /// </summary>
                protected override bool GetGoodItemNameInformation(INameUserControl nameControl)
                {
                    nameControl.ItemName = "MockItem";
                    m_nameControl = nameControl;
                    m_bGetGoodItemNameInformationCalled = true;
                    return true;
                }

            }

            /// <summary>
            /// Records popup calls instead of showing message boxes; the rename tests read
            /// m_bPopupErrorMessageBoxCalled and m_exPopupErrorMessageBox.
            /// </summary>
            public class ShowerMock : Shower 
            {
                public string m_message = null;
                public bool m_bPopupMessageBoxCalled = false;
                public bool m_bPopupErrorMessageBoxCalled = false;
                public Exception m_exPopupErrorMessageBox = null;
                public int m_iNumTimes = 0;

                /// <summary>
                /// These three fields are set by the name tests; none of this class's overrides
                /// read them.
                /// </summary>
                public Exception m_Exception = null;

                public string m_firstName = null;
                public string m_secondName = null;

                public ShowerMock(Form parent)  : base(parent) 
                {
                }

                public override void PopupMessageBox(string message) {
                    m_bPopupMessageBoxCalled = true;
                    m_message = message;
                }

                public override void PopupErrorMessageBox(Exception ex) 
                {
                    m_bPopupErrorMessageBoxCalled = true;
                    m_exPopupErrorMessageBox = ex;
                }
         }

            /// <summary>
            /// In-memory model. The names start as ColorBar1 to ColorBar3, and the index starts at
            /// -1, so constructing the controller moves it to 0. A selection and removal are
            /// reported as available until a test changes the fields.
            /// </summary>
            public class LibraryModelMock : LibraryModel
            {
                public ArrayList m_cbNameList = null;
                public string m_writtenFileName = null;
                public bool m_bRemoveSelectedColorBarDefinition = false;
                public string m_RenameItem = null;
                public Exception m_exRenameSelectedItem = null;
                public bool m_bReloadItemNamesCalled = false;
                public bool m_CanRemoveSelectedItem = true;
                public ArrayList m_invalidNames = new ArrayList();
                public int m_iSelectedIndex = -1;
                public bool m_bIsItemSelectionListSelected = true;

                public LibraryModelMock() : base()
                {
                    m_cbNameList = new ArrayList();
                    m_cbNameList.Add("ColorBar1");
                    m_cbNameList.Add("ColorBar2");
                    m_cbNameList.Add("ColorBar3");
                }

                public override bool CanRemoveLibraryItem(string strName)
                {
                    return false;
                }

                public override bool CanRemoveSelectedItem()
                {
                    return m_CanRemoveSelectedItem;
                }

                /// <summary>
                /// Throws the preset exception if one is set; otherwise records the new name for
                /// the assertions.
                /// </summary>
                public override void RenameSelectedItem(string str)
                {
                    if (m_exRenameSelectedItem != null)
                    {
                        throw m_exRenameSelectedItem;
                    }
                    m_RenameItem = str;
                }

                public override void RenameLibraryItem(string strCurrentName, string strNewName)
                {
                }

                /// <summary>
                /// Only records the call; the names come from m_cbNameList, which tests replace
                /// directly.
                /// </summary>
                public override void ReloadItemNames()
                {
                    m_bReloadItemNamesCalled = true;
                }

                public override bool IsInvalidItemName(string name)
                {
                    return m_invalidNames.Contains(name);
                }

                public override void RemoveSelectedItem()
                {
                    m_bRemoveSelectedColorBarDefinition = true;
                }

                public override ArrayList GetItemNames()
                {
                    return m_cbNameList;
                }
              
                public override string GetFileFilterString(bool bForImport)
                {
                    return null;
                }

                public override bool IsItemInLibrary(string name)
                {
                    return true;
                }

                public override void RemoveLibraryItem(string name)
                {
                    return;
                }

                public override string GetLibraryType()
                {
                    return null;
                }

                /// <summary>
                /// Backed by m_iSelectedIndex, so tests can both preset the index and read what the
                /// controller stored.
                /// </summary>
                public override int ItemListIndex
                {
                    get
                    {
                        return m_iSelectedIndex;
                    }
                    set
                    {
                        m_iSelectedIndex = value; 
                    }
                }

                public override bool IsItemSelectionListSelected
                {
                    get
                    {
                        return m_bIsItemSelectionListSelected;
                    }
                }
            }

            /// <summary>
            /// Form whose Dispose(bool) only records that it was called.
            /// </summary>
            public class FormMock : Form
            {
                public bool m_bDisposeCalled = false;

                protected override void Dispose(bool disposing)
                {
                    m_bDisposeCalled = true;
                }
            }

            /// <summary>
            /// Replaces the real control with write-only overrides that record each value the
            /// controller sends. Tests read the m_ fields to see what the controller set.
            /// </summary>
            public class LibraryUserControlMock : LibraryUserControl 
            {
                public int m_SetItemSelectionNumberCurrentNumber = 0;
                public int m_SetItemSelectionNumberTotalNumber = 0;

                public bool m_bImportSelected = false;
                public bool m_bRenameSelected = false;
                public bool m_bEditSelected = false;
                public bool m_bDuplicateSelected = false;
                public bool m_bCreateSelected = false;
                public bool m_bDeleteSelected = false;
                public bool m_bReportSelected = false;
                public bool m_bExportSelected = false;
                public bool m_bImportEnabled = false;
                public bool m_bRenameEnabled = false;
                public bool m_bEditEnabled = false;
                public bool m_bDuplicateEnabled = false;
                public bool m_bCreateEnabled = false;
                public bool m_bDeleteEnabled = false;
                public bool m_bReportEnabled = false;
                public bool m_bExportEnabled = false;            
                public ArrayList m_ArrayListSelectionList = null;
                public int m_iReloadSelectedIndex = 0;
                public bool m_ReloadSelectionListWithIndexCalled = false;

                public override void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber)
                {
                    m_SetItemSelectionNumberCurrentNumber = iCurrentNumber;
                    m_SetItemSelectionNumberTotalNumber = iTotalNumber;
                }
            
                public override bool ImportSelected {
                    set {
                        m_bImportSelected = value;
                    }
                }

                public override bool RenameSelected {
                    set {
                        m_bRenameSelected = value;
                    }
                }

                public override bool EditSelected {
                    set {
                        m_bEditSelected = value;
                    }
                }

                public override bool DuplicateSelected {
                    set {
                        m_bDuplicateSelected = value;
                    }
                }

                public override bool CreateSelected {
                    set {
                        m_bCreateSelected = value;
                    }
                }

                public override bool DeleteSelected {
                    set {
                        m_bDeleteSelected = value;
                    }
                }

                public override bool ReportSelected {
                    set {
                        m_bReportSelected = value;
                    }
                }

                public override bool ExportSelected {
                    set {
                        m_bExportSelected = value;
                    }
                }

                public override bool ImportEnabled {
                    set {
                        m_bImportEnabled = value;
                    }
                }

                public override bool RenameEnabled {
                    set {
                        m_bRenameEnabled = value;
                    }
                }

                public override bool EditEnabled {
                    set {
                        m_bEditEnabled = value;
                    }
                }

                public override bool DuplicateEnabled {
                    set {
                        m_bDuplicateEnabled = value;
                    }
                }

                public override bool CreateEnabled {
                    set {
                        m_bCreateEnabled = value;
                    }
                }

                public override bool DeleteEnabled {
                    set {
                        m_bDeleteEnabled = value;
                    }
                }

                public override bool ReportEnabled {
                    set {
                        m_bReportEnabled = value;
                    }
                }

                public override bool ExportEnabled {
                    set {
                        m_bExportEnabled = value;
                    }
                }

                /// <summary>
                /// Records the list instance, the index to select and the fact that it was called.
                /// </summary>
                public override void ReloadSelectionList(ArrayList list, int iIndexToSelect) 
                {
                    m_ReloadSelectionListWithIndexCalled = true;
                    m_ArrayListSelectionList = list;
                    m_iReloadSelectedIndex = iIndexToSelect;
                }

            }

            /// <summary>
            /// Empty subclass so the tests have a non-null HelpEvent to pass to the constructor.
            /// </summary>
            public class HelpEventMock : HelpEvent
            { 
            }
        }

    }
}
