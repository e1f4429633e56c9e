using System.Threading;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// The local server: serves its three drivers to every client program, so that all of them
    /// share one SharedResources, and keeps running.
    /// </summary>
    internal static class Server
    {
        private static void Main()
        {
            LocalServer.Serve(typeof(SwitchDriver), typeof(TelescopeDriver), typeof(FocuserDriver));
            Jalrobex.EventLogger.LogInfo("Perseus local server started");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
