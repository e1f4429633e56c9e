using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Perseus.Tests
{
    /// <summary>Runs stubs/perseus_device.py for one test.</summary>
    public sealed class DeviceStandIn : IDisposable
    {
        private readonly Process process;

        public DeviceStandIn(string arguments = "")
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "perseus_device.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            PortName = process.StandardOutput.ReadLine();
        }

        /// <summary>The serial port the device is linked as.</summary>
        public string PortName { get; }

        /// <summary>Turns the selector at the device itself.</summary>
        public void Turn(int port)
        {
            process.StandardInput.WriteLine(port);
            process.StandardInput.Flush();
        }

        /// <summary>Stops the device, so that it answers nothing, or lets it go on.</summary>
        public void Answering(bool on)
        {
            Process.Start("kill", (on ? "-CONT " : "-STOP ") + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }

        /// <summary>
        /// Waits for a condition. A change made at the device is found by a poll, and each of
        /// the Perseus objects in a process polls in turn, so that wait is longer.
        /// </summary>
        public static bool Eventually(Func<bool> condition, int seconds = 10)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Drops the in-memory settings of an assembly's Settings class so they are read from disk again.</summary>
        public static void ReloadSettings(Type typeInAssembly, string settingsClass)
        {
            var settings = (ApplicationSettingsBase)typeInAssembly.Assembly.GetType(settingsClass).GetProperty("Default").GetValue(null);
            settings.Reload();
        }
    }
}
