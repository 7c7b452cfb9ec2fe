/*
 * Unit tests for CapricornConnectionCreator that run it against NMock dynamic mocks of the
 * connection wrapper, error broadcaster, command factory, result error checker, instrument options
 * and configuration settings. Each test scripts the exact conversation the creator must hold:
 * which command the factory builds, which bytes go through SendAndReceive with what buffer size
 * and timeout, and which reply string and HasError verdict come back. The connection tests walk
 * the handshake Connect, ClearErrors, Configure, OEM type, optics type, instrument type, the "ST"
 * generic command and track length, and change one reply to reach each accept or refuse branch.
 * Refusals end in Disconnect and an ExceptionIntelliTraxConnection whose description and details
 * texts are checked word for word. Reconnect, Dispose and Disconnect tests share two helpers that
 * script the disable-events exchange run before a session is torn down, and TearDown verifies the
 * scripted calls on five of the mocks.
 */
using NUnit.Framework;
using ATSIICore.Util;
using ATSIICore.Errors;
using NMock;
using ATSIICore.Exceptions;

namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>
	/// CapricornConnectionCreatorTest contains the test fixtures for the CapricornConnectionCreator class.
	/// </summary>
	[TestFixture]
	public class CapricornConnectionCreatorTest
	{
		/// <summary>
		/// The object under test, rebuilt in SetUp around fresh mock instances so no expectation
		/// set in one test carries into the next.
		/// </summary>
		CapricornConnectionCreator m_target;
		/// <summary>
		/// Mock of the instrument connection wrapper. It scripts Connect, ReconnectConnection,
		/// CreateConnection, IsConnected, Disconnect, Dispose and every SendAndReceive exchange,
		/// each returning the SendResult, SimpleResult or flag the test chooses.
		/// </summary>
		DynamicMock m_connectionMock;
		/// <summary>
		/// Mock command factory. Each array it returns is the same array that the next
		/// SendAndReceive expectation names as its first argument, which ties every send to the
		/// command built for that step.
		/// </summary>
		DynamicMock m_commandFactoryMock;
		/// <summary>
		/// Mock IErrorChecker. HasError is scripted for each reply to decide whether the creator
		/// treats that reply as failed, and GetError is scripted for the disable-events reply
		/// during teardown.
		/// </summary>
		DynamicMock m_simpleResultErrorCheckerMock;
		/// <summary>
		/// Mock SimpleResultError that serves only as the value GetError returns in
		/// ExpectDisposeConnection; the creator never receives it through its constructor.
		/// </summary>
		DynamicMock m_errorResultMock;
		/// <summary>
		/// Mock instrument options. GetCapricornPort is its only scripted member, and it supplies
		/// the port that Reconnect passes on and that GetEthernetPort returns.
		/// </summary>
		DynamicMock m_instrumentOptionsMock;
		/// <summary>
		/// Mock configuration settings that answers IsBelreroApplication and IsDensityOnly, the two
		/// switches that decide whether the OEM reply and the instrument type reply are accepted.
		/// </summary>
		DynamicMock m_configurationSettingsMock;
        /// <summary>
        /// Mock error broadcaster. Every test that gets past a successful Connect expects one
        /// ClearErrors before the Configure command is built.
        /// </summary>
        DynamicMock m_errorBroadcasterMock;

		/// <summary>
		/// Runs before each test, so every test starts with empty expectation lists and a creator
		/// that holds none of the state left by an earlier handshake.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			m_connectionMock = new DynamicMock( typeof( ICapricornInstrumentConnectionWrapper ) );
            m_errorBroadcasterMock = new DynamicMock( typeof( IErrorBroadcaster ) );
			m_commandFactoryMock = new DynamicMock( typeof( ICapricornCommandFactory ) );
			m_simpleResultErrorCheckerMock = new DynamicMock( typeof( IErrorChecker ) );
			m_instrumentOptionsMock = new DynamicMock( typeof( InstrumentOptions ) );
			m_configurationSettingsMock = new DynamicMock( typeof( IConfigurationSettings ) );

			// The constructor takes its six collaborators in this order. Each MockInstance is cast
			// to the interface or class the creator expects, so every call the creator makes lands
			// on a mock that checks it against the script.
			m_target = new CapricornConnectionCreator(
				(ICapricornInstrumentConnectionWrapper)m_connectionMock.MockInstance,
                (IErrorBroadcaster)m_errorBroadcasterMock.MockInstance,
                (ICapricornCommandFactory)m_commandFactoryMock.MockInstance,
				(IErrorChecker)m_simpleResultErrorCheckerMock.MockInstance,
				(InstrumentOptions)m_instrumentOptionsMock.MockInstance,
				(IConfigurationSettings)m_configurationSettingsMock.MockInstance );

			// Created after the target because the creator never holds it. It is only handed back
			// from GetError so that teardown sees an error object rather than null.
			m_errorResultMock = new DynamicMock( typeof( SimpleResultError ) );
		}

		/// <summary>
		/// Verify fails the test if a call set up with Expect or ExpectAndReturn on these mocks was
		/// never made. The instrument options and configuration settings mocks are not listed, so
		/// their scripted answers act only as return values.
		/// </summary>
		[TearDown]
		public void TearDown()
		{
			m_connectionMock.Verify();
            m_errorBroadcasterMock.Verify();
			m_commandFactoryMock.Verify();
			m_simpleResultErrorCheckerMock.Verify();
			m_errorResultMock.Verify();
		}

		/// <summary>
		/// Scripts the exchange the creator runs before it drops a live session. IsConnected
		/// returns true, the factory builds the disable-events command, the command is sent, and
		/// the reply goes to GetError. Unlike SetupDisposeInstrument( true ), GetError here returns
		/// a non-null error object, so the tests that use this helper show that teardown still
		/// reaches Dispose or Disconnect when that command reports an error.
		/// </summary>
		private void ExpectDisposeConnection()
		{
			bool bConnected = true;
			m_connectionMock.ExpectAndReturn( "IsConnected", bConnected );

			byte[] expectedResult = { 0x01 };
            m_commandFactoryMock.ExpectAndReturn( "DisableInstrumentEvents", expectedResult );

            SendResult sendResult = new SendResult( true, 0, "result" );
            // Disable-events goes through the SendAndReceive overload that takes only the command
            // bytes, unlike every handshake command, which also passes the 1024 buffer size and
            // the 2000 timeout.
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedResult );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "GetError", m_errorResultMock.MockInstance, sendResult );
		}

		/// <summary>
		/// Happy path for a densitometer under density-only software. Every reply passes HasError,
		/// the instrument type reply is "3", IsDensityOnly is true and the lamp reply is
		/// "00000000", so the creator finishes with the track length read and never disconnects.
		/// </summary>
		[Test]
		public void TestEstablishConnectionDensitometer()
		{
			// Connect must return true before any command is sent; TestEstablishConnectionFails
			// covers the false case.
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "3" ); // densitometer
			// The track length reply is only read during EstablishConnection. No SetTrackLength
			// exchange is scripted here, unlike the Reconnect tests, where the value is written
			// back after the read.
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            // ClearErrors is scripted between Connect and the Configure command, so the
            // broadcaster is cleared before any handshake reply is judged.
            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            // Every handshake command goes through SendAndReceive( command, 1024, 2000 ). The
            // (uint) cast matters because NMock compares arguments with Equals, and a boxed int
            // 2000 does not equal a boxed uint 2000, so without the cast no expectation would
            // match the creator's call.
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            // HasError is asked once per reply with the same SendResult the connection returned. A
            // false answer lets the handshake go on to the next command, and a true answer makes
            // the creator disconnect and throw, as TestEstablishConnectConfigureFails shows.
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            // OEM reply "1" with IsBelreroApplication false is the pairing that most tests here
            // accept. TestEstablishConnectBelreroSoftwareAlraLioDevice shows that the same reply
            // is refused when the setting is true.
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            // The IsBelreroApplication answer scripted just above is read between the OEM reply
            // and the optics command, so an OEM refusal happens before the optics query is built.
            byte[] opticsTypeCommand = new byte[0];
            // Optics replies "2" and "3" are accepted. The legacy and super-head tests show that
            // "1" and "4" make the creator refuse the instrument right after this reply.
            result = new SendResult( true, 0, "2" ); // NON_POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			// The instrument type command is sent only after the optics reply has been accepted.
			// The optics refusal tests script nothing from this step on.
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			// IsDensityOnly true matches the densitometer reply "3".
			// TestEstablishConnectionDensitometerSpectroSoftware shows that a false answer with
			// the same reply makes the creator refuse the instrument.
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );
			byte[] expectedResultLampTime = new byte[0];
			// A "00000000" reply to the lamp query lets the handshake reach the track length step.
			// The replacement tests change only this string to force a refusal at this point.
			result = new SendResult( true, 0, "00000000" );
            // The lamp query is a generic command built from the text "ST". Wrapping the argument
            // in new object[] gives NMock the same expected argument list as passing "ST"
            // directly, which the Reconnect tests do.
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", result, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			// Track length is the last query of the handshake. Its reply "500.0" also goes through
			// HasError before EstablishConnection returns.
			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			// ExpectNoCall fails the test if the creator disconnects. This is what sets a
			// completed handshake apart from the refusal tests, which expect Disconnect.
			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			// The density-only flag comes from the handshake. Instrument type "3" with
			// IsDensityOnly true leads to true here, while the tests with type "2" assert false.
			Assert.IsTrue( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// Same conversation as TestEstablishConnectionDensitometer. The added assertion shows that
		/// optics reply "2" is kept on InstrumentOpticsType as EOpticsType.NON_POLARIZED once the
		/// connection succeeds.
		/// </summary>
		[Test]
		public void TestEstablishConnectionNonPolOptics()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "3" ); // densitometer
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "2" ); // NON_POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );
			byte[] expectedResultLampTime = new byte[0];
			result = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", result, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			Assert.IsTrue( m_target.IsDensityOnlyDevice );
			Assert.AreEqual( EOpticsType.NON_POLARIZED, m_target.InstrumentOpticsType );
		}

		/// <summary>
		/// Differs from the non-polarized test only in the optics reply "3", which must appear as
		/// EOpticsType.POLARIZED after the handshake.
		/// </summary>
		[Test]
		public void TestEstablishConnectionPolarizedOptics()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );
			
            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "3" ); // densitometer
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );
			
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
			
            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );
			byte[] expectedResultLampTime = new byte[0];
			result = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", result, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			Assert.IsTrue( m_target.IsDensityOnlyDevice );

			Assert.AreEqual( EOpticsType.POLARIZED, m_target.InstrumentOpticsType );
		}

		/// <summary>
		/// Optics reply "1" is refused. The handshake stops right after that reply: no instrument
		/// type, lamp or track length command is scripted, and Disconnect is expected before the
		/// exception reaches the caller.
		/// </summary>
		[Test]
		public void TestEstablishConnectionLegacyOptics()
		{
			byte[] expectedResultOpticsType = new byte[0];
			SendResult sendResult = new SendResult( true, 0, "result" );

			m_connectionMock.ExpectAndReturn( "Connect", true );
			m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedResultOpticsType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedResultOpticsType, 1024, (uint)2000 );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            // OEM "1" with IsBelreroApplication false passes, so the refusal below can only come
            // from the optics reply.
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "1" ); // LEGACY
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
			
			// Disconnect is set up before the call because the creator must drop the connection
			// itself when it refuses the instrument; Verify in TearDown fails the test if it does
			// not.
			m_connectionMock.Expect( "Disconnect" );
			// Assert.Fail throws an NUnit assertion exception, which the handler below does not
			// catch, so the test fails if EstablishConnection returns without raising
			// ExceptionIntelliTraxConnection.
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				// The description names the optics type in brackets, so reply "1" shows as LEGACY.
				// The details text is the same for both optics refusals and for the OEM refusal.
				Assert.AreEqual( "The instrument optics type [LEGACY] is not compatible with this version of the software.", exception.ErrorDescription );
				Assert.AreEqual( "Contact your closest office or reseller for assistance.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Optics reply "4" is refused in the same way as "1": no later command is scripted,
		/// Disconnect is expected, and the description names BOTH in brackets.
		/// </summary>
		[Test]
		public void TestEstablishConnectionSuperHeadOptics()
		{
			byte[] expectedResultOpticsType = new byte[0];
			SendResult sendResult = new SendResult( true, 0, "result" );

			m_connectionMock.ExpectAndReturn( "Connect", true );
			m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedResultOpticsType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedResultOpticsType, 1024, (uint)2000 );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            // This is the second optics value that ends the handshake here. Only the bracketed
            // type name in the expected description differs from the legacy test.
            result = new SendResult( true, 0, "4" ); // BOTH
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
			
			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				// Only the bracketed name changes between the two optics refusals, so the creator
				// builds one message around the optics type it received.
				Assert.AreEqual( "The instrument optics type [BOTH] is not compatible with this version of the software.", exception.ErrorDescription );
				Assert.AreEqual( "Contact your closest office or reseller for assistance.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// A densitometer reply "3" while IsDensityOnly is false must be refused after the
		/// instrument type step and before the lamp query. Disconnect is expected, and the
		/// exception texts describe the software and instrument mismatch.
		/// </summary>
		[Test]
		public void TestEstablishConnectionDensitometerSpectroSoftware()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "3" ); // densitometer

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            // The optics reply "3" is accepted, so the failure in this test can only come from the
            // instrument type check that follows.
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			// IsDensityOnly false against a densitometer reply is the mismatch. Neither a lamp
			// command nor a track length command is scripted after it.
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", false );
			m_connectionMock.Expect( "Disconnect" );

			// There is no Assert.Fail here. If EstablishConnection returns instead of throwing,
			// the test asserts that IsConnected() is false rather than failing outright.
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				// The bracketed instrument type DENSITOMETER in the description comes from the
				// type reply "3".
				Assert.AreEqual( "Instrument type [DENSITOMETER] does not match software type.", exception.ErrorDescription );
				Assert.AreEqual( "Software is in Spectral mode and instrument is not a spectrophotometer.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Spectrophotometer path: instrument type "2". No IsDensityOnly answer is scripted; the
		/// lamp and track length steps follow the type reply directly, and IsDensityOnlyDevice ends
		/// false.
		/// </summary>
		[Test]
		public void TestEstablishConnectionSpectro()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "2" ); // spec
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			// IsDensityOnlyDevice is false after a type "2" handshake, the opposite of the
			// densitometer tests.
			Assert.IsFalse( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// OEM reply "2" is accepted when IsBelreroApplication is true.
		/// </summary>
		[Test]
		public void TestEstablishConnectionBelrero()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "2" ); // spec
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );

            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            // The OEM value is "2" here, against "1" in the other tests. This is the pairing that
            // the Belrero application accepts.
            SendResult result = new SendResult( true, 0, "2" ); // Belrero
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", true );
            // IsBelreroApplication true, paired with OEM reply "2" above, lets the optics query go
            // ahead. The rest of the conversation matches TestEstablishConnectionSpectro.
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[]{ "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			Assert.IsFalse( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// OEM reply "2" is also accepted when IsBelreroApplication is false. Only the reverse
		/// pairing is refused, as TestEstablishConnectBelreroSoftwareAlraLioDevice shows.
		/// </summary>
		[Test]
		public void TestEstablishConnectionAlraLioSoftwareThirdPartyInstrument()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "2" ); // spec
			SendResult resultTrackLength = new SendResult( true, 0, "500.0" );
            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];
			byte[] expectedResultTrackLength = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            // Only this OEM reply differs from TestEstablishConnectionSpectro. Everything after
            // it, including the lamp and track length steps, is scripted the same way.
            SendResult result = new SendResult( true, 0, "2" ); // Belrero
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[]{ "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", expectedResultTrackLength );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultTrackLength, expectedResultTrackLength, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultTrackLength );

			m_connectionMock.ExpectNoCall( "Disconnect" );

			m_target.EstablishConnection( "name" );
			Assert.IsFalse( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// Reaches the lamp query as a density-only densitometer, then refuses on the "ST" reply
		/// "10000000". Disconnect is expected, no track length command is scripted, and the
		/// exception points the user to the Lamp Replacement procedure.
		/// </summary>
		[Test]
		public void TestEstablishConnectionLampReplaced()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			
			byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			// The reply is "3", the densitometer value used elsewhere, so IsDensityOnly true is
			// scripted next to keep the type check passing and reach the lamp step.
			SendResult resultInstrumentTypeSpec = new SendResult( true, 0, "3" );
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentTypeSpec, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentTypeSpec );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );

			byte[] expectedResultLampTime = new byte[0];
			// Only this "ST" reply changes between the replacement tests. This value must produce
			// the new-lamp message.
			SendResult resultLampTime = new SendResult( true, 0, "10000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_connectionMock.Expect( "Disconnect" );
			// As in the type mismatch test, the try block checks IsConnected() instead of calling
			// Assert.Fail, so the exception texts are checked only when the creator throws.
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				Assert.AreEqual( "Instrument has a new lamp.", exception.ErrorDescription );
				Assert.AreEqual( "Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Lamp Replacement procedure.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Same path as the lamp test. The "ST" reply "20000000" must produce the read head message
		/// instead of the lamp one.
		/// </summary>
		[Test]
		public void TestEstablishConnectionHeadReplaced()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			
			byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );
			
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			SendResult resultInstrumentTypeSpec = new SendResult( true, 0, "3" );
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentTypeSpec, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentTypeSpec );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );

			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "20000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				Assert.AreEqual( "Instrument has a new read head.", exception.ErrorDescription );
				Assert.AreEqual( "Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Read Head Replacement procedure.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Reply "40000000" gives the same read head description and details as "20000000", so both
		/// replies lead to one and the same refusal.
		/// </summary>
		[Test]
		public void TestEstablishConnectionHead2Replaced()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			
			byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );
			
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			SendResult resultInstrumentTypeSpec = new SendResult( true, 0, "3" );
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentTypeSpec, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentTypeSpec );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );

			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "40000000" );
			m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[] { "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				Assert.AreEqual( "Instrument has a new read head.", exception.ErrorDescription );
				Assert.AreEqual( "Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Read Head Replacement procedure.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Reply "60000000", which the test name ties to both head errors, still expects the single
		/// read head message.
		/// </summary>
		[Test]
		public void TestEstablishConnectionHeadReplacedBothHeadErrors()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			
			byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			SendResult resultInstrumentTypeSpec = new SendResult( true, 0, "3" );
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentTypeSpec, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentTypeSpec );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );

			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "60000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[]{ "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				Assert.AreEqual( "Instrument has a new read head.", exception.ErrorDescription );
				Assert.AreEqual( "Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Read Head Replacement procedure.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// Reply "30000000", which the test name ties to lamp and head replacement together,
		/// expects the read head text and not the lamp text. When both are reported, the read head
		/// refusal is the one the user sees.
		/// </summary>
		[Test]
		public void TestEstablishConnectionLampAndHeadReplaced()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			
			byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );
			
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			SendResult resultInstrumentTypeSpec = new SendResult( true, 0, "3" );
			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentTypeSpec, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentTypeSpec );
			
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );

			byte[] expectedResultLampTime = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "30000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedResultLampTime, new object[]{ "ST" } );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedResultLampTime, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.IsFalse( m_target.IsConnected() );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				Assert.AreEqual( "Instrument has a new read head.", exception.ErrorDescription );
				Assert.AreEqual( "Please connect to the instrument using the Instrument Utility application and navigate to the Utilities tab to run the Read Head Replacement procedure.", exception.ErrorDetails );
			}
		}

		/// <summary>
		/// When Connect returns false, the creator throws at once. Nothing else is scripted, not
		/// ClearErrors, not a command and not Disconnect, so the refusal happens before any command
		/// is built.
		/// </summary>
		[Test]
		public void TestEstablishConnectionFails()
		{
			m_connectionMock.ExpectAndReturn( "Connect", false );
			
			try
			{
				// Any ExceptionIntelliTraxConnection passes. The texts are not checked for this
				// failure, only that the handshake is not attempted.
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection )
			{
			}
		}

		/// <summary>
		/// A failed Configure reply aborts the handshake at its first command.
		/// </summary>
		[Test]
		public void TestEstablishConnectConfigureFails()
		{
			m_connectionMock.ExpectAndReturn( "Connect", true );

            SendResult sendResult = new SendResult( true, 0, "result" );
			byte[] expectedConfigureResult = new byte[0];

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            // HasError true on the Configure reply stops the creator before the OEM query, which
            // is never scripted, and Disconnect is expected.
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", true, sendResult );
			
			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection )
			{
			}
		}

		[Test]
		public void TestEstablishConnectBelreroSoftwareAlraLioDevice()
		{
			byte[] expectedResultOpticsType = new byte[0];
			SendResult sendResult = new SendResult( true, 0, "result" );
			
			m_connectionMock.ExpectAndReturn( "Connect", true );
            m_errorBroadcasterMock.Expect( "ClearErrors" );
			m_commandFactoryMock.ExpectAndReturn( "Configure", expectedResultOpticsType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedResultOpticsType, 1024, (uint)2000 );

			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
		
			// With OEM type "1" under the Belrero application, the connection is refused straight
			// after the OEM reply. The optics command is never sent, and Disconnect is expected.
			m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", true );
			m_connectionMock.Expect( "Disconnect" );
			
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection exception )
			{
				// Unlike the optics refusals, this description names no type in brackets; the
				// details text is shared with them.
				Assert.AreEqual( "The scanning instrument is not compatible with this version of the software.", exception.ErrorDescription );
				Assert.AreEqual( "Contact your closest office or reseller for assistance.", exception.ErrorDetails );	
			}
		}

		/// <summary>
		/// An error verdict on the instrument type reply stops the handshake before the
		/// density-only check and the lamp query, and the connection is dropped. The reply content
		/// "2" is never looked at, because HasError returns true for it.
		/// </summary>
		[Test]
		public void TestEstablishConnectGetInstrumentTypeFails()
		{
            SendResult sendResult = new SendResult( true, 0, "result" );
            SendResult resultInstrumentType = new SendResult( true, 0, "2" ); // spec
            byte[] expectedConfigureResult = new byte[0];
			byte[] expectedResultInstrumentType = new byte[0];

			m_connectionMock.ExpectAndReturn( "Connect", true );
            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedConfigureResult );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedConfigureResult, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedResultInstrumentType );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedResultInstrumentType, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", true, resultInstrumentType );
			
			m_connectionMock.Expect( "Disconnect" );
			try
			{
				m_target.EstablishConnection( "name" );
				Assert.Fail( "Should have thrown" );
			}
			catch ( ExceptionIntelliTraxConnection )
			{
			}
		}

		/// <summary>
		/// Reconnect first tears down the current session, then asks the options for the port,
		/// reopens the named connection on that port, repeats the full handshake, and finally
		/// writes the track length back. A densitometer reply here leaves IsDensityOnlyDevice true.
		/// </summary>
		[Test]
		public void TestReconnectDensityOnlyDevice()
		{
			// Scripts the teardown Reconnect runs on the live session: IsConnected true, the
			// disable-events command, and a null GetError result.
			SetupDisposeInstrument( true );

            SendResult sendResult = new SendResult( true, 0, "100.0" );
			
            byte[] getTrackLengthCommand = new byte[] { 0x00 };

            byte[] expectedCommandOpticsTypeBytes = new byte[0];
            SendResult resultInstrumentType = new SendResult( true, 0, "3" ); // densitometer
            SendResult sendResultConfigure = new SendResult( true, 0, "result" );
            SendResult sendResultSetTrackLength = new SendResult( true, 0, "result" );

            // Distinct one-byte arrays keep each SendAndReceive expectation tied to the command
            // the factory returned for that step. This array is what Configure returns, so the
            // first handshake send carries it.
            byte[] expectedGetTrackLengthCommand = new byte[] { 0x01 };
            byte[] expectedCommandSetTrackLength = new byte[] { 0x02 };

			m_instrumentOptionsMock.ExpectAndReturn( "GetCapricornPort", (uint)1234 );
			// The port from GetCapricornPort, 1234 here, goes straight to ReconnectConnection
			// together with the name given to Reconnect.
			m_connectionMock.ExpectAndReturn( "ReconnectConnection", true, "name", (uint)1234 );

            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedGetTrackLengthCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResultConfigure, expectedGetTrackLengthCommand, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResultConfigure );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
			
            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

			m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedCommandOpticsTypeBytes );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedCommandOpticsTypeBytes, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
            
			m_configurationSettingsMock.ExpectAndReturn( "IsDensityOnly", true );
			byte[] expectedGetLampReplacementTimeCommand = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "00000000" );

            // Passing "ST" directly is the same expected argument list as new object[] { "ST" } in
            // the EstablishConnection tests, because NMock takes its expected arguments as a
            // params array.
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedGetLampReplacementTimeCommand, "ST" );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedGetLampReplacementTimeCommand, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

            m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", getTrackLengthCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, getTrackLengthCommand, 1024, (uint)2000 );
            // The track length reply "100.0" is judged by HasError like every other reply before
            // the write-back is built.
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            m_commandFactoryMock.ExpectAndReturn( "SetTrackLength", expectedCommandSetTrackLength );
            // SetTrackLength is the only handshake exchange sent with a 60000 timeout instead of
            // 2000. It runs after the current track length has been read.
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResultSetTrackLength, expectedCommandSetTrackLength, 1024, (uint)60000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResultSetTrackLength );

            // Reconnect returns true once teardown, reopening and the whole handshake have
            // succeeded.
            Assert.IsTrue( m_target.Reconnect( "name", 4900 ) );
			
			Assert.IsTrue( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// Same as the density-only reconnect except for instrument type "2". No IsDensityOnly
		/// answer is scripted, and the flag ends false after the reconnect.
		/// </summary>
		[Test]
		public void TestReconnectSpectroDevice()
		{
			SetupDisposeInstrument( true );

            SendResult sendResult = new SendResult( true, 0, "100.0" );

            byte[] getTrackLengthCommand = new byte[] { 0x00 };

            byte[] expectedCommandOpticsTypeBytes = new byte[0];
            SendResult resultInstrumentType = new SendResult( true, 0, "2" ); // spec
            SendResult sendResultConfigure = new SendResult( true, 0, "result" );
            SendResult sendResultSetTrackLength = new SendResult( true, 0, "result" );

            byte[] expectedGetTrackLengthCommand = new byte[] { 0x01 };
            byte[] expectedCommandSetTrackLength = new byte[] { 0x02 };

			m_instrumentOptionsMock.ExpectAndReturn( "GetCapricornPort", (uint)1234 );
			m_connectionMock.ExpectAndReturn( "ReconnectConnection", true, "name", (uint)1234 );
			
            m_errorBroadcasterMock.Expect( "ClearErrors" );
            m_commandFactoryMock.ExpectAndReturn( "Configure", expectedGetTrackLengthCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResultConfigure, expectedGetTrackLengthCommand, 1024, (uint)2000 );

            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResultConfigure );

            // GetOEMType
            byte[] oemTypeCommand = new byte[0];
            SendResult result = new SendResult( true, 0, "1" ); // CM
            m_commandFactoryMock.ExpectAndReturn( "GetOEMTypeCommand", oemTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, oemTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );
			
            // GetOpticsType
            m_configurationSettingsMock.ExpectAndReturn( "IsBelreroApplication", false );
            byte[] opticsTypeCommand = new byte[0];
            result = new SendResult( true, 0, "3" ); // POLARIZED
            m_commandFactoryMock.ExpectAndReturn( "GetOpticsTypeCommand", opticsTypeCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", result, opticsTypeCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, result );

            m_commandFactoryMock.ExpectAndReturn( "GetInstrumentTypeCommand", expectedCommandOpticsTypeBytes );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultInstrumentType, expectedCommandOpticsTypeBytes, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultInstrumentType );
			
			byte[] expectedGetLampReplacementTimeCommand = new byte[0];
			SendResult resultLampTime = new SendResult( true, 0, "00000000" );
            m_commandFactoryMock.ExpectAndReturn( "CreateGenericCommandBytes", expectedGetLampReplacementTimeCommand, "ST" );
			m_connectionMock.ExpectAndReturn( "SendAndReceive", resultLampTime, expectedGetLampReplacementTimeCommand, 1024, (uint)2000 );
			m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, resultLampTime );

            m_commandFactoryMock.ExpectAndReturn( "GetTrackLength", getTrackLengthCommand );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, getTrackLengthCommand, 1024, (uint)2000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResult );

            m_commandFactoryMock.ExpectAndReturn( "SetTrackLength", expectedCommandSetTrackLength );
            m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResultSetTrackLength, expectedCommandSetTrackLength, 1024, (uint)60000 );
            m_simpleResultErrorCheckerMock.ExpectAndReturn( "HasError", false, sendResultSetTrackLength );

			Assert.IsTrue( m_target.Reconnect( "name", 4900 ) );
			Assert.IsFalse( m_target.IsDensityOnlyDevice );
		}

		/// <summary>
		/// With no live session, teardown is only the IsConnected check. A false
		/// ReconnectConnection then makes Reconnect return false, without throwing and without
		/// sending any handshake command.
		/// </summary>
		[Test]
		public void TestReconnectFailed()
		{
			SetupDisposeInstrument( false );

			// The distinct port, 54321, shows that the value from the options is what reaches
			// ReconnectConnection.
			m_instrumentOptionsMock.ExpectAndReturn( "GetCapricornPort", (uint)54321 );
			m_connectionMock.ExpectAndReturn( "ReconnectConnection", false, "name", (uint)54321 );
			
			Assert.IsFalse( m_target.Reconnect( "name", 4900 ) );
		}

		/// <summary>
		/// CreateConnection passes the name and port to the wrapper and unpacks its SimpleResult.
		/// With SimpleResult( true, 88 ) the method returns true and writes 88 into the ref error
		/// code, which started at 0. The test passes 5555 as an int while the wrapper expectation
		/// uses (uint)5555, so the creator hands the wrapper a uint port.
		/// </summary>
		[Test]
		public void TestCreateConnection()
		{
			SimpleResult simpleResult = new SimpleResult( true, 88 );
			m_connectionMock.ExpectAndReturn( "CreateConnection", simpleResult, "name", (uint)5555 );

			int errorCode = 0;
			bool result = m_target.CreateConnection( "name", 5555, ref errorCode );

			Assert.IsTrue( result );
			Assert.AreEqual( 88, errorCode );
		}

		/// <summary>
		/// IsConnected forwards to the wrapper's IsConnected and returns its answer unchanged.
		/// </summary>
		[Test]
		public void TestIsConnected()
		{
			m_connectionMock.ExpectAndReturn( "IsConnected", true );

			Assert.IsTrue( m_target.IsConnected() );
		}

		/// <summary>
		/// Scripts the pre-teardown exchange for either state. When not connected, only IsConnected
		/// false is expected and no disable-events command is scripted. When connected, the
		/// disable-events command is sent and GetError returns null.
		/// </summary>
		private void SetupDisposeInstrument( bool bConnected )
		{
			m_connectionMock.ExpectAndReturn( "IsConnected", bConnected );

			if ( bConnected )
			{
				byte[] expectedResult = { 0x01 };
                m_commandFactoryMock.ExpectAndReturn( "DisableInstrumentEvents", expectedResult );

                SendResult sendResult = new SendResult( true, 0, "result" );
                // Like ExpectDisposeConnection, this uses the SendAndReceive overload without
                // buffer size and timeout.
                m_connectionMock.ExpectAndReturn( "SendAndReceive", sendResult, expectedResult );

				m_simpleResultErrorCheckerMock.ExpectAndReturn( "GetError", null, sendResult );
			}
		}

		/// <summary>
		/// Dispose sends disable-events on a live connection and then disposes the wrapper.
		/// </summary>
		[Test]
		public void TestDispose()
		{
			SetupDisposeInstrument( true );
			m_connectionMock.Expect( "Dispose" );
			
			m_target.Dispose();
		}

		/// <summary>
		/// Dispose still reaches the wrapper's Dispose when GetError returns an error object for
		/// the disable-events reply.
		/// </summary>
		[Test]
		public void TestDisposeDisposeConnectionError()
		{
			ExpectDisposeConnection();
			m_connectionMock.Expect( "Dispose" );
            
			m_target.Dispose();
		}

		/// <summary>
		/// A session that is not connected skips the disable-events command, but the wrapper is
		/// still disposed.
		/// </summary>
		[Test]
		public void TestDisposeNotConnected()
		{
			SetupDisposeInstrument( false );
			m_connectionMock.Expect( "Dispose" );

			m_target.Dispose();
		}

		/// <summary>
		/// Two IsConnected answers are queued, both true: one here and one inside
		/// ExpectDisposeConnection. Verify requires both to be used, so Disconnect asks twice, runs
		/// the disable-events exchange and then calls the wrapper's Disconnect.
		/// </summary>
		[Test]
		public void TestDisconnect()
		{
			m_connectionMock.ExpectAndReturn( "IsConnected", true );
			ExpectDisposeConnection();
			m_connectionMock.Expect( "Disconnect" );
			
			m_target.Disconnect();
		}

		/// <summary>
		/// When not connected, Disconnect only checks IsConnected; no disable-events command and no
		/// wrapper Disconnect are scripted.
		/// </summary>
		[Test]
		public void TestDisconnectNotConnected()
		{
			m_connectionMock.ExpectAndReturn( "IsConnected", false );

			m_target.Disconnect();
		}

		/// <summary>
		/// IsDeviceConnected reads the wrapper on each access. The two queued answers, false then
		/// true, are used by the two reads in that order.
		/// </summary>
		[Test]
		public void TestIsDeviceConnected()
		{
			m_connectionMock.ExpectAndReturn( "IsConnected", false );
			Assert.IsFalse( m_target.IsDeviceConnected );

			m_connectionMock.ExpectAndReturn( "IsConnected", true );
			Assert.IsTrue( m_target.IsDeviceConnected );
		}

		/// <summary>
		/// GetEthernetPort returns the port from the instrument options' GetCapricornPort as a
		/// uint.
		/// </summary>
		[Test]
		public void TestGetEthernetPort()
		{
			m_instrumentOptionsMock.ExpectAndReturn( "GetCapricornPort", (uint)1234 );
			
			Assert.AreEqual( (uint)1234, m_target.GetEthernetPort() );
		}
	}
}
