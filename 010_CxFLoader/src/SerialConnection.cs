/*
 * Wraps one System.IO.Ports serial port behind the channel interface and opens it lazily, counting
 * how many callers hold it. Reserve opens the port, retrying while it is busy, or just adds
 * another holder; Unreserve closes and disposes the port when the count drops to zero. A caller
 * that reserves once therefore keeps the port open across many SendAndReceive calls. Each
 * SendAndReceive reserves, writes a raw command, reads one line of reply and unreserves. A
 * one-shot temporary timeout can replace Timeout for the next exchange only.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Collections.Generic;

namespace CxFLoader
{
    public class SerialConnection : ICommunicationChannel
    {
        private static string LOG_TAG = "SerialPort";

        private string port;
        private int baudrate;
        private int timeout;
        /// <summary>
        /// One-shot override for the next SendAndReceive; -1 means unset, and any value of zero or
        /// less falls back to Timeout.
        /// </summary>
        private int temporaryTimeout;
        private SerialPort serialPort;
        /// <summary>
        /// Number of outstanding Reserve calls; the port is closed only when Unreserve brings this
        /// back to exactly zero.
        /// </summary>
        private int reservationCounter;

        private ILogInterface logInterface;

        //--- constructors ---

        public SerialConnection(string port, int baudrate)
        {
            this.port = port;
            this.baudrate = baudrate;
            this.timeout = 1000;
            this.resetTemporaryTimeout();
            this.reservationCounter = 0;
        }

        private void resetTemporaryTimeout()
        {
            temporaryTimeout = -1;
        }

        //--- public methods

        /// <summary>
        /// Provides communication information
        /// </summary>
        public string CommInfo
        {
            get { return port + " (" + baudrate + ")"; }
        }

        public string Port
        {
            get { return port; }
        }

        public int Baudrate
        {
            get { return baudrate; }
        }

        public int Timeout
        {
            get { return timeout; }

            set { timeout = value; }
        }

        public ILogInterface LogInterface
        {
            get { return logInterface; }
            set { logInterface = value; }
        }

        //--- communication interface

        private void WriteLog(String message)
        {
            if (LogInterface != null)
            {
                LogInterface.AddLog(message);
            }
        }

        public void SetTemporaryTimeout(int timeout)
        {
            temporaryTimeout = timeout;
        }

        public void Reserve()
        {
            // The port object is created on first use, and again after Close or a failed open has
            // set the field to null.
            if (serialPort == null)
            {
                serialPort = new SerialPort(port, baudrate);
            }
            lock (serialPort)
            {
                // An already open port only gains another holder, so nested Reserve calls need
                // matching Unreserve calls.
                if (serialPort.IsOpen)
                {
                    // Connection already open
                    reservationCounter++;
                    return;
                }

                // Try to open the port
                for (int retry = 0; retry < 40; retry++)
                {
                    try
                    {
                        serialPort.Open();
                        if (serialPort.IsOpen)
                        {
                            // Port opened successfully
                            reservationCounter++;
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        // The port seems to be blocked... (Retrying)
                        WriteLog("Opening serial port failed (Retry #" + (retry + 1) + ")");
                    }
                    // Could not open port: wait and retry
                    Thread.Sleep(50);
                }
                // After 2s not able to open port: give up
                serialPort = null;
                // Because the field was cleared, the next Reserve builds a fresh SerialPort; the
                // reservation count is left unchanged.
                throw new CommunicationException(CommunicationException.Code.eErrroContactingInstrument, "Cannot contact instrument");
            }
        }

        public void Unreserve()
        {
            if (serialPort != null)
            {
                lock (serialPort)
                {
                    // Each Unreserve undoes one Reserve, and Close runs only on the step down to
                    // zero.
                    reservationCounter--;
                    if (reservationCounter == 0)
                    {
                        Close();
                    }
                }
            }
        }

        private void Close()
        {
            // The port is closed, disposed and dropped, so a later Reserve opens a new port
            // object.
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort.Dispose();
                serialPort = null;
            }
        }

        /// <summary>
        ///  Sends a command to the instrument and receives a response
        /// </summary>
        /// <param name="command">The command to be sent</param>
        /// <returns>The instrument response</returns>
        public string SendAndReceive(byte[] command)
        {
            try
            {
                Reserve();
                // For example, SetTemporaryTimeout(5000) makes this exchange use 5000 ms for both
                // read and write, and the reset on the next line makes the following call use
                // Timeout again (1000 unless changed).
                int _timeout = temporaryTimeout > 0 ? temporaryTimeout : timeout;
                resetTemporaryTimeout();
                serialPort.ReadTimeout = _timeout;
                serialPort.WriteTimeout = _timeout;
                // Stale bytes from an earlier exchange, for example one that timed out, are
                // dropped so that the line read belongs to this command.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                serialPort.Write(command, 0, command.Length);
                // Blocks until a full line arrives or ReadTimeout elapses, in which case
                // SerialPort throws TimeoutException; the finally block still unreserves.
                return serialPort.ReadLine();
            }
            finally
            {
                Unreserve();
            }
        }

        public string ChannelInfo
        {
            get { return CommInfo; }
        }

        // Interrupt sending and receiving commands
        public void Stop()
        {
            // Closes the port at once, however many holders remain, and zeroes the count; later
            // Unreserve calls then find no port and do nothing.
            Close();
            reservationCounter = 0;
        }

        public static List<int> GetAvailableBaudrates()
        {
            // Returned in this order, so GetTestConnections lists 57600 first.
            List<int> baudrates = new List<int>();
            baudrates.Add(57600);
            baudrates.Add(9600);
            baudrates.Add(19200);
            baudrates.Add(38400);
            baudrates.Add(28800);
            return baudrates;
        }

        public static List<ICommunicationChannel> GetTestConnections(string port)
        {
            // Builds one unopened connection per supported baudrate on the same port name, in
            // GetAvailableBaudrates order.
            List<ICommunicationChannel> connections = new List<ICommunicationChannel>();
            List<int> baudrates = GetAvailableBaudrates();
            foreach (int baudrate in baudrates)
            {
                connections.Add(new SerialConnection(port, baudrate));
            }
            return connections;
        }
    }
}
