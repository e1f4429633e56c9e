/*
 * Presents the shared real telescope as this server's own by forwarding each member to the
 * DriverAccess.Telescope held in SharedResources. The first connecting client creates it from
 * ProgIdTelescope and it is dropped once no client remains, so every instance talks to the same
 * driver.
 */
using System;
using System.Runtime.InteropServices;
using ASCOM.Interface;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Hands every member on to the real telescope (SharedResources.ProgIdTelescope), which all
    /// clients share and which the server slews by the port offsets.
    /// </summary>
    [ProgId("ASCOM.PerseusServer.Telescope")]
    public class TelescopeDriver : MarshalByRefObject, ITelescope
    {
        /// <summary>
        /// Id under which this instance is counted among the telescope hub's clients.
        /// </summary>
        private readonly string uniqueId = Guid.NewGuid().ToString();

        public bool Connected
        {
            get { return SharedResources.GetConnected(SharedResources.myTelescopeHub, uniqueId); }
            set
            {
                // A disconnect while RealTelescope is already null takes neither branch, so the
                // hub's clients and the connected flag stay as they are.
                if (value)
                {
                    // Only the first connect creates the real driver; later clients reuse it
                    // instead of opening a second one.
                    if (SharedResources.RealTelescope == null)
                        SharedResources.RealTelescope = new DriverAccess.Telescope(SharedResources.ProgIdTelescope);
                    SharedResources.TelescopeConnected = true;
                    SharedResources.myTelescopeHub.AddClient(uniqueId);
                }
                else if (SharedResources.RealTelescope != null)
                {
                    SharedResources.myTelescopeHub.RemoveClient(uniqueId);
                    SharedResources.TelescopeConnected = false;
                    // Released with its last client, so the next connect takes the ProgId then set.
                    if (!SharedResources.isAClientConnected(SharedResources.myTelescopeHub))
                        SharedResources.RealTelescope = null;
                }
            }
        }

        /// <summary>
        /// Members below read this on every call and need a prior connect, since only the Connected
        /// setter creates the real driver.
        /// </summary>
        private static DriverAccess.Telescope Real { get { return SharedResources.RealTelescope; } }

        public double RightAscension { get { return Real.RightAscension; } }
        public double Declination { get { return Real.Declination; } }
        public bool CanPark { get { return Real.CanPark; } }
        public bool AtPark { get { return Real.AtPark; } }
        public void Unpark() { Real.Unpark(); }
        public bool CanSetTracking { get { return Real.CanSetTracking; } }
        public bool Tracking
        {
            get { return Real.Tracking; }
            set { Real.Tracking = value; }
        }
        public bool CanSlew { get { return Real.CanSlew; } }
        public bool CanSlewAsync { get { return Real.CanSlewAsync; } }
        public void SlewToCoordinates(double rightAscension, double declination) { Real.SlewToCoordinates(rightAscension, declination); }
        public void SlewToCoordinatesAsync(double rightAscension, double declination) { Real.SlewToCoordinatesAsync(rightAscension, declination); }

        public override object InitializeLifetimeService()
        {
            // Returning null keeps this remoted object alive for as long as its application domain
            // runs.
            return null;
        }
    }
}
