// Stand-ins for the ASCOM telescope and focuser simulators (ProgIds ScopeSim.Telescope and
// ASCOM.Simulator.Focuser): small devices written for this suite that keep their own state.
// Slews and moves complete at once.
using System;
using System.Runtime.InteropServices;
using ASCOM.Interface;

namespace ASCOM.Simulator
{
    [ProgId("ScopeSim.Telescope")]
    public class TelescopeSimulator : ITelescope
    {
        private bool connected;
        private double rightAscension = 12.0;
        private double declination = 45.0;
        private bool atPark = true; // a mount starts at its park position
        private bool tracking;

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        private void CheckConnected()
        {
            if (!connected)
                throw new NotConnectedException("The telescope simulator is not connected");
        }

        public double RightAscension { get { CheckConnected(); return rightAscension; } }
        public double Declination { get { CheckConnected(); return declination; } }
        public bool CanPark { get { return true; } }
        public bool AtPark { get { return atPark; } }

        public void Unpark()
        {
            CheckConnected();
            atPark = false;
        }

        public bool CanSetTracking { get { return true; } }

        public bool Tracking
        {
            get { return tracking; }
            set { CheckConnected(); tracking = value; }
        }

        public bool CanSlew { get { return true; } }
        public bool CanSlewAsync { get { return true; } }

        public void SlewToCoordinates(double rightAscension, double declination)
        {
            CheckConnected();
            if (atPark)
                throw new InvalidOperationException("The telescope is parked");
            if (!tracking)
                throw new InvalidOperationException("Slewing to coordinates needs tracking on");
            if (rightAscension < 0 || rightAscension > 24 || declination < -90 || declination > 90)
                throw new InvalidValueException("Coordinates out of range: " + rightAscension + ", " + declination);
            this.rightAscension = rightAscension;
            this.declination = declination;
        }

        public void SlewToCoordinatesAsync(double rightAscension, double declination)
        {
            SlewToCoordinates(rightAscension, declination);
        }
    }

    [ProgId("ASCOM.Simulator.Focuser")]
    public class FocuserSimulator : IFocuser
    {
        private bool connected;
        private int position = 25000;

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        public int Position
        {
            get
            {
                if (!connected)
                    throw new NotConnectedException("The focuser simulator is not connected");
                return position;
            }
        }

        public int MaxStep { get { return 50000; } }

        public void Move(int position)
        {
            if (!connected)
                throw new NotConnectedException("The focuser simulator is not connected");
            if (position < 0 || position > MaxStep)
                throw new InvalidValueException("Focuser position out of range: " + position);
            this.position = position;
        }
    }
}
