/*
 * Unit tests for FirmwareLoaderPresenter, which wires the firmware loader view and model to a
 * message shower, a file browser and a long-task progress window. Construction is recorded once in
 * ExpectConstructor for every test. It captures an event raiser for each view, model and
 * progress-window event the presenter subscribes to. Each test then records the view and window
 * calls it expects and fires one captured event. A rule repeats across the tests: Load Firmware is
 * enabled only when the model is connected and the view holds a non-empty firmware path, and the
 * path is not read when there is no connection.
 */
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace InstrumentUtility.FirmwareLoader
{
    /// <summary>
    /// All collaborators are strict Rhino mocks. Any presenter call to them that a test did not
    /// record fails verification.
    /// </summary>
    [TestFixture]
    public class TestFirmwareLoaderPresenter : MockTestClass
    {
        private IFirmwareLoaderModel modelMock;
        private IFirmwareLoaderView viewMock;
        private IShower showerMock;
        private IFileBrowserShower fileBrowserShowerMock;
        private ILongTaskShower progressShowerMock;

        /// <summary>
        /// Set in ExpectConstructor from the presenter's event subscriptions. Tests raise these to
        /// simulate user actions and model notifications without a real view or model.
        /// </summary>
        private IEventRaiser browseFirmwareFileEventRaiser;
        private IEventRaiser loadFirmwareFileEventRaiser;
        private IEventRaiser connectionStateEventRaiser;
        private IEventRaiser firmwareLoadStatusUpdateEventRaiser;
        private IEventRaiser firmwareLoadErrorEventRaiser;
        private IEventRaiser firmwareLoadCompleteEventRaiser;
        private IEventRaiser closeProgressShowerEventRaiser;

        protected override void SetupImpl()
        {
            viewMock = Mocks.CreateMock<IFirmwareLoaderView>();
            modelMock = Mocks.CreateMock<IFirmwareLoaderModel>();
            showerMock = Mocks.CreateMock<IShower>();
            fileBrowserShowerMock = Mocks.CreateMock<IFileBrowserShower>();
            progressShowerMock = Mocks.CreateMock<ILongTaskShower>();

            // The construction expectations must be recorded before any test-specific ones,
            // because the presenter is built first when ReplayAndVerify runs.
            ExpectConstructor();
            
            StoreConstructor(delegate
            {  
                // No reference to the presenter is kept. Tests reach it only through the event
                // handlers it registered on the mocks.
                new FirmwareLoaderPresenter(modelMock, viewMock, showerMock, fileBrowserShowerMock, progressShowerMock);
            });
        }

        [Test]
        public void test_constructor() 
        {
            ReplayAndVerify(delegate
            {
            });
        }

        /// <summary>
        /// Browse returns a path: it is written to the view, and because the model is connected and
        /// the view now reports that path, Load Firmware is enabled.
        /// </summary>
        [Test]
        public void test_browseFirmwareFileEvent()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return("Some Path");
            // The view's path is set only because the dialog returned a non-empty string. The
            // empty and null tests below record no such setter.
            viewMock.FirmwareFilePath = "Some Path";

            Expect.Call(modelMock.IsConnected).Return(true);

            Expect.Call(viewMock.FirmwareFilePath).Return("Some Path");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Not connected: FirmwareFilePath is not read at all. The presenter must check IsConnected
        /// first and skip the path check.
        /// </summary>
        [Test]
        public void test_browseFirmwareFileEventNotConnected()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return("Some Path");
            viewMock.FirmwareFilePath = "Some Path";

            Expect.Call(modelMock.IsConnected).Return(false);

            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// A cancelled dialog (empty string) leaves the view's path untouched. Enablement then
        /// depends on whatever path the view already holds, here "".
        /// </summary>
        [Test]
        public void test_browseFirmwareFileEventPathEmpty()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return(string.Empty);

            Expect.Call(modelMock.IsConnected).Return(true);

            Expect.Call(viewMock.FirmwareFilePath).Return("");
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// The dialog returns empty but the view still holds an earlier path, so Load Firmware
        /// stays enabled with that path.
        /// </summary>
        [Test]
        public void test_browseFirmwareFileEventResponseEmptyViewPreviouslyHadPath()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return(string.Empty);

            Expect.Call(modelMock.IsConnected).Return(true);

            Expect.Call(viewMock.FirmwareFilePath).Return("Some pre-existing path");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// A null result from the dialog is treated like an empty one, with no path write.
        /// </summary>
        [Test]
        public void test_browseFirmwareFileEventPathNull()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return(null);

            Expect.Call(modelMock.IsConnected).Return(true);

            Expect.Call(viewMock.FirmwareFilePath).Return("");
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        [Test]
        public void test_browseFirmwareFileEventResponseNullViewPreviouslyHadPath()
        {
            Expect.Call(fileBrowserShowerMock.PopupOpenFileDialog("Select Firmware Update file", "AlraLio firmware files (*.hex)|*.hex")).Return(null);

            Expect.Call(modelMock.IsConnected).Return(true);

            Expect.Call(viewMock.FirmwareFilePath).Return("Something that was already there.hex");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                browseFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Loading locks the view (busy on, browse and load off) and prepares and shows the
        /// progress window. It then reads the path from the view and passes it to the model.
        /// </summary>
        [Test]
        public void test_loadFirmwareFileEvent()
        {
            viewMock.ShowBusyIndicator = true;
            viewMock.BrowseFileEnabled = false;
            viewMock.LoadFirmwareEnabled = false;
            progressShowerMock.CloseVisible = false;
            progressShowerMock.Progress = 0;
            progressShowerMock.Message = "Loading Firmware";
            progressShowerMock.ShowLongTask();

            Expect.Call(viewMock.FirmwareFilePath).Return("Some Firmware File.hex");
            // The path is taken from the view when loading starts, not from the last browse
            // result.
            modelMock.LoadFirmware("Some Firmware File.hex");

            ReplayAndVerify(delegate
            {
                loadFirmwareFileEventRaiser.Raise();
            });
        }

        /// <summary>
        /// The connection-state event carries the new state as its argument. No IsConnected read is
        /// recorded, so the presenter must use the argument.
        /// </summary>
        [Test]
        public void test_connectionChangedEventConnected()
        {
            Expect.Call(viewMock.FirmwareFilePath).Return("something something...");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                connectionStateEventRaiser.Raise(true);
            });
        }

        [Test]
        public void test_connectionChangedEventConnectedNoFirmwareFile()
        {
            // Connected but no file chosen: Load Firmware stays disabled.
            Expect.Call(viewMock.FirmwareFilePath).Return("");
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                connectionStateEventRaiser.Raise(true);
            });
        }

        [Test]
        public void test_connectionChangedEventNotConnected()
        {
            // When disconnected, the path is not read and Load Firmware is simply disabled.
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                connectionStateEventRaiser.Raise(false);
            });
        }

        /// <summary>
        /// Status updates pass the percentage and text straight to the progress window, with no
        /// change to the view.
        /// </summary>
        [Test]
        public void test_firmwareLoadStatusUpdateEvent()
        {
            progressShowerMock.Progress = 14;
            progressShowerMock.Message = "Loading binary assemblies";

            ReplayAndVerify(delegate
            {
                firmwareLoadStatusUpdateEventRaiser.Raise(14, "Loading binary assemblies");
            });
        }

        /// <summary>
        /// On a load error, the progress window shows "Error" and can be closed, and the busy
        /// indicator is cleared. The error text from the event is shown to the user and browsing is
        /// re-enabled. Load Firmware is then re-evaluated with the same connected-and-path rule.
        /// </summary>
        [Test]
        public void test_firmwareLoadErrorEvent()
        {
            progressShowerMock.Message = "Error";
            viewMock.ShowBusyIndicator = false;
            progressShowerMock.CloseVisible = true;
            // The message passed to ShowError is exactly the string raised by the model.
            showerMock.ShowError("Error while loading address 1234");
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(true);
            Expect.Call(viewMock.FirmwareFilePath).Return("Something");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                firmwareLoadErrorEventRaiser.Raise("Error while loading address 1234");
            });
        }

        /// <summary>
        /// The connection dropped during the load, so the path is not read and Load Firmware stays
        /// disabled.
        /// </summary>
        [Test]
        public void test_firmwareLoadErrorEventNoLongerConnected()
        {
            progressShowerMock.Message = "Error";
            viewMock.ShowBusyIndicator = false;
            progressShowerMock.CloseVisible = true;
            showerMock.ShowError("Error while loading address 1234");
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(false);
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                firmwareLoadErrorEventRaiser.Raise("Error while loading address 1234");
            });
        }

        /// <summary>
        /// Still connected but the view's path is now empty, so Load Firmware is disabled.
        /// </summary>
        [Test]
        public void test_firmwareLoadErrorEventFilePathGone()
        {
            progressShowerMock.Message = "Error";
            viewMock.ShowBusyIndicator = false;
            progressShowerMock.CloseVisible = true;
            showerMock.ShowError("Error while loading address 1234");
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(true);
            Expect.Call(viewMock.FirmwareFilePath).Return("");
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                firmwareLoadErrorEventRaiser.Raise("Error while loading address 1234");
            });
        }

        /// <summary>
        /// Completion sets the progress to 100 with a completed message and makes the progress
        /// window closable. It then restores the view the same way the error path does.
        /// </summary>
        [Test]
        public void test_firmwareLoadCompleteEvent()
        {
            progressShowerMock.Progress = 100;
            progressShowerMock.Message = "Firmware Load Completed";
            viewMock.ShowBusyIndicator = false;
             progressShowerMock.CloseVisible = true;
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(true);
            Expect.Call(viewMock.FirmwareFilePath).Return("Something");
            viewMock.LoadFirmwareEnabled = true;

            ReplayAndVerify(delegate
            {
                firmwareLoadCompleteEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Completion after disconnect: the path is not read and Load Firmware is disabled.
        /// </summary>
        [Test]
        public void test_firmwareLoadCompleteEventNoLongerConnected()
        {
            progressShowerMock.Progress = 100;
            progressShowerMock.Message = "Firmware Load Completed";
            viewMock.ShowBusyIndicator = false;
            progressShowerMock.CloseVisible = true;
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(false);
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                firmwareLoadCompleteEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Completion with an empty view path: Load Firmware is disabled.
        /// </summary>
        [Test]
        public void test_firmwareLoadCompleteEventFilePathGone()
        {
            progressShowerMock.Progress = 100;
            progressShowerMock.Message = "Firmware Load Completed";
            viewMock.ShowBusyIndicator = false;
            progressShowerMock.CloseVisible = true;
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(true);
            Expect.Call(viewMock.FirmwareFilePath).Return("");
            viewMock.LoadFirmwareEnabled = false;

            ReplayAndVerify(delegate
            {
                firmwareLoadCompleteEventRaiser.Raise();
            });
        }

        /// <summary>
        /// The progress window's own close event makes the presenter close that window.
        /// </summary>
        [Test]
        public void test_CloseProgressShowerEvent()
        {
            progressShowerMock.Close();
            ReplayAndVerify(delegate
            {
                closeProgressShowerEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Records what the presenter constructor must do. It clears the path, enables browsing,
        /// sets Load Firmware from IsConnected (false here, so the path is not read), and
        /// subscribes to seven events.
        /// </summary>
        private void ExpectConstructor()
        {
            viewMock.FirmwareFilePath = "";
            viewMock.BrowseFileEnabled = true;

            Expect.Call(modelMock.IsConnected).Return(false);
            viewMock.LoadFirmwareEnabled = false;

            // Adding a null handler records the subscription. IgnoreArguments then accepts
            // whatever handler the presenter adds, and GetEventRaiser returns an object that can
            // fire that event later.
            viewMock.BrowseFirmwareFileEvent += null;
            browseFirmwareFileEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            viewMock.LoadFirmwareFileEvent += null;
            loadFirmwareFileEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            modelMock.ConnectionState += null;
            connectionStateEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            modelMock.FirmwareLoadStatusUpdateEvent += null;
            firmwareLoadStatusUpdateEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            modelMock.FirmwareLoadErrorEvent += null;
            firmwareLoadErrorEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            modelMock.FirmwareLoadCompleteEvent += null;
            firmwareLoadCompleteEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            // The progress window's close event is subscribed too, which is what makes
            // test_CloseProgressShowerEvent possible.
            progressShowerMock.CloseEvent += null;
            closeProgressShowerEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
        }

    }
}
