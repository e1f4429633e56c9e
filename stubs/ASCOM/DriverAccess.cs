// Stand-in for ASCOM.DriverAccess: a client object made from a driver's ProgId, as COM would
// make it. The activation is in LocalServer.cs.
using System;
using ASCOM.Interface;

namespace ASCOM.DriverAccess
{
    public abstract class AscomDriver : IDisposable
    {
        protected readonly IAscomDriver driver;

        protected AscomDriver(string progId)
        {
            driver = (IAscomDriver)LocalServer.CreateDriver(progId);
        }

        public bool Connected
        {
            get { return driver.Connected; }
            set { driver.Connected = value; }
        }

        /// <summary>Releases the driver; one made in another program is let go there.</summary>
        public void Dispose()
        {
            LocalServer.ReleaseDriver(driver);
        }
    }

    public class Switch : AscomDriver
    {
        public Switch(string progId) : base(progId) { }

        private ISwitch Device { get { return (ISwitch)driver; } }

        /// <summary>
        /// This stub declares Action on Switch only. In ASCOM's DriverAccess, Action and
        /// SetupDialog are on the AscomDriver base, so every device type has them.
        /// </summary>
        public string Action(string actionName, string actionParameters) { return Device.Action(actionName, actionParameters); }

        public double GetSwitchValue(short id) { return Device.GetSwitchValue(id); }

        public void SetSwitchValue(short id, double value) { Device.SetSwitchValue(id, value); }

        public void SetupDialog() { Device.SetupDialog(); }
    }

    public class Telescope : AscomDriver, ITelescope
    {
        public Telescope(string progId) : base(progId) { }

        private ITelescope Device { get { return (ITelescope)driver; } }

        public double RightAscension { get { return Device.RightAscension; } }
        public double Declination { get { return Device.Declination; } }
        public bool CanPark { get { return Device.CanPark; } }
        public bool AtPark { get { return Device.AtPark; } }
        public void Unpark() { Device.Unpark(); }
        public bool CanSetTracking { get { return Device.CanSetTracking; } }
        public bool Tracking
        {
            get { return Device.Tracking; }
            set { Device.Tracking = value; }
        }
        public bool CanSlew { get { return Device.CanSlew; } }
        public bool CanSlewAsync { get { return Device.CanSlewAsync; } }
        public void SlewToCoordinates(double rightAscension, double declination) { Device.SlewToCoordinates(rightAscension, declination); }
        public void SlewToCoordinatesAsync(double rightAscension, double declination) { Device.SlewToCoordinatesAsync(rightAscension, declination); }
    }

    public class Focuser : AscomDriver, IFocuser
    {
        public Focuser(string progId) : base(progId) { }

        private IFocuser Device { get { return (IFocuser)driver; } }

        public int Position { get { return Device.Position; } }
        public int MaxStep { get { return Device.MaxStep; } }
        public void Move(int position) { Device.Move(position); }
    }
}
