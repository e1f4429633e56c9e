using ASCOM.DriverAccess;
using Jalrobex;
using Jalrobex.PerseusController;
using Jalrobex.PerseusInterfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Private code library for the ASCOM LocalServer executable.
    /// 
    /// The shared resources class is a singleton - a single instance is shared by all drivers that the server exposes.
    /// 
    /// This class manages driver operational requests, connecting and disconnecting the driver hardware and loading and saving the driver
    /// configuration.
    /// 
    /// Telescope and Focuser hubs are encapsulated within this shared resources class. Each hub, which represents a driver,
    /// is responsible for managing client connections to its parent driver.
    /// 
    /// This prevents each thread in a multi-threaded system from sending duplicate disconnect commands to the same hardware, which would normally lead to errors.
    /// 
    /// </summary>
    public static class SharedResources
    {
        //
        // Constants used for Profile persistence
        //
        private const string AADS_TELE_ID = "ASCOM.PerseusServer.Telescope";
        /// <summary>
        /// These keys are stored under this server's own device IDs, and the value held is the
        /// ProgID of the real driver being wrapped.
        /// </summary>
        private const string TELE_ID_KEY = "TelescopeDriverID";
        private const string AADS_FOC_ID = "ASCOM.PerseusServer.Focuser";
        private const string FOC_ID_KEY = "FocuserDriverID";

        //
        // Telescope and Focuser Driver Hubs
        //
        static Hub FocuserHub;
        static Hub TelescopeHub;
        static Hub PerseusHub;

        /// <summary>
        /// Both start out null and must be assigned before the TelescopeConnected or
        /// FocuserConnected property is used, because those dereference them without checks;
        /// GetConnected reads them only for a client that its hub holds.
        /// </summary>
        public static Telescope RealTelescope { get; set; }
        public static Focuser RealFocuser { get; set; }
        /// <summary>
        /// The controller exists from type initialisation onward, but its myPerseus may still be
        /// null until Reload runs.
        /// </summary>
        public static IPerseusController myPerseusController { get; private set; } = new PerseusController();

        /// <summary>
        /// Lock objects for concurrency control, these locks will force the driver to not allow another connection request
        /// until the first one is finished.  This keeps the connection count to the hardware down to a minimum.
        /// </summary>
        readonly static object FocuserLock = new object();
        readonly static object TelescopeLock = new object();
        readonly static object PerseusLock = new object();
        /// <summary>
        /// This is separate from the device locks so that a burst of port events is handled one at
        /// a time without blocking connect or disconnect.
        /// </summary>
        readonly static object PortEventLock = new object();

        /// <summary>
        /// The static private constructor sets up logging and creates the driver hubs.
        /// </summary>
        static SharedResources()
        {
            // initialise logging
            Jalrobex.EventLogger.LoggingLevel = TraceLevel.Verbose;
            Jalrobex.EventLogger.LogInfo("Shared Resources class created");

            // Create driver hubs
            FocuserHub = new Hub("FOCUSER");
            TelescopeHub = new Hub("TELESCOPE");
            PerseusHub = new Hub("PERSEUS");
        }

        /// <summary>
        /// The targets come from the current position plus offset differences. A result outside
        /// 0..24 hours or -90..90 degrees throws here rather than wrapping, and that throw leaves
        /// the Last*Offset values unchanged.
        /// </summary>
        private static void SlewTelescope(double TargetRA, double TargetDec)
        {
            if ((TargetRA > 24.0) || (TargetRA < 0.0))
            {
                throw new ArgumentException("Invalid Right Ascension, RA is defined between 0 and 24. The input value was: " + TargetRA);
            }
            if ((TargetDec > 90.0) || (TargetDec < -90.0))
            {
                throw new ArgumentException("Invalid Declination, Dec is defined between -90 and 90. The input value was: " + TargetDec);
            }

            if (RealTelescope.Connected)
            {
                // Exact double equality means this shortcut applies only when the offsets cancel
                // out exactly, such as selecting the same port again.
                if (((RealTelescope.RightAscension == TargetRA) && (RealTelescope.Declination == TargetDec)))
                {
                    return;
                }
                // The order is unpark, then enable tracking, then slew, because a parked or
                // non-tracking mount may reject the slew.
                if ((RealTelescope.CanPark && RealTelescope.AtPark))
                {
                    RealTelescope.Unpark();
                }
                if ((RealTelescope.CanSetTracking && !RealTelescope.Tracking))
                {
                    RealTelescope.Tracking = true;
                }
                if (RealTelescope.CanSlewAsync)
                {
                    RealTelescope.SlewToCoordinatesAsync(TargetRA, TargetDec);
                }
                else if (RealTelescope.CanSlew)
                {
                    Task slewthread;
                    // This is the same slew code as the async method of the ASCOM wrapper. The port
                    // event waits for it, so a slew that fails throws here and the offsets are not
                    // recorded as applied.
                    slewthread = new Task(() =>
                    {
                        RealTelescope.SlewToCoordinates(TargetRA, TargetDec);
                    });
                    slewthread.Start();
                    slewthread.Wait();
                }
                else
                {
                    throw new ArgumentException("This program only works with Telescopes that implement SlewToCoordinates, SlewToCoordinatesAsyc, SlewToTarget or SlewToTargetAsync");
                }
            }
        }

        /// <summary>
        /// Show the setup dialog, this will help users setup the telescope and focuser offsets.s
        /// </summary>
        public static void SetupDialog()
        {
            // The process-name check below is the only guard against opening a second instance.
            Process[] setupProcesses = null;
            try
            {
                setupProcesses = Process.GetProcessesByName("SetupPerseusGUI");
                // Don't open a 2nd setup dialog if one is already open!
                if (setupProcesses == null || setupProcesses.Length == 0)
                {
                    String app = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    // The tool must sit in the same folder as this executable. Any failure to
                    // start it falls through to the message box below.
                    app += Path.DirectorySeparatorChar + "SetupPerseusGUI.exe";

                    using (Process myProcess = new Process())
                    {
                        myProcess.StartInfo.FileName = app;
                        myProcess.Start();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Unable to start the setup dialog process. You can start it manually by running SetupPerseusGUI.exe. This is found in the installation folder.");
            }
            finally
            {
                foreach (Process setupProcess in setupProcesses ?? new Process[0])
                    setupProcess.Dispose();
            }
        }

        /// <summary>
        /// Event to change the focuser position, and telescope RA/Dec when the port is changed.
        /// </summary>
        private static void PortChanged_Event(Object sender, EventArgs e)
        {
            lock (PortEventLock)
            {
                int NewPortNumber;
                lock (myPerseusController.myPerseus.PortChangeStack)
                {
                    // The stack can be empty when an earlier event already drained it.
                    if (myPerseusController.myPerseus.PortChangeStack.Count == 0)
                    {
                        return;
                    }
                    // Only the most recent port is applied. Older queued changes are discarded, so
                    // rapid switching leads to a single move.
                    NewPortNumber = myPerseusController.myPerseus.PortChangeStack.Pop();
                    myPerseusController.myPerseus.PortChangeStack.Clear();
                }

                switch (NewPortNumber)
                {
                    case 1: // Port #1 was selected, apply it's offset
                        if ((RealFocuser != null && RealFocuser.Connected))
                        {
                            // Move from LastFocuserOffset to Port1.FocuserOffset
                            MoveFocuser(RealFocuser.Position - myPerseusController.LastFocuserOffset + myPerseusController.Port1.FocuserOffset);
                            // This is updated only when the focuser was connected. If it was not,
                            // the next move is still calculated relative to the earlier offset.
                            myPerseusController.LastFocuserOffset = myPerseusController.Port1.FocuserOffset;
                        }

                        if ((RealTelescope != null && RealTelescope.Connected))
                        {
                            // Slew from LastRAOffset/LastDecOffset to Port1.TelescopeOffset.RA/DecOffset
                            SlewTelescope(RealTelescope.RightAscension - myPerseusController.LastRAOffset + myPerseusController.Port1.TelescopeOffset.RAOffset, RealTelescope.Declination - myPerseusController.LastDecOffset + myPerseusController.Port1.TelescopeOffset.DecOffset);
                            // These lines run only after SlewTelescope returns, so an out-of-range
                            // target that throws leaves the previous offsets in place.
                            myPerseusController.LastRAOffset = myPerseusController.Port1.TelescopeOffset.RAOffset;
                            myPerseusController.LastDecOffset = myPerseusController.Port1.TelescopeOffset.DecOffset;
                        }
                        break;

                    case 2: // Port #2 was selected, apply it's offset
                        if ((RealFocuser != null && RealFocuser.Connected))
                        {
                            // Move from LastFocuserOffset to Port2.FocuserOffset
                            MoveFocuser(RealFocuser.Position - myPerseusController.LastFocuserOffset + myPerseusController.Port2.FocuserOffset);
                            myPerseusController.LastFocuserOffset = myPerseusController.Port2.FocuserOffset;
                        }

                        if ((RealTelescope != null && RealTelescope.Connected))
                        {
                            // Slew from LastRAOffset/LastDecOffset to Port2.TelescopeOffset.RA/DecOffset
                            SlewTelescope(RealTelescope.RightAscension - myPerseusController.LastRAOffset + myPerseusController.Port2.TelescopeOffset.RAOffset, RealTelescope.Declination - myPerseusController.LastDecOffset + myPerseusController.Port2.TelescopeOffset.DecOffset);
                            myPerseusController.LastRAOffset = myPerseusController.Port2.TelescopeOffset.RAOffset;
                            myPerseusController.LastDecOffset = myPerseusController.Port2.TelescopeOffset.DecOffset;
                        }
                        break;

                    case 3: // Port #3 was selected, apply it's offset
                        if ((RealFocuser != null && RealFocuser.Connected))
                        {
                            // Move from LastFocuserOffset to Port3.FocuserOffset
                            MoveFocuser(RealFocuser.Position - myPerseusController.LastFocuserOffset + myPerseusController.Port3.FocuserOffset);
                            myPerseusController.LastFocuserOffset = myPerseusController.Port3.FocuserOffset;
                        }

                        if ((RealTelescope != null && RealTelescope.Connected))
                        {
                            // Slew from LastRAOffset/LastDecOffset to Port3.TelescopeOffset.RA/DecOffset
                            SlewTelescope(RealTelescope.RightAscension - myPerseusController.LastRAOffset + myPerseusController.Port3.TelescopeOffset.RAOffset, RealTelescope.Declination - myPerseusController.LastDecOffset + myPerseusController.Port3.TelescopeOffset.DecOffset);
                            myPerseusController.LastRAOffset = myPerseusController.Port3.TelescopeOffset.RAOffset;
                            myPerseusController.LastDecOffset = myPerseusController.Port3.TelescopeOffset.DecOffset;
                        }
                        break;

                    case 4: // Port #4 was selected, apply it's offset
                        if ((RealFocuser != null && RealFocuser.Connected))
                        {
                            // Move from LastFocuserOffset to Port4.FocuserOffset
                            MoveFocuser(RealFocuser.Position - myPerseusController.LastFocuserOffset + myPerseusController.Port4.FocuserOffset);
                            myPerseusController.LastFocuserOffset = myPerseusController.Port4.FocuserOffset;
                        }

                        if ((RealTelescope != null && RealTelescope.Connected))
                        {
                            // Slew from LastRAOffset/LastDecOffset to Port4.TelescopeOffset.RA/DecOffset
                            SlewTelescope(RealTelescope.RightAscension - myPerseusController.LastRAOffset + myPerseusController.Port4.TelescopeOffset.RAOffset, RealTelescope.Declination - myPerseusController.LastDecOffset + myPerseusController.Port4.TelescopeOffset.DecOffset);
                            myPerseusController.LastRAOffset = myPerseusController.Port4.TelescopeOffset.RAOffset;
                            myPerseusController.LastDecOffset = myPerseusController.Port4.TelescopeOffset.DecOffset;
                        }
                        break;
                }
            }
        }



        private static void MoveFocuser(int position)
        {
            // The target is clamped to 0..MaxStep. For example, a computed -40 becomes 0, and
            // MaxStep + 10 becomes MaxStep, so the applied offset can differ from the stored one.
            if (position < 0)
            {
                position = 0;
            }
            if (position > RealFocuser.MaxStep)
            {
                position = RealFocuser.MaxStep;
            }

            RealFocuser.Move(position);
        }

        #region Driver Hubs

        public static Hub myFocuserHub
        {
            get
            {
                return FocuserHub;
            }
        }

        public static Hub myTelescopeHub
        {
            get
            {
                return TelescopeHub;
            }
        }

        public static Hub myPerseusHub
        {
            get
            {
                return PerseusHub;
            }
        }

        #endregion    

        #region Hardware Connection Control

        public static Boolean GetConnected(Hub hub, String UniqueId)
        {
            // This also requires the hardware of the hub that is passed in to be connected.
            if (!hub.IsClientConnected(UniqueId))
                return false;
            return hub == PerseusHub ? PerseusConnected : hub == TelescopeHub ? TelescopeConnected : FocuserConnected;
        }

        public static Boolean isAClientConnected(Hub hub)
        {
            return hub.aClientIsStillConnected;
        }

        /// <summary>
        /// Set's the CommonProperties's Connected for the attached device.  These are Lock'ed due to the 
        /// access being multi-threaded, twice the same connection could cause an exception if the driver were
        /// to share a connection to the mount.
        /// </summary>
        public static Boolean FocuserConnected
        {
            get
            {
                return RealFocuser.Connected;
            }
            set
            {
                lock (FocuserLock)
                {
                    if (value == true)
                    {
                        if (!RealFocuser.Connected)
                        {
                            // Was told to connect, but it's not connected, so it should connect.
                            RealFocuser.Connected = true;
                        }
                    }
                    else
                    {
                        // Disconnecting only happens once the hub reports no remaining clients, so
                        // one client cannot drop the hardware while others still use it.
                        if (!FocuserHub.aClientIsStillConnected)
                        {
                            // If we're setting it to Disconnected, it's because there aren't any
                            // drivers holding it open, so it should disconnect.
                            RealFocuser.Connected = false;
                        }
                    }
                }
            }
        }

        public static Boolean TelescopeConnected
        {
            get
            {
                return RealTelescope.Connected;
            }
            set
            {
                lock (TelescopeLock)
                {
                    if (value == true)
                    {
                        if (!RealTelescope.Connected)
                        {
                            // Was told to connect, but it's not connected, so it should connect.
                            RealTelescope.Connected = true;
                        }
                    }
                    else
                    {
                        // As with the focuser, the mount stays connected while any telescope
                        // client remains.
                        if (!TelescopeHub.aClientIsStillConnected)
                        {
                            // If we're setting it to Disconnected, it's because there aren't any
                            // drivers holding it open, so it should disconnect.
                            RealTelescope.Connected = false;
                        }
                    }
                }
            }
        }

        public static Boolean PerseusConnected
        {
            get
            {
                // A null myPerseus is reported as disconnected rather than throwing.
                if (myPerseusController.myPerseus == null)
                {
                    return false;
                }
                else
                {
                    return myPerseusController.myPerseus.Connected;
                }
            }
            set
            {
                lock (PerseusLock)
                {
                    if (value == true)
                    {
                        if (myPerseusController.myPerseus == null)
                        {
                            // Reload is expected to create myPerseus, because the next line
                            // dereferences it.
                            myPerseusController.Reload();
                        }
                        if (!(myPerseusController.myPerseus.Connected))
                        {
                            // Was told to connect, but it's not connected, so it should connect.
                            myPerseusController.myPerseus.PortChanged += PortChanged_Event;
                            myPerseusController.myPerseus.Connected = true;

                        }
                    }
                    else
                    {
                        if (!PerseusHub.aClientIsStillConnected)
                        {
                            // If we're setting it to Disconnected, it's because there aren't any
                            // drivers holding it open, so it should disconnect.
                            if (myPerseusController.myPerseus == null)
                            {
                                return;
                            }
                            // The handler is detached before disconnecting so that no port event
                            // can move hardware after disconnection has begun.
                            myPerseusController.myPerseus.PortChanged -= PortChanged_Event;
                            myPerseusController.myPerseus.Connected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the Perseus to another connection. The current device is let go first, as the
        /// last client's disconnect does, so that the new one has the link to itself; clients that
        /// still hold the Perseus are then connected to the new device, or to the old one again
        /// when the new connection cannot be identified.
        /// </summary>
        public static void SetPerseusConnectionString(string connectionString)
        {
            lock (PerseusLock)
            {
                if (myPerseusController.myPerseus != null)
                {
                    myPerseusController.myPerseus.PortChanged -= PortChanged_Event;
                    myPerseusController.myPerseus.Connected = false;
                }
                try
                {
                    myPerseusController.ConnectionString = connectionString;
                }
                finally
                {
                    if (PerseusHub.aClientIsStillConnected)
                    {
                        PerseusConnected = true;
                    }
                }
            }
        }
        #endregion    

        #region Logging and Saving Settings Methods

        /// <summary>
        /// Get and set the driver ProgIds for the sub-arm driver, these are stored in the ASCOM Profile Store.
        /// </summary>
        public static string ProgIdTelescope
        {
            get
            {
                var profile = new Utilities.Profile(true) { DeviceType = "Telescope" };
                // When nothing is stored yet, the value falls back to a simulator ProgID, so an
                // unconfigured install still names a driver.
                return profile.GetValue(AADS_TELE_ID, TELE_ID_KEY, string.Empty, "ScopeSim.Telescope");
            }
            set
            {
                var profile = new Utilities.Profile(true) { DeviceType = "Telescope" };
                profile.WriteValue(AADS_TELE_ID, TELE_ID_KEY, value);
            }
        }

        public static string ProgIdFocuser
        {
            get
            {
                var profile = new Utilities.Profile(true) { DeviceType = "Focuser" };
                // The focuser likewise defaults to the ASCOM focuser simulator until a ProgID is
                // written.
                return profile.GetValue(AADS_FOC_ID, FOC_ID_KEY, string.Empty, "ASCOM.Simulator.Focuser");
            }
            set
            {
                var profile = new Utilities.Profile(true) { DeviceType = "Focuser" };
                profile.WriteValue(AADS_FOC_ID, FOC_ID_KEY, value);
            }
        }

        #endregion
    }
}
