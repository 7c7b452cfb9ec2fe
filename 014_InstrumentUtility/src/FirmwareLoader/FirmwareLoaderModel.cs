/*
 * Loads Intel hex firmware into a device over the Capricorn command set on a background thread. It
 * reports progress from 1 to about 96 percent through status events, and it ends with either a
 * complete event or an error event. The load parses the file, switches the device into boot mode
 * and reconnects, and reads the device's loading properties. It then writes either one page, or an
 * upper page followed by a lower page, each through the steps prepare, build buffer, enable
 * transfer, send packets and flash. Any failing step throws, and the exception message becomes the
 * error event. The connectionSettings loading flag and the keep-alive timer are shared state that
 * is held for the whole load.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using InstrumentUtility.IntelHex;
using AlraLio.Utility;
using System.Runtime.CompilerServices;

namespace InstrumentUtility.FirmwareLoader
{
    public class FirmwareLoaderModel : IFirmwareLoaderModel, IConnectionConfiguration
    {
        /// <summary>
        /// Used both as the number of one-second sleeps after the boot flash and as the percent at
        /// which the upper-page packet send ends.
        /// </summary>
        private const int SECONDS_TO_SLEEP_AFTER_FLASH = 30;

        public event GenericEventWithBoolHandler ConnectionState;
        public event FirmwareLoadStatus FirmwareLoadStatusUpdateEvent;
        public event GenericEventWithStringHandler FirmwareLoadErrorEvent;
        public event GenericEventHandler FirmwareLoadCompleteEvent;

        private readonly IIsConnected connectionState;
        private readonly ICapricornCommandFactory commandFactory;
        private readonly ICapricornIO capricornIO;
        private readonly IErrorChecker errorChecker;
        private readonly IThrowableConnectionModel connectionModel;
        private readonly IntelHexDataBufferFactory intelHexDataBufferFactory;
        private readonly IConnectionSettings connectionSettings;
        private readonly SleepFactory sleepFactory;
        private readonly IKeepAliveTimer keepAliveTimer;
        private readonly IIntelHexRecordFileReader fileReader;

        public FirmwareLoaderModel( IIsConnected connectionState, IIntelHexRecordFileReader fileReader,
            ICapricornCommandFactory commandFactory,
            ICapricornIO capricornIO, IErrorChecker errorChecker,
            IThrowableConnectionModel connectionModel,
            IntelHexDataBufferFactory intelHexDataBufferFactory, IConnectionSettings connectionSettings,
            SleepFactory sleepFactory, IKeepAliveTimer keepAliveTimer)
        {
            this.connectionState = connectionState;
            this.fileReader = fileReader;
            this.commandFactory = commandFactory;
            this.capricornIO = capricornIO;
            this.errorChecker = errorChecker;
            this.connectionModel = connectionModel;
            this.intelHexDataBufferFactory = intelHexDataBufferFactory;
            this.connectionSettings = connectionSettings;
            this.sleepFactory = sleepFactory;
            this.keepAliveTimer = keepAliveTimer;
        }

        /// <summary>
        /// Returns at once, because the whole load runs on a new thread. Every event below is
        /// therefore raised on that thread, not on the caller's thread.
        /// </summary>
        public void LoadFirmware(string firmwareFilePath)
        {
            var threadStart = new ThreadStart(() => DoLoadFirmware(firmwareFilePath));
            var thread = new Thread(threadStart);
            thread.Start();
        }

        private void DoLoadFirmware(string firmwareFilePath)
        {
            try
            {
                // Set before any device traffic. It is cleared in FlashNewBootSoftware once the
                // flash command is sent, or in FireLoadFirmwareErrorEvent on failure.
                connectionSettings.IsLoadingFirmware = true;
                FireFirmwareStatusUpdateEvent( 1, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Parsing AlraLio firmware file" ) );
                var dataRecords = GetDataRecords( firmwareFilePath );

                // Keep-alive stays off through the boot-mode reconnects and the flashes. The
                // success path turns it back on below, and the error path does so in
                // FireLoadFirmwareErrorEvent.
                DisableKeepAlive();

                SendNewSoftwareModeCommand(5);
                var firmwareLoadingProperties = GetFirmwareLoadingProperties(6);

                // The upper page must go first, because the lower-page flash is followed by a
                // check that the device has left boot mode. For two pages, the upper page spans 16
                // to 40 percent and the lower page starts at 41. A single page starts at 16.
                if(IsMultiplePageFirmwareLoad(dataRecords, firmwareLoadingProperties.MaximumBufferSize))
                {
                    LoadUpperPage( dataRecords, 16, firmwareLoadingProperties );
                    LoadLowerPage( dataRecords, 41, firmwareLoadingProperties );
                }
                else
                {
                    LoadLowerPage( dataRecords, 16, firmwareLoadingProperties );
                }

                EnableKeepAlive();
                FireFirmwareLoadingCompleteEvent();
            }
            catch( Exception e )
            {
                // Every exception from any step becomes an error event that carries only its
                // message. Nothing is rethrown, so nothing escapes the worker thread.
                FireLoadFirmwareErrorEvent(e.Message);
            }
        }

        /// <summary>
        /// Returns true as soon as any record ends past the device buffer. For example, with
        /// MaximumBufferSize 0x8000, a record at 0x7FF0 with 32 bytes ends at 0x8010, which makes
        /// the load two pages. An empty record list gives false.
        /// </summary>
        private static bool IsMultiplePageFirmwareLoad( IEnumerable<IntelHexDataRecord> dataRecords, int maximumBufferSize )
        {
            foreach( var dataRecord in dataRecords )
            {
                if(dataRecord.Address + dataRecord.NumBytes > maximumBufferSize)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the image part above MaximumBufferSize, loaded at that address. Traced from 16:
        /// prepare at 16, build at 17, enable transfer at 19 with the buffer's own size, packets
        /// from 20 to 30, flash at 30, and reset of the boot-load buffer at 40. It waits for the
        /// flash reply before the lower page is prepared.
        /// </summary>
        private void LoadUpperPage( IEnumerable<IntelHexDataRecord> dataRecords, int percentCompleted,
            TCapricornFirmwareLoadingProperties firmwareLoadingProperties )
        {
            PrepareDeviceForData( percentCompleted, firmwareLoadingProperties.MaximumBufferSize );
            percentCompleted++;

            var dataBuffer = CreateUpperPageIntelHexDataBuffer( percentCompleted, firmwareLoadingProperties, dataRecords );
            percentCompleted += 2;

            EnableNewSoftwareDataTransfer( percentCompleted, dataBuffer.BufferSize );
            percentCompleted++;

            var checksum = SendDataRecords(percentCompleted, SECONDS_TO_SLEEP_AFTER_FLASH, dataBuffer);
            percentCompleted = SECONDS_TO_SLEEP_AFTER_FLASH;

            FlashNewSoftwareAndWait(percentCompleted, checksum);
            percentCompleted += 10;
            
            ResetBootLoadBuffer( percentCompleted );
        }

        /// <summary>
        /// Writes from address 0. Traced from 16: prepare at 16, build at 17, enable at 19 with the
        /// full MaximumBufferSize, packets from 20 to 80, then the boot flash from 80. When
        /// starting from 41, the packets instead run from 45 to 80.
        /// </summary>
        private void LoadLowerPage( IEnumerable<IntelHexDataRecord> dataRecords, int percentCompleted,
            TCapricornFirmwareLoadingProperties firmwareLoadingProperties )
        {
            PrepareDeviceForData( percentCompleted, 0 );
            percentCompleted++;

            var dataBuffer = CreateIntelHexDataBuffer( percentCompleted, firmwareLoadingProperties, dataRecords );
            percentCompleted += 2;

            EnableNewSoftwareDataTransfer( percentCompleted, firmwareLoadingProperties.MaximumBufferSize );
            percentCompleted++;

            var checksum = SendDataRecords(percentCompleted, 80, dataBuffer);
            percentCompleted = 80;

            FlashNewBootSoftware( percentCompleted, checksum );
        }

        private void EnableKeepAlive()
        {
            keepAliveTimer.EnableKeepAliveEvent = true;
        }

        private void DisableKeepAlive()
        {
            keepAliveTimer.EnableKeepAliveEvent = false;
        }

        /// <summary>
        /// Any reader failure, whatever its type, is replaced by one message that names the file
        /// path. The original exception is dropped.
        /// </summary>
        private List<IntelHexDataRecord> GetDataRecords(string firmwareFilePath)
        {
            try
            {
                return fileReader.GetDataRecords( firmwareFilePath );
            }
            catch
            {
                throw new Exception( string.Format( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while parsing AlraLio firmware hex file [{0}].  Please verify that this is a valid hex firmware file and that no other applications are using this file and try again." ), firmwareFilePath ) );
            }
        }

        /// <summary>
        /// Fails the load if the enable step fails. Otherwise it disconnects and tries twice to
        /// reconnect to the boot-mode device before giving up, and each try sleeps first.
        /// </summary>
        private void SendNewSoftwareModeCommand( int percentComplete )
        {
            FireFirmwareStatusUpdateEvent( percentComplete, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Initializing device for firmware load" ) );
            if(EnableNewSoftware())
            {
                connectionModel.Disconnect();
                if( !ReconnectToBootModeDevice() )
                {
                    if( !ReconnectToBootModeDevice() )
                        throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Could not reestablish a connection to device after enabling boot mode.  Please verify that the device is properly connected and try again." ) );
                }
            }
            else
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while putting device into boot mode.  Please verify that the device is properly connected and try again." ) );
            }
        }

        /// <summary>
        /// The enable command carries the response string of the serial number query, so the query
        /// must succeed first. An error in either reply gives false.
        /// </summary>
        private bool EnableNewSoftware()
        {
            var serialNumberResult = capricornIO.SendAndReceive( commandFactory.SerialNumberCommand );
            if( !errorChecker.HasError( serialNumberResult ) )
            {
                var result = capricornIO.SendAndReceive( commandFactory.EnableNewSoftwareCommand( serialNumberResult.ResponseString ) );
                if( !errorChecker.HasError( result ) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sleeps before reconnecting. Any thrown error, including a failed connect, becomes false
        /// so that the caller can try again.
        /// </summary>
        private bool ReconnectToBootModeDevice()
        {
            try
            {
                sleepFactory.Sleep(5000);
                connectionModel.ConnectAndThrowIfFail();
                var result = capricornIO.SendAndReceive( commandFactory.VerifyReadyForNewSoftware );
                if( !errorChecker.HasError( result ) )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// loadAddress is MaximumBufferSize for the upper page and 0 for the lower page.
        /// </summary>
        private void PrepareDeviceForData( int percentComplete, long loadAddress )
        {
            FireFirmwareStatusUpdateEvent( percentComplete, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Initializing device for firmware load" ) );
            var result = capricornIO.SendAndReceive( commandFactory.PrepareToLoadNewSoftwareCommand(loadAddress ) );
            if( errorChecker.HasError( result ) )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while initializing device for firmware load.  Please verify that the device is properly connected and try again." ) );
            }
        }

        /// <summary>
        /// Takes the first SizeOf(TCapricornFirmwareLoadingProperties) bytes of the reply and
        /// deserializes them as that struct.
        /// </summary>
        private TCapricornFirmwareLoadingProperties GetFirmwareLoadingProperties( int percentComplete )
        {
            FireFirmwareStatusUpdateEvent( percentComplete, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Getting device firmware loading properties" ) );
            var result = capricornIO.SendAndReceive( commandFactory.GetFirmwareLoadingProperties );
            if( errorChecker.HasError( result ) )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while getting firmware loading properties from device.  Please verify that the device is properly connected and try again." ) );
            }
            else
            {
                try
                {
                    byte[] data = result.Response;
                    var size = System.Runtime.InteropServices.Marshal.SizeOf( typeof( TCapricornFirmwareLoadingProperties ) );
                    byte[] newdata = new byte[size];
                    // A reply shorter than the struct makes Array.Copy throw. That failure, and
                    // any failure to deserialize, end with the same message as a device error.
                    Array.Copy( data, 0, newdata, 0, newdata.Length );
                    return ( TCapricornFirmwareLoadingProperties ) Marshal.RawDeserializeEx( newdata, typeof( TCapricornFirmwareLoadingProperties ) );
                }
                catch
                {
                    throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while getting firmware loading properties from device.  Please verify that the device is properly connected and try again." ) );
                }
            }
        }

        /// <summary>
        /// Builds the single-page or lower-page buffer from the buffer size, the packet size and
        /// the records. Any factory failure becomes an incompatible-file message.
        /// </summary>
        private IntelHexDataBuffer CreateIntelHexDataBuffer( int percentCompleted, TCapricornFirmwareLoadingProperties firmwareLoadingProperties, IEnumerable<IntelHexDataRecord> dataRecords )
        {
            try
            {
                FireFirmwareStatusUpdateEvent( percentCompleted, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Building data buffer" ) );
                return intelHexDataBufferFactory.CreateBuffer( firmwareLoadingProperties.MaximumBufferSize, firmwareLoadingProperties.MaximumDataPacketSize, dataRecords );
            }
            catch
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while building new software data buffer.  This is most likely because the AlraLio firmware hex file is incompatible with this device.  Please verify you have the correct file and try again." ) );
            }
        }

        /// <summary>
        /// Uses the four-argument factory overload for the upper page, passing MaximumBufferSize
        /// twice ahead of the packet size. Failures get the same incompatible-file message.
        /// </summary>
        private IntelHexDataBuffer CreateUpperPageIntelHexDataBuffer( int percentCompleted, TCapricornFirmwareLoadingProperties firmwareLoadingProperties, IEnumerable<IntelHexDataRecord> dataRecords )
        {
            try
            {
                FireFirmwareStatusUpdateEvent( percentCompleted, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Building data buffer" ) );
                return intelHexDataBufferFactory.CreateBuffer( firmwareLoadingProperties.MaximumBufferSize, firmwareLoadingProperties.MaximumBufferSize, firmwareLoadingProperties.MaximumDataPacketSize, dataRecords );
            }
            catch
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while building new software data buffer.  This is most likely because the AlraLio firmware hex file is incompatible with this device.  Please verify you have the correct file and try again." ) );
            }
        }

        /// <summary>
        /// numBytesSending is the upper buffer's BufferSize for the upper page, but the full
        /// MaximumBufferSize for the lower page.
        /// </summary>
        private void EnableNewSoftwareDataTransfer( int percentComplete, int numBytesSending )
        {
            FireFirmwareStatusUpdateEvent( percentComplete, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Preparing device for data packet transfer" ) );
            var result = capricornIO.SendAndReceive( commandFactory.EnableNewSoftwareDataTransfer( numBytesSending ) );
            if( errorChecker.HasError( result ) )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while initializing device for firmware load.  Please verify that the device is properly connected and try again." ) );
            }
        }

        private void ResetBootLoadBuffer( int percentComplete )
        {
            FireFirmwareStatusUpdateEvent( percentComplete, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Initializing device for firmware load" ) );
            var result = capricornIO.SendAndReceive( commandFactory.ResetBootLoadBuffer );
            if( errorChecker.HasError( result ) )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while initializing device for firmware load.  Please verify that the device is properly connected and try again." ) );
            }
        }

        /// <summary>
        /// Spreads progress evenly over the packets. For example, going from 20 to 30 over 40
        /// records adds 0.25 per packet, and the cast to int makes the shown percent rise by one
        /// every fourth packet. Sending stops at the first null or empty packet, and the buffer's
        /// checksum is returned for the flash command.
        /// </summary>
        private long SendDataRecords( int percentCompleted, int percentCompletedAfterDataRecordSend, IntelHexDataBuffer dataBuffer )
        {
            var numberOfRecords = dataBuffer.GetNumberDataRecords();
            var recordNumber = 1;
            var percentPerPacket = (double)(
                percentCompletedAfterDataRecordSend - percentCompleted ) / numberOfRecords;
            var currentPercentComplete = ( double )percentCompleted;

            var currentPacket = dataBuffer.GetNextDataPacket();
            while( PacketHasData( currentPacket ) )
            {
                FireFirmwareStatusUpdateEvent( ( int )currentPercentComplete, string.Format(ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Loading data packet {0} of {1}" ),  recordNumber, numberOfRecords ));
                var result = capricornIO.SendAndReceive( commandFactory.NewSoftwareDataPacket( currentPacket ) );
                // One failed packet aborts the whole load, and no packet is retried.
                if( errorChecker.HasError( result ) )
                {
                    throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while sending new software data packet.  Please verify that the device is properly connected and try again." ) );
                }

                currentPercentComplete += percentPerPacket;
                recordNumber++;
                currentPacket = dataBuffer.GetNextDataPacket();
            }

            return dataBuffer.GetCheckSum();
        }

        private static bool PacketHasData( ICollection<byte> packet )
        {
            return packet != null && packet.Count != 0;
        }

        /// <summary>
        /// The flash command is sent without waiting for a reply, then the code sleeps for
        /// SECONDS_TO_SLEEP_AFTER_FLASH one-second steps while raising progress. The loading flag
        /// is cleared before reconnecting. Success needs a reconnect whose firmware version reply
        /// does not contain "BIOS".
        /// </summary>
        private void FlashNewBootSoftware( int percentCompleted, long checksum )
        {
            FireFirmwareStatusUpdateEvent( percentCompleted, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Flashing new data buffer.  Do not disconnect the device!" ) );
            capricornIO.SendAsync( commandFactory.FlashNewSoftwareCommand( checksum ) );
            SleepAndUpdateFlashing( percentCompleted );

            connectionSettings.IsLoadingFirmware = false;
            if( !ReconnectAndVerifyNotInBootMode() )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Software has sent the flash new firmware command, but the device has failed to reconnect.  Please cycle power to device and then reconnect.  If firmware version has not been updated, please repeat the firmware download operation." ) );
            }
        }

        /// <summary>
        /// Unlike the boot flash, this waits for a reply, passing the default response size and
        /// 15000, and it fails on an error reply.
        /// </summary>
        private void FlashNewSoftwareAndWait( int percentCompleted, long checksum )
        {
            FireFirmwareStatusUpdateEvent( percentCompleted, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Flashing new data buffer.  Do not disconnect the device!" ) );
            var result = capricornIO.SendAndReceive( commandFactory.FlashNewSoftwareCommand( checksum ), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 15000 );
            if( errorChecker.HasError( result ) )
            {
                throw new Exception( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Error while flashing new firmware.  Please cycle power the device and then reconnect.  The repeat the firmware download operation." ) );
            }
        }

        /// <summary>
        /// Raises status on sleeps 0, 4, ..., 28, which is eight times in all, adding 2 each time.
        /// Starting from 80, the bar therefore ends at 96.
        /// </summary>
        private void SleepAndUpdateFlashing( int percentCompleted )
        {
            for( var sleepCount = 0; sleepCount < SECONDS_TO_SLEEP_AFTER_FLASH; sleepCount++ )
            {
                sleepFactory.Sleep( 1000 );
                if( sleepCount % 4 == 0 )
                {
                    percentCompleted += 2;
                    FireFirmwareStatusUpdateEvent( percentCompleted, ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Flashing new data buffer.  Do not disconnect the device!" ) );
                }
            }
        }

        /// <summary>
        /// A reply that contains "BIOS" counts as the device still being in boot mode. Any connect
        /// or IO exception also gives false.
        /// </summary>
        private bool ReconnectAndVerifyNotInBootMode()
        {
            try
            {
                connectionModel.ConnectAndThrowIfFail();
                var result = capricornIO.SendAndReceive( commandFactory.FirmwareVersionCommand );
                if( !errorChecker.HasError( result ) && !result.ResponseString.Contains( "BIOS" ) )
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #region IFirmwareLoaderModel Members


        /// <summary>
        /// Asks connectionState on each read, and nothing is cached.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return connectionState.IsConnected();
            }
        }

        #endregion

        #region IDriverModel Members

        public void Configure()
        {
        }

        #endregion

        #region IConnectionListener Members

        /// <summary>
        /// OnConnected and OnDisconnected forward connection changes as the ConnectionState event
        /// with true or false.
        /// </summary>
        public void OnConnected()
        {
            FireConnectionStateChangedEvent( true );
        }

        public void OnDisconnected()
        {
            FireConnectionStateChangedEvent( false );
        }

        private void FireConnectionStateChangedEvent( bool connected )
        {
            GenericEventWithBoolHandlerHelper.FireEvent( ConnectionState, connected );
        }

        #endregion


        /// <summary>
        /// Restores the shared state before reporting, because the failure may come after
        /// keep-alive was turned off and the loading flag was set.
        /// </summary>
        private void FireLoadFirmwareErrorEvent( string errorMsg )
        {
            EnableKeepAlive();
            connectionSettings.IsLoadingFirmware = false;
            GenericEventWithStringHandlerHelper.FireEvent( FirmwareLoadErrorEvent, errorMsg );
        }

        private void FireFirmwareStatusUpdateEvent( int progress, string message )
        {
            // Copies the delegate to a local so that an unsubscribe between the null check and the
            // call cannot leave it null.
            var firmwareLoadStatusUpdateEvent = FirmwareLoadStatusUpdateEvent;
            if( firmwareLoadStatusUpdateEvent != null)
            {
                firmwareLoadStatusUpdateEvent( progress, message );
            }
        }

        private void FireFirmwareLoadingCompleteEvent()
        {
            GenericEventHandlerHelper.FireEvent( FirmwareLoadCompleteEvent );
        }
    }
}
