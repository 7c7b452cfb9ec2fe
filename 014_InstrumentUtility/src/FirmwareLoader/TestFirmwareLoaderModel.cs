/*
 * Drives FirmwareLoaderModel through its connection notifications and its firmware-load sequence,
 * with every collaborator replaced by a Rhino Mocks mock built in SetupImpl. Each test first
 * records the calls and return values the model is expected to make, mostly through the private
 * Expect helpers at the end, each covering one device command as a build-send-check triple. It
 * then runs the model inside ReplayAndVerify and checks the events the model raised.
 * AttachListeners, hooked in by the stored constructor delegate, copies every connection, status,
 * completion and error event into per-test lists, and the assertions read those lists back by
 * index. Load tests block on the static AutoResetEvent until a completion or error handler signals
 * it, allowing at most one second.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using InstrumentUtility.IntelHex;
using Rhino.Mocks;
using AlraLio.Utility;

namespace InstrumentUtility.FirmwareLoader
{
	/// <summary>
	/// Inherits Mocks, SetupImpl, StoreConstructor and ReplayAndVerify from MockTestClass. Every
	/// test follows the same pattern: record expectations on the strict mocks, then act and assert
	/// inside a ReplayAndVerify delegate.
	/// </summary>
	[NUnit.Framework.TestFixtureAttribute]
	public class TestFirmwareLoaderModel : AlraLio.Utility.Rhino.MockTestClass
	{
		/// <summary>
		/// All per-test state is built in SetupImpl, so this constructor has nothing to do.
		/// </summary>
		public TestFirmwareLoaderModel()
		{
		}

		/// <summary>
		/// Assigned only by the delegate passed to StoreConstructor, so it is unset until that
		/// delegate has run.
		/// </summary>
		private FirmwareLoaderModel instance;
		/// <summary>
		/// Backs the model's IsConnected property. test_IsConnected is the only test that records
		/// calls on it.
		/// </summary>
		private ATSIICore.Measurement.IIsConnected connectionStateMock;
		/// <summary>
		/// GetDataRecords on this mock is the first step of every LoadFirmware test. Its list or
		/// its exception decides whether the load goes on to talk to the device.
		/// </summary>
		private InstrumentUtility.IntelHex.IIntelHexRecordFileReader fileReaderMock;
		/// <summary>
		/// Each device command is built here as a byte array. The helpers return a fresh empty
		/// array and then expect that same array at SendAndReceive, so each send is tied to the
		/// command built just before it.
		/// </summary>
		private ATSIICore.Measurement.Capricorn.ICapricornCommandFactory commandFactoryMock;
		/// <summary>
		/// SendAndReceive carries the device commands and their replies. SendAsync is expected only
		/// in ExpectFlashNewFirmwareBootCode, where no reply is read and no error check follows.
		/// </summary>
		private ATSIICore.Measurement.Capricorn.ICapricornIO capricornIOMock;
		/// <summary>
		/// HasError is recorded after each SendAndReceive. Making it return true is how the failure
		/// tests stop the load at a chosen step.
		/// </summary>
		private ATSIICore.Measurement.Capricorn.IErrorChecker errorCheckerMock;
		/// <summary>
		/// Disconnect and ConnectAndThrowIfFail are recorded around the device reboots. A
		/// LastCall.Throw on ConnectAndThrowIfFail makes that reconnect attempt fail.
		/// </summary>
		private IThrowableConnectionModel connectionModelMock;
		/// <summary>
		/// Every pause the model takes is recorded here with its length: 5000 ms around the
		/// reconnect into boot mode and thirty 1000 ms pauses after the final flash.
		/// </summary>
		private AlraLio.Utility.SleepFactory sleepFactoryMock;
		/// <summary>
		/// EnableKeepAliveEvent is expected to be set false once the device phase begins, and true
		/// again at the end, whether the load succeeds or fails.
		/// </summary>
		private ATSIICore.Measurement.IKeepAliveTimer keepAliveTimerMock;

		/// <summary>
		/// One entry per ConnectionState event, in the order raised. The value true means
		/// connected.
		/// </summary>
		private System.Collections.Generic.List<bool> connectionStateChangedEvents;
		/// <summary>
		/// Counts completion events seen by AttachListeners. It is asserted to stay zero in the
		/// connection tests.
		/// </summary>
		private int firmwareLoadCompletedEventCalled;
		/// <summary>
		/// Filled by the same status handler as firmwareLoadStatusMessageEvents, so index n in both
		/// lists belongs to the same update.
		/// </summary>
		private System.Collections.Generic.List<int> firmwareLoadStatusProgressEvents;
		private System.Collections.Generic.List<string> firmwareLoadStatusMessageEvents;
		/// <summary>
		/// Collected by AttachListeners, but the load tests read the message from their own
		/// handler's failMsg instead.
		/// </summary>
		private System.Collections.Generic.List<string> firmwareLoadErrorEvents;
		/// <summary>
		/// Static, but replaced with a fresh unsignalled event in each SetupImpl, so a signal left
		/// over from one test cannot release the wait in the next.
		/// </summary>
		private static System.Threading.AutoResetEvent WaitOnEvent;

		/// <summary>
		/// The same list object is returned by the reader mock and expected as the records argument
		/// to CreateBuffer. This ties the parsed records to buffer construction.
		/// </summary>
		private System.Collections.Generic.List<InstrumentUtility.IntelHex.IntelHexDataRecord> dataRecordsResult;
		/// <summary>
		/// A single SendResult mock answers every SendAndReceive in this file. Each helper records
		/// the HasError, Response or ResponseString call the model should make on it next.
		/// </summary>
		private ATSIICore.Measurement.Capricorn.SendResult sendResultMock;
		private InstrumentUtility.IntelHex.IntelHexDataBufferFactory dataBufferFactoryMock;
		/// <summary>
		/// Returned by each CreateBuffer expectation. The packet, checksum, count and size calls
		/// the model makes on the buffer are recorded on this mock.
		/// </summary>
		private InstrumentUtility.IntelHex.IntelHexDataBuffer dataBufferMock;
		/// <summary>
		/// IsLoadingFirmware sets on this mock are recorded as expectations, so each test pins down
		/// when the model raises and clears that flag.
		/// </summary>
		private IConnectionSettings connectionSettingsMock;

		protected override void SetupImpl()
		{
			// CreateMock gives strict mocks: any call the model makes that the test did not record
			// fails the test.
			connectionStateMock = Mocks.CreateMock<IIsConnected>();
			fileReaderMock = Mocks.CreateMock<IIntelHexRecordFileReader>();
			commandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
			capricornIOMock = Mocks.CreateMock<ICapricornIO>();
			errorCheckerMock = Mocks.CreateMock<IErrorChecker>();
			connectionModelMock = Mocks.CreateMock<IThrowableConnectionModel>();
			// Concrete classes are mocked here as well as interfaces, so only their overridable
			// members can be intercepted by the mock.
			dataBufferFactoryMock = Mocks.CreateMock<IntelHexDataBufferFactory>();
			connectionSettingsMock = Mocks.CreateMock<IConnectionSettings>();
			sleepFactoryMock = Mocks.CreateMock<SleepFactory>();
			keepAliveTimerMock = Mocks.CreateMock<IKeepAliveTimer>();
			sendResultMock = Mocks.CreateMock<SendResult>();
			dataBufferMock = Mocks.CreateMock<IntelHexDataBuffer>();
			// Counters and lists are rebuilt per test, so the count assertions see only that
			// test's events.
			firmwareLoadCompletedEventCalled = 0;
			connectionStateChangedEvents = new List<bool>();
			firmwareLoadStatusProgressEvents = new List<int>();
			firmwareLoadStatusMessageEvents = new List<string>();
			firmwareLoadErrorEvents = new List<string>();
			WaitOnEvent = new AutoResetEvent( false );
			dataRecordsResult = new List<IntelHexDataRecord>();

			// Construction is passed to StoreConstructor instead of being done here. Every test
			// reads instance inside its ReplayAndVerify delegate, so the tests depend on this
			// delegate having run by then.
			StoreConstructor(delegate
			                 	{
			                 		// The arguments follow the FirmwareLoaderModel constructor's
			                 		// parameter order, and each is the matching mock field.
			                 		instance = new FirmwareLoaderModel( connectionStateMock,
			                 		                                    fileReaderMock,
			                 		                                    commandFactoryMock,
			                 		                                    capricornIOMock,
			                 		                                    errorCheckerMock,
			                 		                                    connectionModelMock,
			                 		                                    dataBufferFactoryMock,
			                 		                                    connectionSettingsMock,
			                 		                                    sleepFactoryMock,
			                 		                                    keepAliveTimerMock );
			                 		// Listeners are attached right after construction so that
			                 		// events raised while a test runs land in the lists, including
			                 		// any raised synchronously inside LoadFirmware.
			                 		AttachListeners();
			                 	} );
		}

		/// <summary>
		/// Nothing is recorded and the delegate is empty. The test passes only if building the
		/// model and attaching listeners makes no call on the strict mocks.
		/// </summary>
		[NUnit.Framework.TestAttribute]
		public void test_constructor()
		{
			ReplayAndVerify( delegate { } );
		}

		[NUnit.Framework.TestAttribute]
		public void test_configure()
		{
			// Configure must make no mock calls, since none are recorded, and the assertions below
			// show it raises no events.
			ReplayAndVerify( delegate { instance.Configure(); } );

			NUnit.Framework.Assert.AreEqual( 0, connectionStateChangedEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadCompletedEventCalled );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadErrorEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusMessageEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusProgressEvents.Count );
		}

		[NUnit.Framework.TestAttribute]
		public void test_onConnected()
		{
			// OnConnected must touch no mocks. Its only visible effect is one ConnectionState
			// event.
			ReplayAndVerify( delegate { instance.OnConnected(); } );

			// Exactly one connection event, carrying true, and nothing on any firmware channel.
			NUnit.Framework.Assert.AreEqual( 1, connectionStateChangedEvents.Count );
			NUnit.Framework.Assert.IsTrue( connectionStateChangedEvents[0] );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadCompletedEventCalled );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadErrorEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusMessageEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusProgressEvents.Count );
		}

		[NUnit.Framework.TestAttribute]
		public void test_onDisconnected()
		{
			// OnDisconnected is the mirror case: one ConnectionState event carrying false and no
			// mock calls.
			ReplayAndVerify( delegate { instance.OnDisconnected(); } );

			NUnit.Framework.Assert.AreEqual( 1, connectionStateChangedEvents.Count );
			NUnit.Framework.Assert.IsFalse( connectionStateChangedEvents[0] );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadCompletedEventCalled );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadErrorEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusMessageEvents.Count );
			NUnit.Framework.Assert.AreEqual( 0, firmwareLoadStatusProgressEvents.Count );
		}

		[NUnit.Framework.TestAttribute]
		public void test_IsConnected()
		{
			// Two expectations on the same call are consumed in recording order, so the first read
			// must see false and the second true. This also shows that the property asks the mock
			// on every read instead of keeping a value.
			Expect.Call( connectionStateMock.IsConnected() ).Return( false );
			Expect.Call( connectionStateMock.IsConnected() ).Return( true );

			ReplayAndVerify( delegate
			                 	{
			                 		// Each read of instance.IsConnected consumes one of the two
			                 		// recorded IsConnected() results.
			                 		NUnit.Framework.Assert.IsFalse( instance.IsConnected );
			                 		NUnit.Framework.Assert.IsTrue( instance.IsConnected );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmware()
		{
			// During recording, a property set on a mock records an expected set with that value.
			// Here the model must set IsLoadingFirmware to true.
			connectionSettingsMock.IsLoadingFirmware = true;
			// Four records with first arguments 0, 3, 6 and 9, and a second argument of 3 that
			// matches their three data bytes. They are all returned by the reader mock.
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 0, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 3, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 6, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 9, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			// props2 is serialized into the mocked Response. Whatever the model decodes from it
			// feeds the CreateBuffer and EnableNewSoftwareDataTransfer arguments recorded next.
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( props2.MaximumBufferSize );
			// GetNumberDataRecords is made to report 7, which becomes the "of 7" in each packet
			// message. Seven packets are then consumed before the empty one ends the loop.
			ExpectSendDataPackets( 7 );
			// The last buffer is flashed with SendAsync, and no HasError call is recorded after
			// it.
			ExpectFlashNewFirmwareBootCode();
			// After the flash the model is expected to pause thirty times, clear
			// IsLoadingFirmware, reconnect and read the firmware version.
			ExpectReconnectAndVerifyNewFirmware();
			// Keep-alive is expected to be switched back on once the load has finished.
			keepAliveTimerMock.EnableKeepAliveEvent = true;

			ReplayAndVerify( delegate
			                 	{
			                 		// Added inside replay, next to the counting handler from
			                 		// AttachListeners. Both run for the one completion event.
			                 		instance.FirmwareLoadCompleteEvent += delegate { WaitOnEvent.Set(); };
			                 		instance.LoadFirmware( "Some Path" );
			                 		// WaitOne is true only if the completion handler set the event
			                 		// within one second. An AutoResetEvent that is already set
			                 		// stays signalled until a wait consumes it, so a completion
			                 		// raised before this line is still seen.
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// Before any packets, six updates go out: parsing 1,
			                 		// initializing 5, properties 6, initializing again 16,
			                 		// building 17, and preparing transfer 19.
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( 20, firmwareLoadStatusProgressEvents[6] );
			                 		// The packet progress values fit 20 + i*60/7 truncated for
			                 		// packet index i from 0. For example, packet 3 gives 20 +
			                 		// 120/7 = 37.14, asserted as 37, and packet 7 gives 71.43,
			                 		// asserted as 71.
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 7", firmwareLoadStatusMessageEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( 28, firmwareLoadStatusProgressEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 7", firmwareLoadStatusMessageEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( 37, firmwareLoadStatusProgressEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 7", firmwareLoadStatusMessageEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( 45, firmwareLoadStatusProgressEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 4 of 7", firmwareLoadStatusMessageEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( 54, firmwareLoadStatusProgressEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 5 of 7", firmwareLoadStatusMessageEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( 62, firmwareLoadStatusProgressEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 6 of 7", firmwareLoadStatusMessageEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( 71, firmwareLoadStatusProgressEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 7 of 7", firmwareLoadStatusMessageEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( 80, firmwareLoadStatusProgressEvents[13] );
			                 		// Nine flashing updates follow, stepping by 2 from 80 to 96,
			                 		// all with the same warning text.
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( 82, firmwareLoadStatusProgressEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( 84, firmwareLoadStatusProgressEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( 86, firmwareLoadStatusProgressEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( 88, firmwareLoadStatusProgressEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( 90, firmwareLoadStatusProgressEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( 92, firmwareLoadStatusProgressEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( 94, firmwareLoadStatusProgressEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( 96, firmwareLoadStatusProgressEvents[21] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[21] );

			                 		// 22 = 6 setup updates + 7 packet updates + 9 flashing
			                 		// updates. Nothing is reported after 96, including during the
			                 		// reconnect and version check.
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareMultipleBuffers()
		{
			// This setup differs from test_LoadFirmware only in the last record below, yet the
			// expected sequence becomes two load passes.
			connectionSettingsMock.IsLoadingFirmware = true;
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 0, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 3, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 6, 3, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC } ) );
			// The last record carries four bytes and a second argument of 4, so the records reach
			// one byte further than in test_LoadFirmware.
			dataRecordsResult.Add( new IntelHex.IntelHexDataRecord( 9, 4, new[] { (byte)0xAA, (byte)0xBB, (byte)0xCC, (byte)0xDD } ) );
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			// From here the first pass differs from test_LoadFirmware. The prepare address is the
			// buffer-size property, not 0. CreateBuffer takes four arguments. BufferSize is read
			// as 500, and 500 becomes the transfer length in place of the property.
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand( props2.MaximumBufferSize );
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//Check the size of the buffer
			Expect.Call( dataBufferMock.BufferSize ).Return( 500 );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( 500 );
			// First pass of seven packets. Its progress is squeezed into 20 to 28, leaving room
			// for the second pass.
			ExpectSendDataPackets( 7 );
			// The first buffer is flashed with a SendAndReceive given 1024 and 15000, followed by
			// an error check. The last buffer, by contrast, goes out with SendAsync.
			ExpectFlashNewFirmwareUpperBuffer();
			//Reset Firmware Load Buffer
			ExpectResetLoadBuffer();
			//Prepare for the next load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( props2.MaximumBufferSize );
			// Second pass: prepare at address 0, the three-argument CreateBuffer, the buffer-size
			// property as the transfer length, and again seven packets.
			ExpectSendDataPackets( 7 );
			// Only this second, final flash uses the boot-code helper and is followed by the
			// reconnect and version check.
			ExpectFlashNewFirmwareBootCode();
			ExpectReconnectAndVerifyNewFirmware();
			keepAliveTimerMock.EnableKeepAliveEvent = true;

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadCompleteEvent += delegate { WaitOnEvent.Set(); };
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( 20, firmwareLoadStatusProgressEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 7", firmwareLoadStatusMessageEvents[6] );
			                 		// The first-pass packet values fit 20 + i*10/7 truncated. For
			                 		// example, i = 3 gives 24.29, asserted as 24, and i = 6 gives
			                 		// 28.57, asserted as 28.
			                 		NUnit.Framework.Assert.AreEqual( 21, firmwareLoadStatusProgressEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 7", firmwareLoadStatusMessageEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusProgressEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 7", firmwareLoadStatusMessageEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( 24, firmwareLoadStatusProgressEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 4 of 7", firmwareLoadStatusMessageEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( 25, firmwareLoadStatusProgressEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 5 of 7", firmwareLoadStatusMessageEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( 27, firmwareLoadStatusProgressEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 6 of 7", firmwareLoadStatusMessageEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( 28, firmwareLoadStatusProgressEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 7 of 7", firmwareLoadStatusMessageEvents[12] );
			                 		// The first flash reports a single update at 30, not the
			                 		// nine-step 80-to-96 series.
			                 		NUnit.Framework.Assert.AreEqual( 30, firmwareLoadStatusProgressEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[13] );
			                 		// Between passes come initializing at 40 and 41, building at
			                 		// 42 and preparing transfer at 44, around the reset and the
			                 		// second prepare.
			                 		NUnit.Framework.Assert.AreEqual( 40, firmwareLoadStatusProgressEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( 41, firmwareLoadStatusProgressEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( 42, firmwareLoadStatusProgressEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( 44, firmwareLoadStatusProgressEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( 45, firmwareLoadStatusProgressEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 7", firmwareLoadStatusMessageEvents[18] );
			                 		// The second-pass packets step evenly as 45 + 5i, from 45 to
			                 		// 75.
			                 		NUnit.Framework.Assert.AreEqual( 50, firmwareLoadStatusProgressEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 7", firmwareLoadStatusMessageEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( 55, firmwareLoadStatusProgressEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 7", firmwareLoadStatusMessageEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( 60, firmwareLoadStatusProgressEvents[21] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 4 of 7", firmwareLoadStatusMessageEvents[21] );
			                 		NUnit.Framework.Assert.AreEqual( 65, firmwareLoadStatusProgressEvents[22] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 5 of 7", firmwareLoadStatusMessageEvents[22] );
			                 		NUnit.Framework.Assert.AreEqual( 70, firmwareLoadStatusProgressEvents[23] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 6 of 7", firmwareLoadStatusMessageEvents[23] );
			                 		NUnit.Framework.Assert.AreEqual( 75, firmwareLoadStatusProgressEvents[24] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 7 of 7", firmwareLoadStatusMessageEvents[24] );
			                 		// The final flash repeats the 80-to-96 series of the
			                 		// single-buffer test.
			                 		NUnit.Framework.Assert.AreEqual( 80, firmwareLoadStatusProgressEvents[25] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[25] );
			                 		NUnit.Framework.Assert.AreEqual( 82, firmwareLoadStatusProgressEvents[26] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[26] );
			                 		NUnit.Framework.Assert.AreEqual( 84, firmwareLoadStatusProgressEvents[27] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[27] );
			                 		NUnit.Framework.Assert.AreEqual( 86, firmwareLoadStatusProgressEvents[28] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[28] );
			                 		NUnit.Framework.Assert.AreEqual( 88, firmwareLoadStatusProgressEvents[29] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[29] );
			                 		NUnit.Framework.Assert.AreEqual( 90, firmwareLoadStatusProgressEvents[30] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[30] );
			                 		NUnit.Framework.Assert.AreEqual( 92, firmwareLoadStatusProgressEvents[31] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[31] );
			                 		NUnit.Framework.Assert.AreEqual( 94, firmwareLoadStatusProgressEvents[32] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[32] );
			                 		NUnit.Framework.Assert.AreEqual( 96, firmwareLoadStatusProgressEvents[33] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[33] );

			                 		// 34 = 6 setup + 7 first-pass packets + 1 first flash + 4
			                 		// between-pass updates + 7 second-pass packets + 9 final flash
			                 		// updates.
			                 		NUnit.Framework.Assert.AreEqual( 34, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 34, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareNeedToReconnectTwiceAfterNewSoftwareCommand()
		{
			// No records are added in this test. The empty list still travels from the reader mock
			// to CreateBuffer unchanged.
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//Reconnect Fails
			connectionModelMock.Disconnect();
			// The first attempt, after the usual 5000 ms pause, is made to fail.
			sleepFactoryMock.Sleep( 5000 );
			connectionModelMock.ConnectAndThrowIfFail();
			// LastCall.Throw attaches the exception to the ConnectAndThrowIfFail just recorded, so
			// that connect throws during replay.
			LastCall.Throw( new Exception( "Couldn't reconnect!" ) );
			//Sleep and try again
			sleepFactoryMock.Sleep( 5000 );
			// The retry comes after another 5000 ms pause, with no second Disconnect, and
			// succeeds. Only after it is VerifyReadyForNewSoftware sent.
			connectionModelMock.ConnectAndThrowIfFail();
			byte[] buffer = new byte[0];
			// Recorded inline instead of through ExpectReconnectAndVerifyBIOSMode, because that
			// helper would also record a Disconnect and a first connect.
			Expect.Call( commandFactoryMock.VerifyReadyForNewSoftware ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( props2.MaximumBufferSize );
			ExpectSendDataPackets( 7 );
			ExpectFlashNewFirmwareBootCode();
			ExpectReconnectAndVerifyNewFirmware();
			keepAliveTimerMock.EnableKeepAliveEvent = true;

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadCompleteEvent += delegate { WaitOnEvent.Set(); };
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The status sequence matches test_LoadFirmware exactly, so
			                 		// the extra reconnect attempt emits no status update.
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( 20, firmwareLoadStatusProgressEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 7", firmwareLoadStatusMessageEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( 28, firmwareLoadStatusProgressEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 7", firmwareLoadStatusMessageEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( 37, firmwareLoadStatusProgressEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 7", firmwareLoadStatusMessageEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( 45, firmwareLoadStatusProgressEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 4 of 7", firmwareLoadStatusMessageEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( 54, firmwareLoadStatusProgressEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 5 of 7", firmwareLoadStatusMessageEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( 62, firmwareLoadStatusProgressEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 6 of 7", firmwareLoadStatusMessageEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( 71, firmwareLoadStatusProgressEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 7 of 7", firmwareLoadStatusMessageEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( 80, firmwareLoadStatusProgressEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( 82, firmwareLoadStatusProgressEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( 84, firmwareLoadStatusProgressEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( 86, firmwareLoadStatusProgressEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( 88, firmwareLoadStatusProgressEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( 90, firmwareLoadStatusProgressEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( 92, firmwareLoadStatusProgressEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( 94, firmwareLoadStatusProgressEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( 96, firmwareLoadStatusProgressEvents[21] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[21] );

			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareFileReaderException()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			// Throw makes the reader fail for this path. No device command is recorded after it.
			Expect.Call( fileReaderMock.GetDataRecords( "I'm a bad file" ) ).Throw( new Exception( "Boom Shakalaka!" ) );
			// No EnableKeepAliveEvent = false is recorded here, so the model must fail before
			// turning keep-alive off, yet still set it true in its cleanup.
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			// IsLoadingFirmware is expected to be set twice, first to true and then back to false
			// after the failure.
			connectionSettingsMock.IsLoadingFirmware = false;

			// Written by the error handler and read after the wait. The AutoResetEvent hand-off
			// orders the write before the read.
			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		// Subscribed in addition to the AttachListeners error handler.
			                 		// This one captures the message and releases the wait.
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "I'm a bad file" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The message embeds the path given to LoadFirmware in square
			                 		// brackets.
			                 		NUnit.Framework.Assert.AreEqual("Error while parsing AlraLio firmware hex file [I'm a bad file].  Please verify that this is a valid hex firmware file and that no other applications are using this file and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );

			                 		// Parsing is the only status update, so the failure is
			                 		// reported before the initializing step.
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareNewSoftwareFailedToSendNewSoftwareCommand()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			byte[] buffer = new byte[0];
			// "000227" is what ExpectGetSerialNumber returns as ResponseString, so the model must
			// pass the serial number it read straight into this command.
			Expect.Call( commandFactoryMock.EnableNewSoftwareCommand( "000227" ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// HasError returning true on this first device command ends the load, and no reconnect
			// is recorded after it.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );

			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// A failed EnableNewSoftwareCommand is reported as a failure
			                 		// to enter boot mode.
			                 		NUnit.Framework.Assert.AreEqual("Error while putting device into boot mode.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );


			                 		// Two updates: parsing, then initializing, which is raised
			                 		// before the serial number and boot-mode commands.
			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareNewSoftwareFailedToReconnect()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//Reconnect Fails
			connectionModelMock.Disconnect();
			sleepFactoryMock.Sleep( 5000 );
			// The first connect succeeds this time, but the readiness check sent after it reports
			// an error.
			connectionModelMock.ConnectAndThrowIfFail();
			//can't get serial number
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.VerifyReadyForNewSoftware ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );
			//sleep and try again
			//Reconnect Fails
			sleepFactoryMock.Sleep( 5000 );
			connectionModelMock.ConnectAndThrowIfFail();
			// The second attempt throws, and no third attempt is recorded, so the model must give
			// up after two.
			LastCall.Throw( new Exception( "I could not connect" ) );

			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The message speaks of reconnection even though the first
			                 		// connect succeeded and only the readiness check failed.
			                 		NUnit.Framework.Assert.AreEqual( "Could not reestablish a connection to device after enabling boot mode.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );


			                 		// No status update is raised during the reconnect attempts, so
			                 		// the count stays at two.
			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareNewSoftwareNotInBIOSMode()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//Reconnect Fails
			connectionModelMock.Disconnect();
			sleepFactoryMock.Sleep( 5000 );
			connectionModelMock.ConnectAndThrowIfFail();
			//can't get serial number
			byte[] buffer = new byte[0];
			// Both connects succeed in this test, but both readiness checks report errors.
			Expect.Call( commandFactoryMock.VerifyReadyForNewSoftware ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );
			//sleep and try again
			//Reconnect 
			sleepFactoryMock.Sleep( 5000 );
			connectionModelMock.ConnectAndThrowIfFail();
			//can't get serial number
			buffer = new byte[0];
			Expect.Call( commandFactoryMock.VerifyReadyForNewSoftware ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );

			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// Repeated readiness failures produce the same message as a
			                 		// failed connect, so the text alone does not tell the two
			                 		// apart.
			                 		NUnit.Framework.Assert.AreEqual( "Could not reestablish a connection to device after enabling boot mode.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );


			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 2, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwarePrepareDeviceForDataFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			byte[] buffer = new byte[ 0 ];
			// The single-buffer path prepares at address 0, as the parameterless
			// ExpectPrepareForFirmwareLoadCommand records.
			Expect.Call( commandFactoryMock.PrepareToLoadNewSoftwareCommand( 0 ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// An error here stops the load before CreateBuffer, which is never recorded in this
			// test.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );
			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The same text is used when EnableNewSoftwareDataTransfer
			                 		// fails, in
			                 		// test_LoadFirmwareEnableNewSoftwareDataTransferFails.
			                 		NUnit.Framework.Assert.AreEqual("Error while initializing device for firmware load.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );

			                 		// Four updates, ending with the second initializing at 16 that
			                 		// precedes the failing prepare.
			                 		NUnit.Framework.Assert.AreEqual( 4, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 4, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareGetFirmwareLoadingPropertiesFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			byte[] buffer = new byte[ 0 ];
			Expect.Call( commandFactoryMock.GetFirmwareLoadingProperties ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// HasError true on the properties request, so Response is never read.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );
			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The same message covers both a failed properties request and
			                 		// a reply that cannot be decoded.
			                 		NUnit.Framework.Assert.AreEqual("Error while getting firmware loading properties from device.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );

			                 		NUnit.Framework.Assert.AreEqual( 3, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 3, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareGetFirmwareLoadingPropertiesDecodingFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			byte[] buffer = new byte[ 0 ];
			Expect.Call( commandFactoryMock.GetFirmwareLoadingProperties ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// The request itself succeeds here; the failure is set up in the reply.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			// Three bytes in place of the RawSerializeEx output used by
			// ExpectGetFirmwareLoadPropertiesCommand. The model must reject them and raise the
			// properties error.
			Expect.Call( sendResultMock.Response ).Return( new byte[] {1, 2, 3} );
			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		NUnit.Framework.Assert.AreEqual("Error while getting firmware loading properties from device.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );

			                 		// Three updates, the same as when the properties request
			                 		// errors outright.
			                 		NUnit.Framework.Assert.AreEqual( 3, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 3, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareCreateIntelHexBufferFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props = new TCapricornFirmwareLoadingProperties( 12, 3 );
			// The prepare command succeeds and CreateBuffer is then made to throw, so no transfer
			// or packet command follows.
			ExpectGetFirmwareLoadPropertiesCommand( props );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props.MaximumBufferSize, props.MaximumDataPacketSize, dataRecordsResult ) ).Throw( new Exception( "This buffers gonna blow!" ) );
			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// A CreateBuffer exception is reported as a file incompatible
			                 		// with the device, not as a connection problem.
			                 		NUnit.Framework.Assert.AreEqual("Error while building new software data buffer.  This is most likely because the AlraLio firmware hex file is incompatible with this device.  Please verify you have the correct file and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );

			                 		// The last update is building at 17, the step that failed.
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareEnableNewSoftwareDataTransferFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			byte[] buffer = new byte[ 0 ];
			// The buffer-size property is cast to long here, as in
			// ExpectEnableNewSoftwareDataTransfer, so the expected argument matches the command's
			// parameter.
			Expect.Call( commandFactoryMock.EnableNewSoftwareDataTransfer( (long)props2.MaximumBufferSize ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// An error here ends the load before GetNumberDataRecords or any packet is requested.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );

			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		NUnit.Framework.Assert.AreEqual("Error while initializing device for firmware load.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );

			                 		// Six updates, the last being preparing transfer at 19.
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareSendDataRecordsFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props = new TCapricornFirmwareLoadingProperties( 12, 3 );
			ExpectGetFirmwareLoadPropertiesCommand( props );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props.MaximumBufferSize, props.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( props.MaximumBufferSize );
			// The buffer reports 6 packets, so the messages read "of 6" even though the load stops
			// after the third.
			Expect.Call( dataBufferMock.GetNumberDataRecords() ).Return( 6 );
			//Send New Software Data Packet
			byte[] buffer = new byte[ 0 ];
			// Each packet returned by GetNextDataPacket is expected back as the argument to
			// NewSoftwareDataPacket.
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] {0xAB, 0xC1} );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] {0xAB, 0xC1} ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] {0xAB, 0xC2} );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] {0xAB, 0xC2} ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] {0xAB, 0xC3} );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] {0xAB, 0xC3} ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			// The third packet's send reports an error, so no fourth GetNextDataPacket is
			// recorded.
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( true );

			//Fail and set state back
			keepAliveTimerMock.EnableKeepAliveEvent = true;
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		NUnit.Framework.Assert.AreEqual("Error while sending new software data packet.  Please verify that the device is properly connected and try again.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( 20, firmwareLoadStatusProgressEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 6", firmwareLoadStatusMessageEvents[6] );
			                 		// With six packets the values fit 20 + i*60/6: 20, 30, 40 for
			                 		// the three packets sent.
			                 		NUnit.Framework.Assert.AreEqual( 30, firmwareLoadStatusProgressEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 6", firmwareLoadStatusMessageEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( 40, firmwareLoadStatusProgressEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 6", firmwareLoadStatusMessageEvents[8] );

			                 		// 6 setup updates plus 3 packet updates. The third is raised
			                 		// before its send fails.
			                 		NUnit.Framework.Assert.AreEqual( 9, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 9, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		[NUnit.Framework.TestAttribute]
		public void test_LoadFirmwareFlashNewSoftwareFails()
		{
			connectionSettingsMock.IsLoadingFirmware = true;
			keepAliveTimerMock.EnableKeepAliveEvent = false; //Disable Keep-Alive
			//Serial Number Check
			ExpectGetSerialNumber( @"Some Path", "000227" );
			//Enable New Software
			ExpectNewSoftwareCommand( "000227" );
			//GetNewSoftwareReady
			ExpectReconnectAndVerifyBIOSMode();
			//Get Firmware Load Properties
			TCapricornFirmwareLoadingProperties props2 = new TCapricornFirmwareLoadingProperties( 12, 3 );
			ExpectGetFirmwareLoadPropertiesCommand( props2 );
			//Prepare for a Load
			ExpectPrepareForFirmwareLoadCommand();
			//Create Intel Hex Buffer
			Expect.Call( dataBufferFactoryMock.CreateBuffer( props2.MaximumBufferSize, props2.MaximumDataPacketSize, dataRecordsResult ) ).Return( dataBufferMock );
			//New Software Enable Data Transfer
			ExpectEnableNewSoftwareDataTransfer( props2.MaximumBufferSize );
			ExpectSendDataPackets( 7 );
			ExpectFlashNewFirmwareBootCode();

			// The same thirty 1000 ms pauses as ExpectReconnectAndVerifyNewFirmware precede the
			// reconnect.
			for (int i=0; i<30; i++)
			{
				sleepFactoryMock.Sleep(1000);
			}
			// Cleared before the reconnect, as in the success path, and expected again below in
			// the failure cleanup.
			connectionSettingsMock.IsLoadingFirmware = false;
			connectionModelMock.ConnectAndThrowIfFail();
			// The reconnect after flashing throws, so FirmwareVersionCommand is never requested.
			LastCall.Throw( new Exception( "failed to reconnect....this guy is screwed" ) );

			keepAliveTimerMock.EnableKeepAliveEvent = true;
			// A second false set is recorded, so the model must clear IsLoadingFirmware again
			// while handling the failure.
			connectionSettingsMock.IsLoadingFirmware = false;

			string failMsg = "";

			ReplayAndVerify( delegate
			                 	{
			                 		instance.FirmwareLoadErrorEvent += delegate( string errorMsg )
			                 		                                   	{
			                 		                                   		failMsg = errorMsg;
			                 		                                   		WaitOnEvent.Set();
			                 		                                   	};
			                 		instance.LoadFirmware( "Some Path" );
			                 		NUnit.Framework.Assert.IsTrue( WaitOnEvent.WaitOne( 1000, false ) );

			                 		// The message tells the user that the flash command was sent
			                 		// but the reconnect did not follow.
			                 		NUnit.Framework.Assert.AreEqual("Software has sent the flash new firmware command, but the device has failed to reconnect.  Please cycle power to device and then reconnect.  If firmware version has not been updated, please repeat the firmware download operation.", failMsg );
			                 		NUnit.Framework.Assert.AreEqual( 1, firmwareLoadStatusProgressEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( "Parsing AlraLio firmware file", firmwareLoadStatusMessageEvents[0] );
			                 		NUnit.Framework.Assert.AreEqual( 5, firmwareLoadStatusProgressEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[1] );
			                 		NUnit.Framework.Assert.AreEqual( 6, firmwareLoadStatusProgressEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( "Getting device firmware loading properties", firmwareLoadStatusMessageEvents[2] );
			                 		NUnit.Framework.Assert.AreEqual( 16, firmwareLoadStatusProgressEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( "Initializing device for firmware load", firmwareLoadStatusMessageEvents[3] );
			                 		NUnit.Framework.Assert.AreEqual( 17, firmwareLoadStatusProgressEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( "Building data buffer", firmwareLoadStatusMessageEvents[4] );
			                 		NUnit.Framework.Assert.AreEqual( 19, firmwareLoadStatusProgressEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( "Preparing device for data packet transfer", firmwareLoadStatusMessageEvents[5] );
			                 		NUnit.Framework.Assert.AreEqual( 20, firmwareLoadStatusProgressEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 1 of 7", firmwareLoadStatusMessageEvents[6] );
			                 		NUnit.Framework.Assert.AreEqual( 28, firmwareLoadStatusProgressEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 2 of 7", firmwareLoadStatusMessageEvents[7] );
			                 		NUnit.Framework.Assert.AreEqual( 37, firmwareLoadStatusProgressEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 3 of 7", firmwareLoadStatusMessageEvents[8] );
			                 		NUnit.Framework.Assert.AreEqual( 45, firmwareLoadStatusProgressEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 4 of 7", firmwareLoadStatusMessageEvents[9] );
			                 		NUnit.Framework.Assert.AreEqual( 54, firmwareLoadStatusProgressEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 5 of 7", firmwareLoadStatusMessageEvents[10] );
			                 		NUnit.Framework.Assert.AreEqual( 62, firmwareLoadStatusProgressEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 6 of 7", firmwareLoadStatusMessageEvents[11] );
			                 		NUnit.Framework.Assert.AreEqual( 71, firmwareLoadStatusProgressEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( "Loading data packet 7 of 7", firmwareLoadStatusMessageEvents[12] );
			                 		NUnit.Framework.Assert.AreEqual( 80, firmwareLoadStatusProgressEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[13] );
			                 		NUnit.Framework.Assert.AreEqual( 82, firmwareLoadStatusProgressEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[14] );
			                 		NUnit.Framework.Assert.AreEqual( 84, firmwareLoadStatusProgressEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[15] );
			                 		NUnit.Framework.Assert.AreEqual( 86, firmwareLoadStatusProgressEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[16] );
			                 		NUnit.Framework.Assert.AreEqual( 88, firmwareLoadStatusProgressEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[17] );
			                 		NUnit.Framework.Assert.AreEqual( 90, firmwareLoadStatusProgressEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[18] );
			                 		NUnit.Framework.Assert.AreEqual( 92, firmwareLoadStatusProgressEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[19] );
			                 		NUnit.Framework.Assert.AreEqual( 94, firmwareLoadStatusProgressEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[20] );
			                 		NUnit.Framework.Assert.AreEqual( 96, firmwareLoadStatusProgressEvents[21] );
			                 		NUnit.Framework.Assert.AreEqual( "Flashing new data buffer.  Do not disconnect the device!", firmwareLoadStatusMessageEvents[21] );

			                 		// All 22 updates of a successful load still arrive, so the
			                 		// flashing series completes before the reconnect fails.
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusMessageEvents.Count );
			                 		NUnit.Framework.Assert.AreEqual( 22, firmwareLoadStatusProgressEvents.Count );
			                 	} );
		}

		private void AttachListeners()
		{
			// ConnectionState handlers receive a bool, stored as is.
			instance.ConnectionState += connected => connectionStateChangedEvents.Add( connected );

			// Counts completions separately from the per-test WaitOnEvent handlers, which the load
			// tests add themselves.
			instance.FirmwareLoadCompleteEvent +=
				delegate { firmwareLoadCompletedEventCalled++; };

			// Progress and message are appended together, which keeps the two lists the same
			// length for the paired count assertions.
			instance.FirmwareLoadStatusUpdateEvent +=
				delegate( int progress, string statusMsg )
				{
					firmwareLoadStatusProgressEvents.Add( progress );
					firmwareLoadStatusMessageEvents.Add( statusMsg );
				};

			// Error messages are collected here too, but the load tests assert on failMsg from
			// their own handler.
			instance.FirmwareLoadErrorEvent += errorMsg =>
			                                   	{
			                                   		firmwareLoadErrorEvents.Add( errorMsg );
			                                   	};
		}

		#region Expect Methods

		/// <summary>
		/// Records the post-flash sequence: thirty 1000 ms pauses, IsLoadingFirmware cleared, one
		/// connect, then a firmware version query. No Disconnect is recorded, unlike
		/// ExpectReconnectAndVerifyBIOSMode.
		/// </summary>
		private void ExpectReconnectAndVerifyNewFirmware()
		{
			for (int i = 0; i < 30; i++)
			{
				sleepFactoryMock.Sleep(1000);
			}
			// Cleared before the connect is recorded, which matches the model clearing it before
			// reconnecting.
			connectionSettingsMock.IsLoadingFirmware = false;
			connectionModelMock.ConnectAndThrowIfFail(  );
			//Verify New Firmware Version
			var commandBuffer = new byte[0];
			// FirmwareVersionCommand is read as a property on the factory, as are
			// SerialNumberCommand and VerifyReadyForNewSoftware.
			Expect.Call( commandFactoryMock.FirmwareVersionCommand ).Return( commandBuffer );
			Expect.Call( capricornIOMock.SendAndReceive( commandBuffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			// The model reads the version from ResponseString. No test asserts on this text.
			Expect.Call(sendResultMock.ResponseString).Return("CTX v2.0.0.0");
		}

		/// <summary>
		/// Records the final flash. The buffer's checksum goes into FlashNewSoftwareCommand, and
		/// the command is sent with SendAsync, with no reply or HasError expected.
		/// </summary>
		private void ExpectFlashNewFirmwareBootCode()
		{
			//Flash new firmware
			Expect.Call( dataBufferMock.GetCheckSum() ).Return( (long)54321 );
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.FlashNewSoftwareCommand( 54321 ) ).Return( buffer );
			// A void call on the mock during recording records it as expected with this exact
			// array.
			capricornIOMock.SendAsync( buffer );
		}

		/// <summary>
		/// The non-final flash: same checksum and command, but sent with SendAndReceive given 1024
		/// and 15000, and followed by an error check.
		/// </summary>
		private void ExpectFlashNewFirmwareUpperBuffer()
		{
			//Flash new firmware
			Expect.Call( dataBufferMock.GetCheckSum() ).Return( (long)54321 );
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.FlashNewSoftwareCommand( 54321 ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer, 1024, 15000 ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		/// <summary>
		/// bytesSending becomes the long transfer length. The tests pass either the buffer-size
		/// property or the 500 returned by BufferSize.
		/// </summary>
		private void ExpectEnableNewSoftwareDataTransfer( int bytesSending )
		{
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.EnableNewSoftwareDataTransfer( (long)bytesSending ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		/// <summary>
		/// numberOfDataRecords only sets what GetNumberDataRecords reports; seven packets are
		/// recorded whatever it is. Every caller passes 7.
		/// </summary>
		private void ExpectSendDataPackets( int numberOfDataRecords )
		{
			Expect.Call( dataBufferMock.GetNumberDataRecords() ).Return( numberOfDataRecords );
			//Send New Software Data Packet
			byte[] buffer = new byte[0];
			// Each packet follows the same four steps: fetch from the buffer, wrap with
			// NewSoftwareDataPacket, send, and check for an error. Successive packets differ in
			// their last byte, so a reordering would mismatch.
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC1 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC1 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC2 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC2 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC3 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC3 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC4 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC4 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC5 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC5 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC6 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC6 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { 0xAB, 0xC7 } );
			Expect.Call( commandFactoryMock.NewSoftwareDataPacket( new byte[] { 0xAB, 0xC7 } ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			// An empty packet ends the loop. Nothing after it is recorded, so the model must stop
			// fetching at this point.
			Expect.Call( dataBufferMock.GetNextDataPacket() ).Return( new byte[] { } );
		}

		/// <summary>
		/// Records a successful properties request. Response returns the given properties
		/// serialized, so the model decodes exactly these values.
		/// </summary>
		private void ExpectGetFirmwareLoadPropertiesCommand( TCapricornFirmwareLoadingProperties properties )
		{
			byte[] buffer = new byte[ 0 ];
			Expect.Call( commandFactoryMock.GetFirmwareLoadingProperties ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			// RawSerializeEx turns the properties into the byte form the model is expected to
			// decode. Changing the properties layout changes what this buffer holds.
			byte[] decodeBuffer = AlraLio.Utility.Marshal.RawSerializeEx( properties );
			Expect.Call( sendResultMock.Response ).Return( decodeBuffer );
		}

		/// <summary>
		/// The single-buffer and second-pass prepares use address 0.
		/// </summary>
		private void ExpectPrepareForFirmwareLoadCommand()
		{
			ExpectPrepareForFirmwareLoadCommand( 0 );
		}

		/// <summary>
		/// address is the expected argument to PrepareToLoadNewSoftwareCommand: 0 for single-buffer
		/// loads, the buffer-size property for the first multi-buffer pass.
		/// </summary>
		private void ExpectPrepareForFirmwareLoadCommand( int address )
		{
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.PrepareToLoadNewSoftwareCommand( address ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		/// <summary>
		/// Records one disconnect, a 5000 ms pause, one successful connect and a readiness check
		/// that passes. This is the boot-mode reconnect without retries.
		/// </summary>
		private void ExpectReconnectAndVerifyBIOSMode()
		{
			connectionModelMock.Disconnect();
			sleepFactoryMock.Sleep( 5000 );
			connectionModelMock.ConnectAndThrowIfFail();
			byte[] buffer = new byte[ 0 ];
			Expect.Call( commandFactoryMock.VerifyReadyForNewSoftware ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		/// <summary>
		/// Records EnableNewSoftwareCommand for the given serial number, sent and checked without
		/// error.
		/// </summary>
		private void ExpectNewSoftwareCommand( string serialNumber )
		{
			byte[] buffer = new byte[ 0 ];
			Expect.Call( commandFactoryMock.EnableNewSoftwareCommand( serialNumber ) ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		/// <summary>
		/// Records parsing followed by the serial number read. filePath must equal the string later
		/// given to LoadFirmware, and serialNumberResponse must match what ExpectNewSoftwareCommand
		/// expects.
		/// </summary>
		private void ExpectGetSerialNumber( string filePath, string serialNumberResponse )
		{
			// Returns the shared dataRecordsResult, so records added by the test before replay are
			// what the model receives.
			Expect.Call( fileReaderMock.GetDataRecords( filePath ) ).Return( dataRecordsResult );

			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.SerialNumberCommand ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
			// The serial number is read as ResponseString, the same member the version check uses.
			Expect.Call( sendResultMock.ResponseString ).Return( serialNumberResponse );

		}

		/// <summary>
		/// Records ResetBootLoadBuffer as a successful send. Only the multi-buffer test expects it,
		/// between the first flash and the second prepare.
		/// </summary>
		private void ExpectResetLoadBuffer()
		{
			//Reset Firmware Load Buffer
			byte[] buffer = new byte[0];
			Expect.Call( commandFactoryMock.ResetBootLoadBuffer ).Return( buffer );
			Expect.Call( capricornIOMock.SendAndReceive( buffer ) ).Return( sendResultMock );
			Expect.Call( errorCheckerMock.HasError( sendResultMock ) ).Return( false );
		}

		#endregion
	}
}
