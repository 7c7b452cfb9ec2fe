/*
 * Rhino Mocks tests that SetEnabled takes the enable command bytes from ICapricornCommandFactory
 * for true and the disable bytes for false. It then hands that array to
 * ICapricornIO.SendAndReceive. SetupImpl injects strict mocks of both collaborators into the
 * enabler, and Expect.Call records each expectation before the call runs inside ReplayAndVerify.
 */
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSIICore.SpotMeasurement
{
    public class TestCapricornSpotMeasurementEnabler : MockTestClass
    {
        private CapricornSpotMeasurementEnabler _target;
        private ICapricornIO _ioMock;
        private ICapricornCommandFactory _commandFactoryMock;

        protected override void SetupImpl()
        {
            _ioMock = Mocks.CreateMock<ICapricornIO>();
            _commandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            _target = new CapricornSpotMeasurementEnabler(_ioMock,_commandFactoryMock);
        }

        [Test]
        public void test_SetEnabled_False()
        {
            byte[] command=new byte[]{};
            // The factory returns the same array instance that SendAndReceive expects, which ties
            // the two calls together.
            Expect.Call(_commandFactoryMock.DisableSpotMeasurement).Return(command);
            Expect.Call(_ioMock.SendAndReceive(command)).Return(null);

            ReplayAndVerify(delegate
            {
                _target.SetEnabled(false);
            });
        }

        [Test]
        public void test_SetEnabled_True()
        {
            byte[] command = new byte[] { };
            Expect.Call(_commandFactoryMock.EnableSpotMeasurement).Return(command);
            Expect.Call(_ioMock.SendAndReceive(command)).Return(null);

            ReplayAndVerify(delegate
            {
                _target.SetEnabled(true);
            });
        }
    }
}
