/*
 * Tests that the switch, telescope and focuser drivers share one Perseus controller through the
 * static SharedResources state. Two switch clients see the same connection, names and offsets, and
 * the device stays open until the last client lets go. The telescope and focuser forward calls to
 * the real drivers. A port change moves both devices by the difference between the new port's
 * offsets and the last ones applied. The connection can be moved while a client holds the Perseus.
 */
using System;
using System.Threading;
using ASCOM;
using ASCOM.PerseusServer;
using Xunit;

namespace Perseus.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, and these tests need that because
    /// they all change the same static SharedResources and controller.
    /// </summary>
    [Collection("Perseus")]
    public class ServerDriverTests
    {
        /// <summary>
        /// The three drivers connected, the Perseus at the connection with the given offsets of
        /// ports 1, 2, ... and no offsets applied yet.
        /// </summary>
        private static (SwitchDriver, TelescopeDriver, FocuserDriver) ConnectAll(string connection, params string[] offsets)
        {
            var perseus = new SwitchDriver();
            var telescope = new TelescopeDriver();
            var focuser = new FocuserDriver();
            perseus.Action("SetConnectionString", connection);
            // Ports are numbered from 1, so offsets[0] goes to port 1. Each string holds focuser
            // steps, RA hours and Dec degrees, separated by semicolons.
            for (int port = 1; port <= offsets.Length; port++)
                perseus.Action("SetPort" + port + "Offsets", offsets[port - 1]);
            // The last applied offsets are zeroed so that the first port change is measured from
            // zero and not from whatever an earlier test left behind.
            var controller = SharedResources.myPerseusController;
            controller.LastFocuserOffset = 0;
            controller.LastRAOffset = 0;
            controller.LastDecOffset = 0;
            // The chained assignment runs right to left, so the focuser connects first and the
            // Perseus last.
            perseus.Connected = telescope.Connected = focuser.Connected = true;
            return (perseus, telescope, focuser);
        }

        [Fact]
        public void SwitchClientsShareTheDeviceUntilTheLastDisconnects()
        {
            using (var device = new DeviceStandIn())
            {
                var first = new SwitchDriver();
                var second = new SwitchDriver();
                // The connection string is set through one client and read through the other,
                // which shows that the setting lives in shared state and not in each driver.
                first.Action("SetConnectionString", device.PortName);
                Assert.Equal(device.PortName, second.Action("GetConnectionString", ""));
                first.Connected = true;
                second.Connected = true;
                try
                {
                    first.SetSwitchValue(0, 3);
                    // The value is polled until the condition holds, not checked once, because the
                    // second client reads it back from the device.
                    Assert.True(DeviceStandIn.Eventually(() => second.GetSwitchValue(0) == 3));
                    Assert.Equal("V=2.10", second.Action("GetFWVersion", ""));

                    first.Action("SetPort2Name", "Camera");
                    Assert.Equal("Camera", second.Action("GetPort2Name", ""));
                    first.Action("SetPort1Offsets", "10;0.25;-0.5");
                    Assert.Equal("10;0.25;-0.5", second.Action("GetPort1Offsets", ""));
                    // The RA field is not a number, so the whole string is rejected and the
                    // earlier offsets stay in place, as the next line checks.
                    Assert.ThrowsAny<Exception>(() => first.Action("SetPort1Offsets", "11;x;1"));
                    Assert.Equal("10;0.25;-0.5", second.Action("GetPort1Offsets", ""));
                    Assert.Throws<ActionNotImplementedException>(() => first.Action("GetPort5Name", ""));

                    // Disconnecting one client only drops its own hold on the Perseus. The other
                    // client still reads the switch value that was set earlier.
                    first.Connected = false;
                    Assert.False(first.Connected);
                    Assert.True(second.Connected);
                    Assert.Equal(3, second.GetSwitchValue(0));
                }
                finally
                {
                    // Both clients are disconnected again here so that later tests start with no
                    // holders. Setting Connected to false on an already disconnected client is
                    // allowed.
                    first.Connected = false;
                    second.Connected = false;
                }
                // Once the last holder is gone, the shared device is closed and switch calls
                // through a disconnected client throw.
                Assert.False(SharedResources.PerseusConnected);
                Assert.Throws<NotConnectedException>(() => second.SetSwitchValue(0, 1));
            }
        }

        [Fact]
        public void TelescopeAndFocuserHandOnToTheRealDrivers()
        {
            var telescope = new TelescopeDriver();
            var focuser = new FocuserDriver();
            telescope.Connected = true;
            focuser.Connected = true;
            try
            {
                // A new telescope starts parked, and tracking is switched on before the slew.
                Assert.True(telescope.AtPark);
                telescope.Unpark();
                Assert.False(SharedResources.RealTelescope.AtPark);
                telescope.Tracking = true;
                telescope.SlewToCoordinates(10, 20);
                // The result is checked through the real driver and through the wrapper, so both
                // views must agree.
                Assert.Equal(10, SharedResources.RealTelescope.RightAscension);
                Assert.Equal(20, telescope.Declination);

                focuser.Move(1234);
                Assert.Equal(1234, SharedResources.RealFocuser.Position);
                Assert.Equal(SharedResources.RealFocuser.MaxStep, focuser.MaxStep);
            }
            finally
            {
                telescope.Connected = false;
                focuser.Connected = false;
            }
        }

        [Fact]
        public void PortChangeMovesFocuserAndTelescopeByTheOffsetDifference()
        {
            using (var device = new DeviceStandIn())
            {
                var (perseus, telescope, focuser) = ConnectAll(device.PortName, "0;0;0", "1000;0.5;-1", "60000;0;0", "-60000;30;0");
                var controller = SharedResources.myPerseusController;
                try
                {
                    int position = focuser.Position;
                    double ra = telescope.RightAscension, dec = telescope.Declination;

                    // Port 2 from port 1: focuser 1000 - 0 = +1000, RA 0.5 - 0 = +0.5 h, Dec -1 -
                    // 0 = -1°.
                    perseus.SetSwitchValue(0, 2);
                    Assert.True(DeviceStandIn.Eventually(() => focuser.Position == position + 1000 && telescope.Declination == dec - 1));
                    Assert.Equal(ra + 0.5, telescope.RightAscension);

                    // 60000 steps on: clamped at MaxStep; the telescope goes back.
                    perseus.SetSwitchValue(0, 3);
                    Assert.True(DeviceStandIn.Eventually(() => focuser.Position == focuser.MaxStep && telescope.Declination == dec));
                    Assert.Equal(ra, telescope.RightAscension);

                    // Focuser clamped at 0; RA + 30 h is out of range: no slew, last offsets kept.
                    perseus.SetSwitchValue(0, 4);
                    Assert.True(DeviceStandIn.Eventually(() => focuser.Position == 0 && controller.LastFocuserOffset == -60000));
                    // The pause gives a slew that should not happen time to show up before RA is
                    // checked.
                    Thread.Sleep(500);
                    Assert.Equal(ra, telescope.RightAscension);
                    Assert.Equal(0, controller.LastRAOffset);
                }
                finally
                {
                    focuser.Connected = false;
                    telescope.Connected = false;
                    perseus.Connected = false;
                }
            }
        }

        [Fact]
        public void ConnectionMovedWhileAClientHoldsThePerseus()
        {
            using (var first = new DeviceStandIn())
            using (var second = new DeviceStandIn("--g3 --tcp"))
            {
                var (perseus, telescope, focuser) = ConnectAll(first.PortName, "0;0;0", "1000;0.01;0.1");
                try
                {
                    int position = focuser.Position;
                    double ra = telescope.RightAscension;

                    // Moving the connection while a client holds the Perseus keeps it connected.
                    perseus.Action("SetConnectionString", "127.0.0.1");
                    Assert.True(perseus.Connected);
                    // The port is changed on the device itself, so the switch value and the offset
                    // moves must come back from the device.
                    second.Turn(2);
                    Assert.True(DeviceStandIn.Eventually(() => perseus.GetSwitchValue(0) == 2 && focuser.Position == position + 1000, 30));
                    // The last argument is the number of decimal places compared, which allows for
                    // floating-point rounding of the RA sum.
                    Assert.Equal(ra + 0.01, telescope.RightAscension, 9);

                    // An unknown connection is reported, and the device in use stays connected.
                    Assert.ThrowsAny<Exception>(() => perseus.Action("SetConnectionString", "/dev/ttyNOTHERE"));
                    // Going back to port 1 (offsets 0;0;0) undoes the port 2 move, which shows the
                    // device in use still takes commands after the failed connection change.
                    perseus.SetSwitchValue(0, 1);
                    Assert.True(DeviceStandIn.Eventually(() => focuser.Position == position && SharedResources.myPerseusController.LastRAOffset == 0));
                    Assert.Equal(ra, telescope.RightAscension, 9);
                    Assert.Equal(1, perseus.GetSwitchValue(0));
                }
                finally
                {
                    focuser.Connected = false;
                    telescope.Connected = false;
                    perseus.Connected = false;
                }
            }
        }
    }
}
