/*
 * Presents a device with four numbered ports as one object. It holds a Port object for each device
 * port and forwards connection, serial settings and port moves to a PersuesCommunicator. It turns
 * the communicator's NewPort reports into PortChanged events, pushing each announced number onto
 * PortChangeStack from a thread-pool task under a lock on the stack. Construction builds the
 * communicator first, then the ports, then reads the COM port and port names from the ASCOM
 * Profile, using the current values as defaults. Port offsets and the last-used offsets live in
 * user settings and are saved on each assignment, while names and the COM port reach the Profile
 * only through WriteProfile.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceProcess;
using ASCOM.Utilities;
using ASCOM.Interface;
using System.IO.Ports;
using System.Diagnostics;
using System.Timers;
using System.Xml.Serialization;
using System.IO;
using Jalrobex.PerseusInterfaces;


namespace PerseusObjects
{
    /// <summary>
    /// Port objects are reached at index number-1 in ports, so Port1-Port4, CurrentPort and
    /// GoToPort all map device numbers 1-4 onto indexes 0-3.
    /// </summary>
    public class Perseus : IPerseus
    {
        #region Constants

        #region ASCOM Registration

        #region Perseus Device Ports
        /// <summary>
        /// Value names under the driver's Profile key that hold each port's display name;
        /// ReadProfile and WriteProfile use them in pairs, so renaming one makes earlier saved
        /// names unreachable and ReadProfile falls back to the current name.
        /// </summary>
        internal const string devicePort1ProfileName = "Port 1 Name";
        internal const string devicePort2ProfileName = "Port 2 Name";
        internal const string devicePort3ProfileName = "Port 3 Name";
        internal const string devicePort4ProfileName = "Port 4 Name";
        #endregion
        //Switch

        internal const string driverID = "ASCOM.PerseusServer.Switch";

        /// <summary>
        /// Value name for the saved serial port; ReadProfile falls back to the communicator's
        /// current port name when no value is stored.
        /// </summary>
        internal const string comPortProfileName = "COM Port"; // Constants used for Profile persistence
        #endregion
        #endregion

        /// <summary>
        /// Raised from within Perseus method used in PerseusServer.cs thus the registration for this
        /// must be placed there.
        /// </summary>

        #region Events

        public event EventHandler PortChanged;

        #endregion

        #region Settings

        /// <summary>
        /// Each set writes the user setting and calls Save at once, so every assignment persists;
        /// LastDecOffset and LastFocuserOffset work the same way.
        /// </summary>
        public double LastRAOffset
        {
            get { return PerseusObjects.Properties.Settings.Default.LastRAOffset; }
            set
            {
                PerseusObjects.Properties.Settings.Default.LastRAOffset=value;
                PerseusObjects.Properties.Settings.Default.Save();
            }
        }

        public double LastDecOffset
        {
            get { return PerseusObjects.Properties.Settings.Default.LastDecOffset; }
            set
            {
                PerseusObjects.Properties.Settings.Default.LastDecOffset = value;
                PerseusObjects.Properties.Settings.Default.Save();
            }
        }

        public int LastFocuserOffset
        {
            get { return PerseusObjects.Properties.Settings.Default.LastFocuserOffset; }
            set 
            { 
                PerseusObjects.Properties.Settings.Default.LastFocuserOffset = value;
                PerseusObjects.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Reads and writes the port name of the communicator's connection, which is a static field
        /// there, so every Perseus instance sees the same value.
        /// </summary>
        public string ComPort
        {
            get { return myCommunicator.ComPort; }
            set { myCommunicator.ComPort = value; }
        }

        /// <summary>
        /// The serial port name, or for a G3 on the network its IP address.
        /// </summary>
        public string ConnnectionString
        {
            get { return ComPort; }
            set { ComPort = value; }
        }

        /// <summary>
        /// Line speed of the serial port; each generation sets its own.
        /// </summary>
        protected int BaudRate
        {
            // Write-only, and it passes straight to the shared connection, so it changes the rate
            // for every instance.
            set { myCommunicator.BaudRate = value; }
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Filled by InitPorts before ReadProfile runs, because ReadProfile passes each port's
        /// current name as the default.
        /// </summary>
        private Port[] ports = new Port[4];
        /// <summary>
        /// Created first in the constructor because ReadProfile assigns ComPort through it.
        /// </summary>
        private PersuesCommunicator myCommunicator;

        /// <summary>
        /// Port numbers pushed from thread-pool tasks in GoToPort and PortSwitchDetected; a
        /// Stack&lt;T&gt; has no locking of its own, so every use of it locks the stack itself.
        /// </summary>
        public Stack<int> PortChangeStack { get; } = new Stack<int>();
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public Perseus()
        {
            myCommunicator = new PersuesCommunicator();
            // Routes every port change the communicator finds into PortSwitchDetected.
            myCommunicator.NewPort += new EventHandler(PortSwitchDetected); 
            InitPorts();
            ReadProfile(); // Read device configuration from the ASCOM Profile store
        }

        /// <summary>
        /// Port(n) gives each port the name "Port n" and Number n, which Port's offset properties
        /// use to pick their settings. The assignments below read each saved offset and set it back
        /// through Port's setters, so each one also calls Save again.
        /// </summary>
        private void InitPorts()
        {
            ports[0] = new Port(1);
            ports[1] = new Port(2);
            ports[2] = new Port(3);
            ports[3] = new Port(4);

            //Load Ports From Settings
            ports[0].FocuserOffset = PerseusObjects.Properties.Settings.Default.Port1FocuserOffset;
            ports[1].FocuserOffset = PerseusObjects.Properties.Settings.Default.Port2FocuserOffset;
            ports[2].FocuserOffset = PerseusObjects.Properties.Settings.Default.Port3FocuserOffset;
            ports[3].FocuserOffset = PerseusObjects.Properties.Settings.Default.Port4FocuserOffset;

            ports[0].TelescopeOffset = new Port.TelescopeOffsets(
                PerseusObjects.Properties.Settings.Default.Port1RAOffset,
                PerseusObjects.Properties.Settings.Default.Port1DecOffset);
            ports[1].TelescopeOffset = new Port.TelescopeOffsets(
                PerseusObjects.Properties.Settings.Default.Port2RAOffset,
                PerseusObjects.Properties.Settings.Default.Port2DecOffset);
            ports[2].TelescopeOffset = new Port.TelescopeOffsets(
                PerseusObjects.Properties.Settings.Default.Port3RAOffset,
                PerseusObjects.Properties.Settings.Default.Port3DecOffset);
            ports[3].TelescopeOffset = new Port.TelescopeOffsets(
                PerseusObjects.Properties.Settings.Default.Port4RAOffset,
                PerseusObjects.Properties.Settings.Default.Port4DecOffset);
        }
        #endregion

        #region Public Properties/Methods

        /// <summary>
        /// Asks the system on every read, so the list does not depend on being connected.
        /// </summary>
        public String[] ComPortList
        {
            get { return myCommunicator.ComPorts; } 
        }

        #region Connectivity
        /// <summary>
        /// Setting true opens the shared connection and runs the handshake; if the handshake fails,
        /// it throws and leaves the connection closed.
        /// </summary>
        public bool Connected
        {
            get { return myCommunicator.Connected; }
            set { myCommunicator.Connected = value; }
        }
        #endregion

        #region Ports

        /// <summary>
        /// Only this setter writes the Profile, so assigning Port2-Port4 changes the in-memory port
        /// alone until SavePortUpdates or a Port1 assignment runs.
        /// </summary>
        public Port Port1
        {
            get { return ports[0]; }
            set
            {
                // The new value is stored before the profile is written, so the saved Port 1 name
                // is the incoming one.
                ports[0] = value;
                WriteProfile();
            }
        }

        public Port Port2
        {
            get { return ports[1]; }
            set { ports[1] = value; }
        }

        public Port Port3
        {
            get { return ports[2]; }
            set { ports[2] = value; }
        }

        public Port Port4
        {
            get { return ports[3]; }
            set { ports[3] = value; }
        }

        /// <summary>
        /// returns current port
        /// </summary>
        public Port CurrentPort
        {
            get
            {
                // The communicator's CurrentPort starts at 1 and follows the number in each port
                // reply; a reported number outside 1-4 makes this index throw
                // IndexOutOfRangeException.
                return ports[myCommunicator.CurrentPort - 1];
            }
        }

        /// <summary>
        /// The port number (1-4) the device last reported.
        /// </summary>
        public int CurrentPortNumber
        {
            get { return myCommunicator.CurrentPort; }
        }

        #endregion

        /// <summary>
        /// "NONE" until a connect succeeds, then the text the device returned to the firmware
        /// query.
        /// </summary>
        public string FirmwareVersion
        {
            get { return myCommunicator.FirmwareVersion; }
        }

        /// <summary>
        /// Numbers outside 1-4 throw before anything is sent. While no move is in progress, a task
        /// pushes the requested number and raises PortChanged with the target Port before the
        /// device answers; while a move is in progress, the command is still sent but no event is
        /// raised.
        /// </summary>
        public void GoToPort(int portnumber)
        {
            if (portnumber < 1 || portnumber > 4)
            {
                throw new Exception("Port number out of bounds");
            }

            // isMoving is read before the communicator sets it. The NewPort that the reply then
            // triggers arrives while the moving flag is still set, so PortSwitchDetected does not
            // announce the same move a second time.
            if (!myCommunicator.isMoving)
            {
                // The task runs on the thread pool, so PortChanged handlers run off the caller's
                // thread and may run before or after the serial exchange below.
                Task PossibleChange = new Task(() =>
                {
                    lock (PortChangeStack)
                        PortChangeStack.Push(portnumber);
                    if (PortChanged != null)
                        PortChanged(ports[portnumber-1], EventArgs.Empty);
                });
                PossibleChange.Start();
            }

            // Blocks for the serial exchange, at least the 100 ms wait in SendMessage, and lets
            // any read or parse failure through to the caller.
            myCommunicator.GoToPort(portnumber);
        }

        #region ASCOM Registration

        #region Profile Persistence
        /// <summary>
        /// Read the device configuration from the ASCOM Profile store
        /// </summary>
        private void ReadProfile()
        {
            using (Profile driverProfile = new Profile())
            {

                // DeviceType is set before any read so the values are looked up among Switch
                // drivers.
                driverProfile.DeviceType = "Switch";
                // Each GetValue passes the current value as the default, so a missing entry leaves
                // the COM port as it was and each name as "Port n" from InitPorts.
                ComPort = driverProfile.GetValue(driverID, comPortProfileName, string.Empty, ComPort);
                ports[0].Name = driverProfile.GetValue(driverID, devicePort1ProfileName, string.Empty, ports[0].Name);
                ports[1].Name = driverProfile.GetValue(driverID, devicePort2ProfileName, string.Empty, ports[1].Name);
                ports[2].Name = driverProfile.GetValue(driverID, devicePort3ProfileName, string.Empty, ports[2].Name);
                ports[3].Name = driverProfile.GetValue(driverID, devicePort4ProfileName, string.Empty, ports[3].Name);
            }
        }

        /// <summary>
        /// Write the device configuration to the  ASCOM  Profile store
        /// </summary>
        private void WriteProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Switch";
                // ComPort is read back from the communicator, so this saves whatever port name the
                // shared connection holds at this moment.
                driverProfile.WriteValue(driverID, comPortProfileName, ComPort.ToString());
                driverProfile.WriteValue(driverID, devicePort1ProfileName, ports[0].Name.ToString());
                driverProfile.WriteValue(driverID, devicePort2ProfileName, ports[1].Name.ToString());
                driverProfile.WriteValue(driverID, devicePort3ProfileName, ports[2].Name.ToString());
                driverProfile.WriteValue(driverID, devicePort4ProfileName, ports[3].Name.ToString());


                //Serialize to Profile


                driverProfile.WriteValue(driverID, "Port1MetaData", SerializeObject(ports[0]));
            }
        }

        /// <summary>
        /// Writes the same Profile values as a Port1 assignment without replacing any port, so
        /// renamed Port2-Port4 names are persisted too.
        /// </summary>
        public void SavePortUpdates()
        {
            WriteProfile();
        }
        #endregion

        #endregion

        #endregion

        #region Internals
        
        /// <summary>
        /// Handles NewPort, which the communicator raises only when a port reply differs from the
        /// last reported port. A change found while no move is in progress, such as one seen by the
        /// periodic poll, is pushed and announced. During a move it is skipped, because GoToPort
        /// already announced the target.
        /// </summary>
        void PortSwitchDetected(object sender, EventArgs e)
        {
            if (!myCommunicator.isMoving)
            {
                Task PossibleChange = new Task(() =>
                {
                    // The communicator raises NewPort with the port number as the sender, so
                    // Convert.ToInt32(sender) is the port number 1-4, and the event names that port.
                    lock (PortChangeStack)
                        PortChangeStack.Push(Convert.ToInt32(sender));
                    if (PortChanged != null)
                        PortChanged(ports[Convert.ToInt32(sender) - 1], EventArgs.Empty);
                });
                PossibleChange.Start();
            }
         
        }

        /// <summary>
        /// Serializes with the argument's runtime type, so a derived object writes its own members.
        /// A null argument returns null instead of throwing, and serializer errors pass to the
        /// caller unchanged.
        /// </summary>
        public string SerializeObject<T>(T serializableObject)
        {
            if (serializableObject == null) { return null; }

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(serializableObject.GetType());
                StringWriter textWriter = new StringWriter();
                xmlSerializer.Serialize(textWriter, serializableObject);
                return textWriter.ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uses typeof(T), so it reverses SerializeObject when T matches the serialized type. A
        /// null string makes the StringReader constructor throw ArgumentNullException, and XML that
        /// does not fit T makes Deserialize throw InvalidOperationException.
        /// </summary>
        public T DeSerializeObject<T>(string SerializedObject)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            using (StringReader textReader = new StringReader(SerializedObject))
            {
                return (T)xmlSerializer.Deserialize(textReader);
            }
        }

        #endregion
    }
}
