/*
 * Checks that a PerseusController keeps its connection string and last offsets in settings for the
 * next instance, when it makes a device object, and which port it reports as current.
 */
using System;
using Jalrobex.PerseusController;
using Xunit;

namespace Perseus.Tests
{
    [Collection("Perseus")]
    public class PerseusControllerTests
    {
        private static void ReloadSettings()
        {
            DeviceStandIn.ReloadSettings(typeof(PerseusController), "Jalrobex.PerseusController.Properties.Settings");
        }

        [Fact]
        public void ConnectionStringAndLastOffsetsSurviveIntoANewInstance()
        {
            var controller = new PerseusController();
            // The string is saved even though no Perseus answers there.
            Assert.Throws<PlatformNotSupportedException>(() => controller.ConnectionString = "/dev/ttyNOTHERE");
            controller.LastRAOffset = 1.25;
            controller.LastDecOffset = -2.5;
            controller.LastFocuserOffset = 120;
            // Reloading between the two controllers makes the second one's values come from what
            // was saved.
            ReloadSettings();

            var next = new PerseusController();
            Assert.Equal("/dev/ttyNOTHERE", next.ConnectionString);
            Assert.Equal(1.25, next.LastRAOffset);
            Assert.Equal(-2.5, next.LastDecOffset);
            Assert.Equal(120, next.LastFocuserOffset);
            // No device object is made for a string where no Perseus answers, and the current port
            // falls back to Port1.
            Assert.Null(next.myPerseus);
            Assert.Same(next.Port1, next.CurrentPort);
        }

        [Fact]
        public void EmptyConnectionStringLeavesNoDeviceAndReloadThrows()
        {
            // An empty string is rejected with the same exception, and a controller built
            // afterwards has no device to reload.
            Assert.Throws<PlatformNotSupportedException>(() => new PerseusController().ConnectionString = "");
            var controller = new PerseusController();
            Assert.Null(controller.myPerseus);
            Assert.Throws<PlatformNotSupportedException>(() => controller.Reload());
        }

        [Fact]
        public void CurrentPortIsPort1WhileTheDeviceIsDisconnected()
        {
            using (var device = new DeviceStandIn())
            {
                var controller = new PerseusController();
                controller.ConnectionString = device.PortName;
                Assert.NotNull(controller.myPerseus);
                Assert.False(controller.myPerseus.Connected);
                Assert.Same(controller.Port1, controller.CurrentPort);
            }
        }
    }
}
