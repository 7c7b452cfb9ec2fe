/*
 * Checks how Calibrate drives the device through strict mocks. It sends a configure command and
 * checks the reply for an error, then reads the current time, builds a calibrate command from that
 * time and sends its byte stream through the three-argument SendAndReceive, checking that result
 * too. Calibrate must return true only when both sends succeed, and false as soon as either send
 * throws or reports an error, with no later step run.
 */
namespace ATSIICore.Measurement.Capricorn
{
    using System;
    using ATSIICore.Driver.Commands;
    using NUnit.Framework;
    using Rhino.Mocks;
    using AlraLio.Utility;
    using AlraLio.Utility.Rhino;

    #region Unit Tests

    [TestFixture]
    public class TestSimpleCapricornWhiteCalibration : MockTestClass
    {
        #region Members
        /// <summary>
        /// Built fresh for each test from the mocks below, passed in this order: encoder factory,
        /// Capricorn command factory, IO, clock and error checker.
        /// </summary>
        private SimpleCapricornWhiteCalibration target;
        private ICapricornCommandFactory capricornCommandFactoryMock;
        private ATSIICore.Driver.Commands.ICommandEncoderFactory commandFactoryMock;
        private ICapricornIO capricornIOMock;
        private IDateTime dateTimeMock;
        private IErrorChecker errorCheckerMock;
        /// <summary>
        /// Returned by the clock mock and expected as the argument to CalibrateCommand, so the time
        /// read from the clock must be passed straight into the calibrate command.
        /// </summary>
        private IDateTime dateTimeResultMock;
        private ATSIICore.Driver.Commands.ICommandEncoder commandEncoderMock;
        /// <summary>
        /// Shared by both sends; the two HasError expectations on it differ only in the value they
        /// return.
        /// </summary>
        private SendResult sendResultMock;
        #endregion

        #region Methods
        /// <summary>
        /// Every mock comes from CreateMock, so any call a test has not recorded counts as
        /// unexpected.
        /// </summary>
        protected override void SetupImpl()
        {
            commandFactoryMock = Mocks.CreateMock<ICommandEncoderFactory>();
            capricornCommandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            capricornIOMock = Mocks.CreateMock<ICapricornIO>();
            dateTimeMock = Mocks.CreateMock<IDateTime>();
            errorCheckerMock = Mocks.CreateMock<IErrorChecker>();
            commandEncoderMock = Mocks.CreateMock<ICommandEncoder>();
            dateTimeResultMock = Mocks.CreateMock<IDateTime>();
            sendResultMock = Mocks.CreateMock<SendResult>();
            target = new SimpleCapricornWhiteCalibration(commandFactoryMock, capricornCommandFactoryMock, capricornIOMock, dateTimeMock, errorCheckerMock);
        }
        #endregion

        #region Tests
        
        [Test]
        public void test_Calibrate_success()
        {
            // The empty array is only a marker: the same instance the factory returns must reach
            // SendAndReceive, since array arguments match by reference.
            byte[] configureCommand = new byte[]{};
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement).Return(configureCommand);
            Expect.Call(capricornIOMock.SendAndReceive(configureCommand)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);
            
            Expect.Call(dateTimeMock.Now).Return(dateTimeResultMock);
            Expect.Call(commandFactoryMock.CalibrateCommand(dateTimeResultMock)).Return(commandEncoderMock);
            byte[] calibrateCommand = new byte[]{};
            Expect.Call(commandEncoderMock.GetCommandStream()).Return(calibrateCommand);
            // The calibrate command goes through the overload with two extra arguments, which the
            // test fixes at exactly 1024 and 20000.
            Expect.Call(capricornIOMock.SendAndReceive(calibrateCommand, 1024, 20000)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);

            // The expectations above are recorded first; the delegate then runs Calibrate against
            // them and asserts the result.
            ReplayAndVerify(delegate
            {
              Assert.IsTrue(target.Calibrate());  
            });
        }

        [Test]
        public void test_Calibrate_fail_commandThrows()
        {
            byte[] configureCommand = new byte[] { };
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement).Return(configureCommand);
            Expect.Call(capricornIOMock.SendAndReceive(configureCommand)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);

            Expect.Call(dateTimeMock.Now).Return(dateTimeResultMock);
            Expect.Call(commandFactoryMock.CalibrateCommand(dateTimeResultMock)).Return(commandEncoderMock);
            byte[] calibrateCommand = new byte[] { };
            Expect.Call(commandEncoderMock.GetCommandStream()).Return(calibrateCommand);
            // The send throws and no HasError is recorded after it, so Calibrate must catch the
            // exception and return false without checking for an error.
            Expect.Call(capricornIOMock.SendAndReceive(calibrateCommand, 1024, 20000)).Throw(new Exception("Kaboom"));

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(target.Calibrate());
            });
        }

        [Test]
        public void test_Calibrate_fail_errorReturned()
        {
            byte[] configureCommand = new byte[] { };
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement).Return(configureCommand);
            Expect.Call(capricornIOMock.SendAndReceive(configureCommand)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);

            Expect.Call(dateTimeMock.Now).Return(dateTimeResultMock);
            Expect.Call(commandFactoryMock.CalibrateCommand(dateTimeResultMock)).Return(commandEncoderMock);
            byte[] calibrateCommand = new byte[] { };
            Expect.Call(commandEncoderMock.GetCommandStream()).Return(calibrateCommand);
            Expect.Call(capricornIOMock.SendAndReceive(calibrateCommand, 1024, 20000)).Return(sendResultMock);
            // Both sends complete, but an error on the calibrate result alone must make Calibrate
            // return false.
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(true);

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(target.Calibrate());
            });
        }

        [Test]
        public void test_Calibrate_fail_configure_commandThrows()
        {
            byte[] configureCommand = new byte[] { };
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement).Return(configureCommand);
            // Nothing is recorded after the configure send throws, so Calibrate must stop there;
            // reading the clock or building the calibrate command would be an unexpected call.
            Expect.Call(capricornIOMock.SendAndReceive(configureCommand)).Throw(new Exception("boom"));
           

            ReplayAndVerify(delegate
            {
                Assert.IsFalse(target.Calibrate());
            });
        }

        [Test]
        public void test_Calibrate_fail_configure_errorReturned()
        {
            byte[] configureCommand = new byte[] { };
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement).Return(configureCommand);
            Expect.Call(capricornIOMock.SendAndReceive(configureCommand)).Return(sendResultMock);
            // A configure error must also stop Calibrate before it reads the clock.
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(true);


            ReplayAndVerify(delegate
            {
                Assert.IsFalse(target.Calibrate());
            });
        }
        #endregion

    }
    #endregion
}
