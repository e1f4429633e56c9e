/*
 * Drives the serial exchange with the device through one static connection shared by all
 * instances. A System.Timers timer ticks about every 100 ms, reads any waiting line, and every 51
 * ticks polls for the current port. Replies go through ParseMessage, which tracks CurrentPort,
 * raises NewPort on a change and clears the moving flag once the target port is reported. GoToPort
 * and the Connected setter set MessagePending so the timer stays off the line during their
 * exchanges, and every read or write holds lockObject.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Timers;
using ASCOM;

namespace PerseusObjects
{
    internal class PersuesCommunicator
    {
        #region Events

        /// <summary>
        /// Raised with the new port number boxed as the sender, on whichever thread ran
        /// ParseMessage: the timer's thread or the caller of GoToPort.
        /// </summary>
        internal event EventHandler NewPort;

        #endregion

        #region Internal/Private Objects
        static bool MessagePending;                             // Quick and Dirty thread saftey
        /// <summary>
        /// Static, so its settings and open state are shared; only an instance created while it is
        /// closed sets the line format and attaches its timer handler.
        /// </summary>
        private static PerseusConnection SharedSerial = new PerseusConnection(); // Serial Port (or G3 network link) of Perseus Communications
        private static readonly object lockObject = new object(); // Used for thread safe serial communication
        /// <summary>
        /// Tick counter for the port poll. It starts at 100 so the first tick with an open
        /// connection polls at once, is reset to 0 after each answered poll, and rises by one per
        /// tick.
        /// </summary>
        private static int TimeUntilNextUpdate = 100;
        /// <summary>
        /// Static; set by GoToPort and cleared in ParseMessage.
        /// </summary>
        static private bool ismoving=false;                      // Is the Servo Currently Moving
        #endregion

        #region Perseus Meta

        private Timer PerseusTimer = new Timer();

        private string FWVersion = "NONE";

        /// <summary>
        /// Starts at 1, so the owner's CurrentPort indexes port 1 before the device has answered.
        /// </summary>
        internal int CurrentPort = 1;

        /// <summary>
        /// Port the last GoToPort asked for; ParseMessage compares each port reply with it to end a
        /// move.
        /// </summary>
        private int TargetPort=1;

        #endregion

        #region Constructors
        /// <summary>
        /// Sets 19200 baud, 8 data bits, no parity, one stop bit and a 2000 ms read timeout. The
        /// port name comes later through ComPort, and ticks find nothing to do until Connected
        /// opens the line.
        /// </summary>
        internal PersuesCommunicator()
        {
            if (!SharedSerial.IsOpen)
            {
                SharedSerial.BaudRate = 19200;
                SharedSerial.StopBits = StopBits.One;
                SharedSerial.Parity = Parity.None;
                SharedSerial.DataBits = 8;
                SharedSerial.ReadTimeout = 2000;
                PerseusTimer.Elapsed += CheckForSystemUpdates;
                PerseusTimer.Interval = 100;
                PerseusTimer.Enabled = true;
            }
            PerseusTimer.Start();
        }

        /// <summary>
        /// Same line format as the other constructor, plus the given port name.
        /// </summary>
        internal PersuesCommunicator(string ComPort)
        {
            if (!SharedSerial.IsOpen)
            {
                SharedSerial.BaudRate = 19200;
                SharedSerial.StopBits = StopBits.One;
                SharedSerial.Parity = Parity.None;
                SharedSerial.DataBits = 8;
                SharedSerial.ReadTimeout = 2000;
                SharedSerial.PortName = ComPort;
                PerseusTimer.Elapsed += CheckForSystemUpdates;
                PerseusTimer.Interval = 100;
                PerseusTimer.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Stopping the timer first and restarting it in finally keeps ticks from overlapping, so
        /// each interval runs from the end of the previous pass. Every exception inside is
        /// swallowed so polling goes on.
        /// </summary>
        private void CheckForSystemUpdates(object source, ElapsedEventArgs e)
        {
            PerseusTimer.Stop();
            try
            {
                // If it's Okay to Send a serial command...
                if ((SharedSerial.IsOpen) && !MessagePending)
                {
                    #region Get pending messages
                    string Message = null;
                    try
                    {
                        if (!MessagePending)
                        {
                            Message = GetMessage();
                        }
                    }
                    catch
                    {
                        // Serial communication is hard
                    }
                    if (Message != null)
                        ParseMessage(Message);
                    #endregion

                    #region Request general system updates
                    // After a reset to 0 and the increment in finally, this test fails for 1-50
                    // and passes at 51, so polls come every 51 ticks, over 5 s. A poll that throws
                    // leaves the counter above 50, so the next tick polls again.
                    if (TimeUntilNextUpdate > 50 && !MessagePending)
                    {
                        // Holds lockObject for at least 100 ms and up to the read timeout.
                        Message = SendMessage(PerseusCommands.GetCurrentPort);
                        if (Message != null)
                        {
                            ParseMessage(Message);
                            TimeUntilNextUpdate = 0;
                        }
                    }
                    #endregion
                }
            }
            catch
            {

            }
            finally
            {
                TimeUntilNextUpdate++;
                PerseusTimer.Start();
            }
        }

        #region Internals

        /// <summary>
        /// Looks only at the first character: "E" and unknown types are ignored, and a "P" reply
        /// carries the port after "=", so "P=3" gives 3. An empty message or a "P" reply without
        /// "=" throws; the timer swallows this, but GoToPort passes it to its caller.
        /// </summary>
        private void ParseMessage(string message)
        {

            char messagetype = message[0];
            if (messagetype == 'E') { return; }
            else if (messagetype == 'P')
            {
                var port = Convert.ToInt32(message.Split(new char[] { '=' })[1]);
                if (CurrentPort != port)
                {
                    CurrentPort = port;
                    if (NewPort != null)
                        NewPort(CurrentPort, EventArgs.Empty);
                }
                // Moving ends when the device reports the requested port, also when that port was
                // already the current one; reports of any other port keep it set.
                if(ismoving && TargetPort==CurrentPort) ismoving=false;
            }
        }

        /// <summary>
        /// Sets MessagePending, the moving flag and the target before sending, so the timer skips
        /// its read and poll and ParseMessage can end the move.
        /// </summary>
        internal void GoToPort(int portNumber)
        {
            MessagePending =true;
            ismoving = true;
            TargetPort = portNumber;
            try
            {
                string returned = SendMessage(PerseusCommands.GotoPort + portNumber);
                if (returned != null)
                {
                    ParseMessage(returned);
                    // With 50 the next tick's test fails and raises it to 51, so the timer polls
                    // on its second tick after this.
                    TimeUntilNextUpdate = 50;
                }
            }
            finally
            {
                // Also when the reply times out or cannot be parsed, so the polling goes on.
                MessagePending=false;
            }
       }

        /// <summary>
        /// Perseus reads this to decide whether a port change is announced.
        /// </summary>
        internal bool isMoving
        {
            get { return ismoving; }
        }

        internal String[] ComPorts
        {
            get { return System.IO.Ports.SerialPort.GetPortNames(); }
        }

        internal int BaudRate
        {
            set { SharedSerial.BaudRate = value; }
        }

        internal string ComPort
        {
            get { return SharedSerial.PortName; }
            set { SharedSerial.PortName = value; }
        }

        /// <summary>
        /// Clears stale input, writes the line, waits 100 ms, then blocks in ReadLine up to the
        /// read timeout. Clearing again afterwards drops extra lines, so each call returns one
        /// reply line. Holding lockObject across the whole exchange keeps timer reads and commands
        /// from interleaving.
        /// </summary>
        private static string SendMessage(string message)
        {
            lock (lockObject)
            {              
                string returnMessage = null;
                SharedSerial.DiscardInBuffer();
                SharedSerial.WriteLine(message);
                System.Threading.Thread.Sleep(100);
                returnMessage = SharedSerial.ReadLine();
                SharedSerial.DiscardInBuffer();
                return returnMessage;
            }
        }

        internal string FirmwareVersion
        {
            get { return FWVersion; }
        }

        /// <summary>
        /// Writes without waiting for a reply and drops whatever input is waiting.
        /// </summary>
        private static void SendMessageBlind(string message)
        {
            lock (lockObject)
            {
                SharedSerial.WriteLine(message);
                SharedSerial.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Reads only when more than 2 bytes are waiting, taking one line and discarding the rest;
        /// with 2 or fewer it discards them and returns null.
        /// </summary>
        private static string GetMessage()
        {
            lock (lockObject)
            {
                if (SharedSerial.BytesToRead > 2)
                {
                    string returnMessage = SharedSerial.ReadLine();
                    SharedSerial.DiscardInBuffer();
                    return returnMessage;
                }
                else
                {
                    SharedSerial.DiscardInBuffer();
                    return null;
                }
            }
        }
        internal bool Connected
        {
            get 
            {
                return SharedSerial.IsOpen;
            
            }
            set
            {
                // The whole connect sequence runs under lockObject; the SendMessage calls inside
                // take the same lock again, which C# locks allow on the owning thread.
                lock (lockObject)
                {
                    if (value)
                    {
                        System.Threading.Thread.Sleep(100);
                        // Keeps the timer from reading the line while the handshake runs.
                        MessagePending = true;
                        try
                        {
                            SharedSerial.Open();
                            string Message = SendMessage(PerseusCommands.Connect); //allow message pending
                            // A reply without "!" counts as a failed handshake: the port is closed
                            // and NotConnectedException is thrown.
                            if (!Message.Contains("!"))
                            {
                                SharedSerial.Close();
                                throw new ASCOM.NotConnectedException("Error Connecting to Perseus, Check COM Port.");
                            }
                            // Stored only after a good handshake; FirmwareVersion returns it.
                            FWVersion = SendMessage(PerseusCommands.GetFirmwareVersion); //allow message pending
                        }
                        catch
                        {
                            // A reply that times out closes the port too.
                            SharedSerial.Close();
                            throw;
                        }
                        finally
                        {
                            MessagePending = false;
                        }
                    }
                    else
                    {
                        SharedSerial.Close();
                    }
                }            
            }
        }
        #endregion  
    }
}
