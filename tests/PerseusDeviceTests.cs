using System;
using System.Collections.Concurrent;
using System.Linq;
using Jalrobex.PerseusController;
using Jalrobex.PerseusInterfaces;
using PerseusObjects;
using Xunit;

namespace Perseus.Tests
{
    [Collection("Perseus")]
    public class PerseusDeviceTests
    {
        [Fact]
        public void IdentifiesTheTypeFromTheConnectionString()
        {
            using (var g2 = new DeviceStandIn())
            using (var g3 = new DeviceStandIn("--g3"))
            {
                // An IP address must count as a G3, while a port with nothing behind it and an
                // empty string must count as Unknown.
                Assert.Equal(PerseusTypes.PerseusG3, PerseusIdentifier.DeterminePerseusType("127.0.0.1"));
                Assert.Equal(PerseusTypes.PerseusG2, PerseusIdentifier.DeterminePerseusType(g2.PortName));
                Assert.Equal(PerseusTypes.PerseusG3, PerseusIdentifier.DeterminePerseusType(g3.PortName));
                Assert.Equal(PerseusTypes.Unknown, PerseusIdentifier.DeterminePerseusType("/dev/ttyUSB99"));
                Assert.Equal(PerseusTypes.Unknown, PerseusIdentifier.DeterminePerseusType(""));
            }
        }

        /// <summary>Connects a controller to the device and records the port of each PortChanged.</summary>
        private static IPerseus Connect(string connectionString, ConcurrentQueue<int> changes)
        {
            // The handler is attached before Connected is set, so a change raised while connecting
            // is recorded too; each sender is a Port, whose Number is queued.
            var controller = new PerseusController();
            controller.ConnectionString = connectionString;
            IPerseus perseus = controller.myPerseus;
            perseus.PortChanged += (sender, e) => changes.Enqueue(((Port)sender).Number);
            perseus.Connected = true;
            return perseus;
        }

        [Fact]
        public void G2MovesReportsAndFollowsTheDevice()
        {
            using (var device = new DeviceStandIn())
            {
                var changes = new ConcurrentQueue<int>();
                IPerseus perseus = Connect(device.PortName, changes);
                try
                {
                    Assert.Equal("V=2.10", perseus.FirmwareVersion);

                    perseus.GoToPort(3);
                    // Both the event and CurrentPortNumber must show port 3, and the move must
                    // appear in PortChangeStack.
                    Assert.True(DeviceStandIn.Eventually(() => changes.Contains(3) && perseus.CurrentPortNumber == 3));
                    Assert.Contains(3, perseus.PortChangeStack);

                    device.Turn(2);
                    Assert.True(DeviceStandIn.Eventually(() => changes.Contains(2) && perseus.CurrentPortNumber == 2, 30));

                    // Selecting the current port must not leave the device "moving".
                    perseus.GoToPort(2);
                    // If selecting port 2 had left the driver waiting on a move, this move to port
                    // 4 would not be seen.
                    perseus.GoToPort(4);
                    Assert.True(DeviceStandIn.Eventually(() => changes.Contains(4) && perseus.CurrentPortNumber == 4));

                    // Assert.Throws needs exactly System.Exception, not a subclass, for a port
                    // outside 1 to 4.
                    Assert.Throws<Exception>(() => perseus.GoToPort(5));
                }
                finally
                {
                    perseus.Connected = false;
                }
            }
        }

        [Fact]
        public void ADeviceThatDoesNotAnswerLeavesTheLinkClosedAndThePollingOn()
        {
            using (var device = new DeviceStandIn())
            {
                var controller = new PerseusController();
                controller.ConnectionString = device.PortName;
                IPerseus perseus = controller.myPerseus;
                try
                {
                    device.Answering(false);
                    Assert.ThrowsAny<Exception>(() => perseus.Connected = true);
                    Assert.False(perseus.Connected);
                    device.Answering(true);
                    perseus.Connected = true;

                    // A move that is not answered still leaves a turn at the device to be found.
                    device.Answering(false);
                    Assert.ThrowsAny<Exception>(() => perseus.GoToPort(3));
                    device.Answering(true);
                    device.Turn(2);
                    Assert.True(DeviceStandIn.Eventually(() => perseus.CurrentPortNumber == 2, 30));
                }
                finally
                {
                    // Answering is turned back on before disconnecting, even after a failure, so
                    // the disconnect is not made against a silent device.
                    device.Answering(true);
                    perseus.Connected = false;
                }
            }
        }

        [Fact]
        public void G3ConnectsAndMovesOverTcpAndSerial()
        {
            using (var device = new DeviceStandIn("--g3 --tcp"))
            {
                foreach (string connection in new[] { "127.0.0.1", device.PortName })
                {
                    var changes = new ConcurrentQueue<int>();
                    IPerseus perseus = Connect(connection, changes);
                    try
                    {
                        Assert.Equal("V=3.02", perseus.FirmwareVersion);
                        // Picks the next port round: 1 gives 2, 3 gives 4 and 4 gives 1, so the
                        // target always differs from the current port.
                        int target = perseus.CurrentPortNumber % 4 + 1;
                        perseus.GoToPort(target);
                        Assert.True(DeviceStandIn.Eventually(() => changes.Contains(target) && perseus.CurrentPortNumber == target));
                    }
                    finally
                    {
                        perseus.Connected = false;
                    }
                }
            }
        }

        [Fact]
        public void PortOffsetsComeBackFromSettings()
        {
            // Offsets set on one controller's Port2 are reloaded through the settings of the
            // assembly that holds Port, and a new controller must read back all three values.
            var controller = new PerseusController();
            controller.Port2.FocuserOffset = 150;
            controller.Port2.TelescopeOffset = new Port.TelescopeOffsets(0.5, -1.5);
            DeviceStandIn.ReloadSettings(typeof(Port), "PerseusObjects.Properties.Settings");

            var next = new PerseusController();
            Assert.Equal(150, next.Port2.FocuserOffset);
            Assert.Equal(0.5, next.Port2.TelescopeOffset.RAOffset);
            Assert.Equal(-1.5, next.Port2.TelescopeOffset.DecOffset);
        }
    }
}
