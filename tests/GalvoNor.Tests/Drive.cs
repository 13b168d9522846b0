/*
 * Starts VirtualDrive.exe under mono with its serial line, USB lines, preset and log in a new
 * temporary folder, and points the program's global links at that folder. The constructor finds
 * the project folder, writes the preset, launches the process and waits for the lrap line before
 * it exports the three USB line variables. Connect opens one link through GlobalVariable, Log
 * reads what the drive recorded, and Dispose closes the links before killing the process and
 * deleting the folder. Test parallelization is off for the assembly because these links and
 * environment variables are shared by the whole process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalvoNor.Tests
{
    /// <summary>
    /// Runs the stand-in drive (bin/VirtualDrive.exe) with its lines in a folder of its own and
    /// points the USB stand-ins at them; the serial line needs the test run's LD_PRELOAD.
    /// </summary>
    public sealed class Drive : IDisposable
    {
        readonly Process process;
        /// <summary>
        /// Each Drive gets its own folder; the "N" format gives 32 hex digits with no hyphens or
        /// braces, so the name goes into the command line below as it is.
        /// </summary>
        public readonly string Lines = Path.Combine(Path.GetTempPath(), "drive-" + Guid.NewGuid().ToString("N"));

        public Drive()
            : this("000A")
        {
        }

        internal Drive(string model, params string[] preset)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends with a slash, so it is trimmed before each step up; without the
            // trim GetDirectoryName would return the same folder and the loop would not climb.
            while (!File.Exists(Path.Combine(bin, "GalvoNor.csproj")))
                bin = Path.GetDirectoryName(bin.TrimEnd('/'));
            Directory.CreateDirectory(Lines);
            // Holds one "address=value" line per preset entry, and is empty when no preset is
            // given.
            File.WriteAllLines(Path.Combine(Lines, "preset"), preset);
            process = Process.Start(new ProcessStartInfo("mono", string.Format(
                "\"{0}\" --serial {1}/serial --trc {1}/trc --si {1}/si --lrap {1}/lrap --model {2} --preset {1}/preset --log {1}/drive.log",
                Path.Combine(bin, "bin", "VirtualDrive.exe"), Lines, model)) { UseShellExecute = false });
            // Waits at most 100 × 50 ms = 5 s for the lrap line to appear, and goes on without
            // failing if it never does.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Lines, "lrap")); i++)
                Thread.Sleep(50);
            // These variables are set for the whole test process, so every USB driver opened later
            // uses this drive's lines until another Drive replaces them.
            Environment.SetEnvironmentVariable("TRC_USB_LINE", Path.Combine(Lines, "trc"));
            Environment.SetEnvironmentVariable("SI_USB_LINE", Path.Combine(Lines, "si"));
            Environment.SetEnvironmentVariable("LRAP_USB_LINE", Path.Combine(Lines, "lrap"));
        }

        /// <summary>
        /// Opens the link the program would: the serial line with a Modbus mode, or the USB
        /// driver of a model.
        /// </summary>
        public void Connect(string link)
        {
            Disconnect();
            GlobalVariable.CurrentStation = 1;
            if (link == "ascii" || link == "rtu")
            {
                GlobalVariable.CurrentCommunicationDevice = Communication.Device.RS232;
                GlobalVariable.CurrentModbusMode = link == "ascii" ? Communication.ModbusMode.ASCII : Communication.ModbusMode.RTU;
                GlobalVariable.RS232.PortName = Path.Combine(Lines, "serial");
                GlobalVariable.RS232.Open();
                return;
            }
            GlobalVariable.CurrentCommunicationDevice = Communication.Device.USB;
            // "trc" selects SDH and "si" selects SDA; any other name, "lrap" included, selects
            // SDP_E2.
            GlobalVariable.ServoType = link == "trc" ? ServoTypes.SDH : link == "si" ? ServoTypes.SDA : ServoTypes.SDP_E2;
            GlobalVariable.USB = UsbDriverManager.CreateNewUsbDriver(GlobalVariable.ServoType);
            GlobalVariable.USB.Station = 1;
            GlobalVariable.USB.Open();
        }

        public static void Disconnect()
        {
            if (GlobalVariable.RS232.IsOpen)
                GlobalVariable.RS232.Close();
            if (GlobalVariable.USB != null && GlobalVariable.USB.IsOpen)
                GlobalVariable.USB.Close();
        }

        public string Log
        {
            get { return File.ReadAllText(Path.Combine(Lines, "drive.log")); }
        }

        public void Dispose()
        {
            Disconnect();
            Stop();
        }

        public void Stop()
        {
            // WaitForExit after the kill lets the process end before its folder is deleted.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            if (Directory.Exists(Lines))
                Directory.Delete(Lines, true);
        }
    }
}
