/*
 * Exposes the device to ASCOM clients as one switch whose value is the current port number, and
 * routes custom Action names to firmware, connection string, port name and port offset reads and
 * writes. Each instance registers its own id with the shared hub on connect, so Connected reflects
 * that instance's registration while the device itself is shared by all. Hardware calls go through
 * CheckSwitch or the Device property, which throw NotConnectedException before anything is sent.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ASCOM.Interface;
using Jalrobex.PerseusInterfaces;
using PerseusObjects;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// The Perseus as an ASCOM switch: switch 0's value is the current port (1-4). All clients
    /// share the one device of SharedResources.
    /// </summary>
    [ProgId("ASCOM.PerseusServer.Switch")]
    public class SwitchDriver : MarshalByRefObject, ISwitch
    {
        /// <summary>
        /// Per-instance id under which this driver is added to and removed from the shared hub, so
        /// clients connect and disconnect independently.
        /// </summary>
        private readonly string uniqueId = Guid.NewGuid().ToString();

        /// <summary>
        /// Groups: 1 is Get or Set, 2 the port digit, 3 Name or Offsets; "SetPort3Offsets" gives
        /// Set, 3, Offsets, while "GetPort5Name" does not match.
        /// </summary>
        private static readonly Regex PortAction = new Regex("^(Get|Set)Port([1-4])(Name|Offsets)$");

        public bool Connected
        {
            get { return SharedResources.GetConnected(SharedResources.myPerseusHub, uniqueId); }
            set
            {
                if (value)
                {
                    SharedResources.PerseusConnected = true;
                    SharedResources.myPerseusHub.AddClient(uniqueId);
                }
                else
                {
                    SharedResources.myPerseusHub.RemoveClient(uniqueId);
                    SharedResources.PerseusConnected = false;
                }
            }
        }

        private static IPerseus Device
        {
            get
            {
                // Read on every use, so the current controller state is seen each time; a null
                // device becomes NotConnectedException instead of a NullReferenceException.
                IPerseus perseus = SharedResources.myPerseusController.myPerseus;
                if (perseus == null)
                    throw new NotConnectedException("No Perseus was found at the connection string");
                return perseus;
            }
        }

        private void CheckSwitch(short id)
        {
            // The connection check comes first, so a disconnected client asking for switch 5 gets
            // NotConnectedException rather than InvalidValueException.
            if (!Connected)
                throw new NotConnectedException("The Perseus switch is not connected");
            if (id != 0)
                throw new InvalidValueException("The Perseus has only switch 0, not " + id);
        }

        public double GetSwitchValue(short id)
        {
            CheckSwitch(id);
            return SharedResources.myPerseusController.CurrentPort.Number;
        }

        public void SetSwitchValue(short id, double value)
        {
            CheckSwitch(id);
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.4 and 2.5 both
            // go to port 2 while 3.5 goes to port 4.
            Device.GoToPort(Convert.ToInt32(value));
        }

        public void SetupDialog()
        {
            SharedResources.SetupDialog();
        }

        /// <summary>
        /// Port names (GetPortNName, SetPortNName), firmware (GetFWVersion), connection string
        /// (GetConnectionString, SetConnectionString) and port offsets as "focuser;ra;dec" in the
        /// invariant culture (GetPortNOffsets, SetPortNOffsets).
        /// </summary>
        public string Action(string actionName, string actionParameters)
        {
            IPerseusController controller = SharedResources.myPerseusController;
            switch (actionName)
            {
                case "GetFWVersion":
                    return Device.FirmwareVersion;
                case "GetConnectionString":
                    return controller.ConnectionString;
                case "SetConnectionString":
                    SharedResources.SetPerseusConnectionString(actionParameters);
                    return string.Empty;
            }
            // The fixed names above never reach the pattern; null becomes an empty string because
            // Regex.Match rejects null, and it then fails to match and throws
            // ActionNotImplementedException.
            Match match = PortAction.Match(actionName ?? string.Empty);
            if (!match.Success)
                throw new ActionNotImplementedException(actionName);
            int number = int.Parse(match.Groups[2].Value);
            bool get = match.Groups[1].Value == "Get";
            if (match.Groups[3].Value == "Name")
            {
                // Names are read and written on the device's ports and sent with SavePortUpdates,
                // while the offsets below are kept on the controller's Port objects.
                IPerseus device = Device;
                Port devicePort = PortOf(device.Port1, device.Port2, device.Port3, device.Port4, number);
                if (get)
                    return devicePort.Name;
                devicePort.Name = actionParameters;
                device.SavePortUpdates();
                return string.Empty;
            }
            Port port = PortOf(controller.Port1, controller.Port2, controller.Port3, controller.Port4, number);
            // Focuser is an integer and RA and Dec use the "R" round-trip format, all in the
            // invariant culture, so focuser 120, RA 0.5 and Dec -1.25 come back as
            // "120;0.5;-1.25".
            if (get)
                return string.Join(";", port.FocuserOffset.ToString(CultureInfo.InvariantCulture),
                    port.TelescopeOffset.RAOffset.ToString("R", CultureInfo.InvariantCulture),
                    port.TelescopeOffset.DecOffset.ToString("R", CultureInfo.InvariantCulture));
            // Null parameters become one empty part and fail the three-part check, as does
            // "120;0.5" with two parts.
            string[] parts = (actionParameters ?? string.Empty).Split(';');
            if (parts.Length != 3)
                throw new InvalidValueException("Offsets are \"focuser;ra;dec\", not \"" + actionParameters + "\"");
            int focuser = int.Parse(parts[0], CultureInfo.InvariantCulture);
            var telescope = new Port.TelescopeOffsets(double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture));
            // All three values are parsed before either field is assigned, so a FormatException
            // from any part leaves the port's offsets unchanged.
            port.FocuserOffset = focuser;
            port.TelescopeOffset = telescope;
            return string.Empty;
        }

        private static Port PortOf(Port port1, Port port2, Port port3, Port port4, int number)
        {
            // Any number other than 1, 2 or 3 yields port4; Action only passes 1 to 4 from the
            // pattern.
            return number == 1 ? port1 : number == 2 ? port2 : number == 3 ? port3 : port4;
        }

        public override object InitializeLifetimeService()
        {
            // A null lease keeps this remoted object alive for the life of its application domain
            // instead of expiring after the default idle time.
            return null;
        }
    }
}
