/*
 * Tests for TerminalPresenter that wire strict Rhino mocks of the terminal view, model, file
 * browser and error shower, then fire view and model events through captured raisers. SetUp
 * records one subscription for each of the five events and keeps a raiser for each, so every test
 * also requires the presenter's constructor to subscribe to all of them. Each test records the
 * calls the presenter should make in reaction to one event, replays, builds the presenter and
 * raises that event, and TearDown checks that every recorded call happened.
 */
using NUnit.Framework;
using Rhino.Mocks;
using GenericGUI;
using Is = Rhino.Mocks.Constraints.Is;
using Text = Rhino.Mocks.Constraints.Text;

namespace InstrumentUtility
{
    [TestFixture]
    public class TestTerminalPresenter
    {
        private MockRepository mocks;
        private ITerminalView viewMock;
        private ITerminalModel modelMock;
        private Rhino.Mocks.Interfaces.IEventRaiser clearRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser saveRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser sendMessageRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser terminalMessageRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser connectionStateChangedRaiser;
        private IFileBrowserShower fileShowerMock;
        private IErrorShower errorShowerMock;

        /// <summary>
        /// Runs before each test in record mode, so these event subscriptions become expectations
        /// shared by every test.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            mocks = new MockRepository();
            viewMock = (ITerminalView)mocks.CreateMock(typeof(ITerminalView));
            modelMock = (ITerminalModel)mocks.CreateMock(typeof(ITerminalModel));
            fileShowerMock = (IFileBrowserShower)mocks.CreateMock(typeof(IFileBrowserShower));
            errorShowerMock = (IErrorShower)mocks.CreateMock(typeof(IErrorShower));
            // Attaching null in record mode records a subscription. IgnoreArguments lets any
            // handler match, and GetEventRaiser returns an object that later invokes whatever
            // handler the presenter attached.
            viewMock.ClearListener += null;
            clearRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.SaveListener += null;
            saveRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.SendMessageListener += null;
            sendMessageRaiser = LastCall.IgnoreArguments().GetEventRaiser();

            modelMock.TerminalMessageListener += null;
            terminalMessageRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            modelMock.ConnectionState += null;
            connectionStateChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
        }

        /// <summary>
        /// VerifyAll fails the test if any recorded call, including the five subscriptions, was not
        /// made.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            mocks.VerifyAll();
        }

        /// <summary>
        /// A clear request from the view must clear both the model and the view.
        /// </summary>
        [Test]
        public void test_OnClear()
        {
            modelMock.Clear();

            viewMock.Clear();

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            clearRaiser.Raise();
        }

        /// <summary>
        /// A message from the model must be passed unchanged to the view.
        /// </summary>
        [Test]
        public void test_OnTerminalMessage()
        {
            var message = (ITerminalMessage)mocks.CreateMock(typeof(ITerminalMessage));

            viewMock.AppendTerminalMessage(message);

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            terminalMessageRaiser.Raise(message);
        }

        /// <summary>
        /// Text sent from the view must reach the model's SendMessage unchanged.
        /// </summary>
        [Test]
        public void test_OnSendMessage()
        {
            string message = "hello";

            modelMock.SendMessage(message);

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            sendMessageRaiser.Raise(message);
        }

        /// <summary>
        /// Saving must offer this exact filter and a default name that starts with
        /// "TerminalOutput_" and ends with ".txt". The path the dialog returns is then given to the
        /// model's Save.
        /// </summary>
        [Test]
        public void test_OnSave()
        {
            Expect.Call(fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null)).IgnoreArguments().Constraints(
                Is.Equal("Text Files|*.txt|All files|*.*"),
                Text.StartsWith("TerminalOutput_") && Text.EndsWith(".txt")
                ).Return("Some file path");

            modelMock.Save("Some file path");

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            saveRaiser.Raise();
        }

        /// <summary>
        /// An empty path from the dialog counts as cancelled: no Save is recorded, so the strict
        /// model mock fails the test if the presenter saves anyway.
        /// </summary>
        [Test]
        public void test_OnSaveCancelled()
        {
            Expect.Call(fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null)).IgnoreArguments().Constraints(
                Is.Equal("Text Files|*.txt|All files|*.*"),
                Text.StartsWith("TerminalOutput_") && Text.EndsWith(".txt")
                ).Return(string.Empty);

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            saveRaiser.Raise();
        }

        /// <summary>
        /// When the model's Save throws, the presenter must pass the exception's Message to
        /// ShowError and must not let the exception escape Raise.
        /// </summary>
        [Test]
        public void test_OnSaveException()
        {
            Expect.Call(fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null)).IgnoreArguments().Constraints(
                Is.Equal("Text Files|*.txt|All files|*.*"),
                Text.StartsWith("TerminalOutput_") && Text.EndsWith(".txt")
                ).Return("Some file path");

            modelMock.Save("Some file path");
            var error = new System.Exception("Boom");
            LastCall.Throw(error);

            errorShowerMock.ShowError("Boom");

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            saveRaiser.Raise();
        }

        /// <summary>
        /// A connection-state event from the model must pass its boolean on to the view.
        /// </summary>
        [Test]
        public void test_OnConnectionStateChanged()
        {
            viewMock.SetConnectionState(true);

            mocks.ReplayAll();

            new TerminalPresenter(viewMock, modelMock, fileShowerMock, errorShowerMock);

            connectionStateChangedRaiser.Raise(true);
        }


    }
}
