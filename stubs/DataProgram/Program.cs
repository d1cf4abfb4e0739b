// Stand-in for the data program (DataLogger.exe, "BrariVan Datalogger") that the wizard's Manage
// Data starts from the install location its uninstall registry entry names, and for its installer
// (setup.exe), which Manage Data downloads to the user's Temp folder as DataLogger.exe and runs.
// The real program is another product and cannot be had here. This one only shows that it was
// started: it appends a line with the time and its arguments to DataLogger.started beside itself
// and writes the same line to the console.
using System;
using System.IO;

namespace DataLogger
{
    static class Program
    {
        static int Main(string[] args)
        {
            string exe = typeof(Program).Assembly.Location;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " started " + exe + " " + string.Join(" ", args);
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "DataLogger.started"), line + Environment.NewLine);
            return 0;
        }
    }
}
