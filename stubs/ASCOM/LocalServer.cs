// Stand-in for COM activation and the ASCOM local server, written for this suite with .NET
// Remoting over an IPC channel. A driver class is found by its [ProgId] among the assemblies in
// the program's folder. A class of another program (an .exe that is not the running one) is
// created inside that program's process, which is started first when it is not running; any
// other class is created in the calling process.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace ASCOM
{
    public static class LocalServer
    {
        private const string FactoryUri = "drivers";
        private static readonly object channelLock = new object();
        private static bool clientChannel;

        /// <summary>
        /// Serves the driver classes of the running program to other processes; the IPC port is
        /// named after the program's file.
        /// </summary>
        public static void Serve(params Type[] driverTypes)
        {
            ChannelServices.RegisterChannel(new IpcChannel(PortName(Assembly.GetEntryAssembly())), false);
            RemotingServices.Marshal(new DriverFactory(driverTypes), FactoryUri);
        }

        internal static object CreateDriver(string progId)
        {
            Type type = FindType(progId);
            if (type == null)
                throw new DriverException("No driver with ProgId " + progId + " in " + AppDomain.CurrentDomain.BaseDirectory);
            Assembly entry = Assembly.GetEntryAssembly();
            if (type.Assembly.EntryPoint == null || type.Assembly == entry)
                return Activator.CreateInstance(type);
            return CreateInProgram(type);
        }

        internal static void ReleaseDriver(object driver)
        {
            if (RemotingServices.IsTransparentProxy(driver))
                Factory(driver.GetType().Assembly).Release((MarshalByRefObject)driver);
        }

        private static DriverFactory Factory(Assembly program)
        {
            return (DriverFactory)Activator.GetObject(typeof(DriverFactory), "ipc://" + PortName(program) + "/" + FactoryUri);
        }

        private static string PortName(Assembly program)
        {
            return Path.GetFileNameWithoutExtension(program.Location);
        }

        private static Type FindType(string progId)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)
                .Where(f => f.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                catch
                {
                    continue;
                }
                Type found = types.FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false)
                    .Cast<ProgIdAttribute>().Any(a => a.Value == progId));
                if (found != null)
                    return found;
            }
            return null;
        }

        private static object CreateInProgram(Type type)
        {
            lock (channelLock)
            {
                if (!clientChannel)
                {
                    ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                    clientChannel = true;
                }
            }
            DriverFactory factory = Factory(type.Assembly);
            DateTime deadline = DateTime.Now.AddSeconds(30);
            bool started = false;
            while (true)
            {
                try
                {
                    return factory.Create(type.FullName);
                }
                catch (RemotingException) when (DateTime.Now < deadline)
                {
                    // Not running yet: start the program once, as COM starts a local server.
                    if (!started)
                    {
                        Process.Start(new ProcessStartInfo(type.Assembly.Location) { UseShellExecute = false });
                        started = true;
                    }
                    Thread.Sleep(250);
                }
            }
        }
    }

    /// <summary>Creates the served driver classes inside the server process.</summary>
    public class DriverFactory : MarshalByRefObject
    {
        private readonly Type[] served;

        public DriverFactory(Type[] served)
        {
            this.served = served;
        }

        public object Create(string typeName)
        {
            Type type = served.FirstOrDefault(t => t.FullName == typeName);
            if (type == null)
                throw new DriverException(typeName + " is not served by this program");
            return Activator.CreateInstance(type);
        }

        /// <summary>Lets a driver made by Create go, as COM does when its client releases it.</summary>
        public void Release(MarshalByRefObject driver)
        {
            RemotingServices.Disconnect(driver);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
