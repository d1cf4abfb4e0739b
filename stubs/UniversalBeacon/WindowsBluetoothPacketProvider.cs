// Stand-in for the outside library UniversalBeaconProvider: WindowsBluetoothPacketProvider, the Bluetooth
// advertisement watcher (written from the callers in SynoNex/src/BeaconListForm.cs). There is no radio
// here: it "hears" the beacons of a beacon source file, each advertisement at its time after Start().
// The file is, in this order: WindowsBluetoothPacketProvider.SourceFile when set; else the file the
// environment variable BEACON_SOURCE names; else beacon-source.txt in the program's directory.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UniversalBeacon.Library.Core.Interop;

namespace UniversalBeaconProvider
{
    public class WindowsBluetoothPacketProvider
    {
        private Thread m_Thread;

        /// <summary>The beacon source file to read; null: BEACON_SOURCE or beacon-source.txt beside the program.</summary>
        public static string SourceFile { get; set; }

        /// <summary>
        /// Raised when watching stops: RadioNotAvailable when the source file does not exist, OtherError
        /// when it can't be read (the reason goes to Trace).
        /// </summary>
        public event EventHandler<BTError> WatcherStopped;

        // One advertisement heard, raised on the provider's own thread.
        internal event Action<SourceBeacon, SourceAdvertisement> AdvertisementReceived;

        // Raised on the provider's thread after the last advertisement of a source without repeats.
        internal event Action SourceEnded;

        internal static string SourcePath
        {
            get
            {
                if (SourceFile != null)
                    return SourceFile;
                string path = Environment.GetEnvironmentVariable("BEACON_SOURCE");
                if (!string.IsNullOrEmpty(path))
                    return path;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "beacon-source.txt");
            }
        }

        /// <summary>Reads the source and starts hearing it; false (after WatcherStopped) when it can't be read.</summary>
        internal bool Start(out int removeAfterMs)
        {
            removeAfterMs = -1;
            if (m_Thread != null)
                return false;
            BeaconSource source;
            try
            {
                source = BeaconSource.Read(SourcePath);
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is DirectoryNotFoundException)
            {
                OnWatcherStopped(BTError.BluetoothError.RadioNotAvailable);
                return false;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
            {
                Trace.TraceError("Beacon source: " + ex.Message);
                OnWatcherStopped(BTError.BluetoothError.OtherError);
                return false;
            }
            removeAfterMs = source.RemoveAfterMs;
            m_Thread = new Thread(() => Run(source));
            m_Thread.IsBackground = true;
            m_Thread.Name = "Beacon source";
            m_Thread.Start();
            return true;
        }

        // Delivers the advertisements of all beacons in time order, each when its time has come.
        private void Run(BeaconSource source)
        {
            Stopwatch clock = Stopwatch.StartNew();
            int count = source.Beacons.Count;
            int[] index = new int[count];
            long[] cycleStart = new long[count];
            while (true)
            {
                int next = -1;
                long at = long.MaxValue;
                for (int b = 0; b < count; b++)
                {
                    SourceBeacon candidate = source.Beacons[b];
                    if (index[b] >= candidate.Advertisements.Count)
                        continue;
                    long time = cycleStart[b] + candidate.Advertisements[index[b]].AtMs;
                    if (time < at)
                    {
                        at = time;
                        next = b;
                    }
                }
                if (next < 0)
                    break;
                long wait = at - clock.ElapsedMilliseconds;
                if (wait > 0)
                    Thread.Sleep((int)Math.Min(wait, int.MaxValue));
                SourceBeacon beacon = source.Beacons[next];
                SourceAdvertisement advertisement = beacon.Advertisements[index[next]];
                if (++index[next] == beacon.Advertisements.Count && beacon.RepeatMs > 0)
                {
                    index[next] = 0;
                    cycleStart[next] += beacon.RepeatMs;
                }
                Action<SourceBeacon, SourceAdvertisement> handler = AdvertisementReceived;
                if (handler != null)
                    handler(beacon, advertisement);
            }
            Action ended = SourceEnded;
            if (ended != null)
                ended();
        }

        private void OnWatcherStopped(BTError.BluetoothError code)
        {
            EventHandler<BTError> handler = WatcherStopped;
            if (handler != null)
                handler(this, new BTError(code));
        }
    }
}
