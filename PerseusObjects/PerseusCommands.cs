/*
 * Command strings the communicator writes to the device, one line each.
 */
namespace PerseusObjects
{
    internal static class PerseusCommands
    {
        #region Getters
        internal static string GetCurrentPort
        { get { return "RX0000"; } }
        #endregion

        #region Setters
        /// <summary>
        /// Five characters long; GoToPort appends the port number, so port 3 gives RP0003.
        /// </summary>
        internal static string GotoPort
        { get { return "RP000"; } }
        #endregion

        #region Miscellaneous
        internal static string GetFirmwareVersion
        { get { return "RV0000"; } }
        #endregion

        #region Connection
        internal static string Connect
        { get { return "RR0000"; } }
        #endregion
    }
}
