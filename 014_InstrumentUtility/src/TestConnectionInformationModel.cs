/*
 * Checks ConnectionInformationModel against strict Rhino Mocks for the connection settings, the
 * instrument I/O, the command factory and the error checker. SetUp builds a fresh repository and
 * model and subscribes two handlers that capture the last connection string and instrument data
 * raised. Each test records expectations, calls ReplayAll and acts; TearDown's VerifyAll then
 * fails the test if any recorded call was not made.
 */
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;
using Rhino.Mocks;

namespace InstrumentUtility {
    [TestFixture]
    public class TestConnectionInformationModel {
        private MockRepository mocks;
        private IConnectionSettings connectionSettingsMock;
        private ICapricornIO instrumentMock;
        private ICapricornCommandFactory commandsMock;
        private ConnectionInformationModel target;
        private InstrumentInformationData instrumentInformationData;
        private string connectionString;
        private IErrorChecker errorCheckerMock;

        [SetUp]
        public void SetUp() {
            mocks = new MockRepository();
            // Reset to null so a test can tell whether InstrumentInformationChanged fired at all,
            // as the firmware-loading test does.
            instrumentInformationData = null;
            connectionSettingsMock = (IConnectionSettings)mocks.CreateMock(typeof(IConnectionSettings));
            instrumentMock = (ICapricornIO)mocks.CreateMock(typeof(ICapricornIO));
            commandsMock = (ICapricornCommandFactory)mocks.CreateMock(typeof(ICapricornCommandFactory));
            errorCheckerMock = (IErrorChecker)mocks.CreateMock(typeof(IErrorChecker));
            target = new ConnectionInformationModel(connectionSettingsMock, instrumentMock, commandsMock, errorCheckerMock);
            target.ConnectionStringChanged += TargetConnectionStringChanged;
            target.InstrumentInformationChanged += TargetInstrumentInformationChanged;
        }

        void TargetInstrumentInformationChanged(InstrumentInformationData data) {
            instrumentInformationData = data;
        }

        void TargetConnectionStringChanged(string str) {
            connectionString = str;
        }

        [TearDown]
        public void TearDown() {
            mocks.VerifyAll();
        }

        [Test]
        public void test_SetConnectionString() {
            // In record mode this assignment records the expectation that the model writes exactly
            // "hello" to the settings.
            connectionSettingsMock.ConnectionString = "hello";
            mocks.ReplayAll();
            target.SetConnectionString("hello");
        }

        [Test]
        public void test_Configure() {
            Expect.Call(connectionSettingsMock.ConnectionString).Return("hello");
            mocks.ReplayAll();
            // Configure is expected to read the stored string and pass it on through
            // ConnectionStringChanged.
            target.Configure();
            Assert.AreEqual("hello", connectionString);
        }

        [Test]
        public void test_OnConnected() {
            // With no firmware load in progress, the model queries both the firmware version and
            // the serial number, checking each reply with the error checker.
            Expect.Call(connectionSettingsMock.IsLoadingFirmware).Return(false);
            var expectFirmwareCommand = new byte[] { };
            Expect.Call(commandsMock.FirmwareVersionCommand).Return(expectFirmwareCommand);
            SendResult firmwareResult = new SendResult(true, 0, "firmware");
            Expect.Call(instrumentMock.SendAndReceive(expectFirmwareCommand)).Return(firmwareResult);
            Expect.Call(errorCheckerMock.HasError(firmwareResult)).Return(false);
            
            var expectSerialNumberCommand = new byte[] { };
            Expect.Call(commandsMock.SerialNumberCommand).Return(expectSerialNumberCommand);
            SendResult serialResult = new SendResult(true, 0, "sn");
            Expect.Call(instrumentMock.SendAndReceive(expectSerialNumberCommand)).Return(serialResult);
            Expect.Call(errorCheckerMock.HasError(serialResult)).Return(false);

            mocks.ReplayAll();
            target.OnConnected();
            // The strings given to the two SendResult objects reappear in the expected data, so
            // the model builds InstrumentInformationData from the reply text. Comparing against a
            // new instance passes only if that type compares by value.
            Assert.AreEqual(new InstrumentInformationData("firmware", "sn"), instrumentInformationData);
        }

        [Test]
        public void test_OnConnectedFirmwareLoadingInProgress() {
            // While firmware is loading, only IsLoadingFirmware may be read: no commands are
            // recorded, and the event must not fire, which leaves the field null.
            Expect.Call(connectionSettingsMock.IsLoadingFirmware).Return(true);
            mocks.ReplayAll();
            target.OnConnected();
            Assert.IsNull(instrumentInformationData);
        }

        [Test]
        public void TestOnConnectedCommandsFailed() {
            Expect.Call(connectionSettingsMock.IsLoadingFirmware).Return(false);
            var expectFirmwareCommand = new byte[] { };
            Expect.Call(commandsMock.FirmwareVersionCommand).Return(expectFirmwareCommand);
            SendResult firmwareResult = new SendResult(true, 0, "firmware");
            Expect.Call(instrumentMock.SendAndReceive(expectFirmwareCommand)).Return(firmwareResult);
            // Both replies are flagged as errors, yet both commands are still expected, so one
            // failed query does not stop the other.
            Expect.Call(errorCheckerMock.HasError(firmwareResult)).Return(true);

            var expectSerialNumberCommand = new byte[] { };
            Expect.Call(commandsMock.SerialNumberCommand).Return(expectSerialNumberCommand);
            SendResult serialResult = new SendResult(true, 0, "sn");
            Expect.Call(instrumentMock.SendAndReceive(expectSerialNumberCommand)).Return(serialResult);
            Expect.Call(errorCheckerMock.HasError(serialResult)).Return(true);
            
            mocks.ReplayAll();
            target.OnConnected();
            // When both queries fail, the model still raises the event, with an empty
            // InstrumentInformationData.
            Assert.AreEqual(new InstrumentInformationData(), instrumentInformationData);
        }

        [Test]
        public void test_OnDisconnected() {
            // Disconnecting needs no device calls and must raise empty instrument data.
            InstrumentInformationData expect = new InstrumentInformationData();
            mocks.ReplayAll();
            target.OnDisconnected();
            Assert.AreEqual(expect, instrumentInformationData);
        }
    }
}
