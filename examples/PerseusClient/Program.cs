using System;
using System.Threading;
using ASCOM.DriverAccess;

/// <summary>
/// An ASCOM client of the Perseus server: selects each port in turn and prints where the
/// focuser and the telescope are after the server has applied that port's offsets.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        var perseus = new Switch("ASCOM.PerseusServer.Switch");
        var telescope = new Telescope("ASCOM.PerseusServer.Telescope");
        var focuser = new Focuser("ASCOM.PerseusServer.Focuser");
        perseus.Connected = true;
        telescope.Connected = true;
        focuser.Connected = true;
        try
        {
            for (int port = 1; port <= 4; port++)
            {
                perseus.SetSwitchValue(0, port);
                while (perseus.GetSwitchValue(0) != port)
                    Thread.Sleep(100);
                // The server applies the offsets as the port change arrives.
                Thread.Sleep(1000);
                Console.WriteLine("port {0}: focuser {1}, RA {2:F4} h, Dec {3:F4} deg",
                    port, focuser.Position, telescope.RightAscension, telescope.Declination);
            }
        }
        finally
        {
            focuser.Connected = false;
            telescope.Connected = false;
            perseus.Connected = false;
        }
    }
}
