// Stand-in for the outside library UniversalBeacon: BeaconManager, which turns the advertisements the
// packet provider hears into Beacon objects (written from the callers in SynoNex/src/BeaconListForm.cs
// and BeaconListItem.cs). All Beacon changes and events run through the caller's invoke action.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UniversalBeaconProvider;

namespace UniversalBeacon.Library.Core.Entities
{
    public class BeaconManager
    {
        private readonly WindowsBluetoothPacketProvider m_Provider;
        private readonly Action<Action> m_Invoke;
        private readonly object m_Lock = new object();
        private readonly Dictionary<ulong, Beacon> m_Beacons = new Dictionary<ulong, Beacon>();
        private readonly Dictionary<ulong, DateTimeOffset> m_LastHeard = new Dictionary<ulong, DateTimeOffset>();
        private int m_RemoveAfterMs = -1;
        private bool m_SourceEnded;
        private Timer m_RemoveTimer;

        /// <summary>
        /// invokeAction runs each update of the beacons and each event (e.g. on the UI thread); it is called
        /// from the provider's thread.
        /// </summary>
        public BeaconManager(WindowsBluetoothPacketProvider provider, Action<Action> invokeAction)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            if (invokeAction == null)
                throw new ArgumentNullException("invokeAction");
            m_Provider = provider;
            m_Invoke = invokeAction;
            m_Provider.AdvertisementReceived += Provider_AdvertisementReceived;
            m_Provider.SourceEnded += Provider_SourceEnded;
        }

        /// <summary>A beacon was heard for the first time (or again after it was removed).</summary>
        public event EventHandler<Beacon> BeaconAdded;

        /// <summary>A beacon was not heard for the source's remove-after time.</summary>
        public event EventHandler<Beacon> BeaconRemoved;

        /// <summary>Starts watching: the provider reads its beacon source and delivers its advertisements.</summary>
        public void Start()
        {
            int removeAfterMs;
            if (!m_Provider.Start(out removeAfterMs) || removeAfterMs < 0)
                return;
            m_RemoveAfterMs = removeAfterMs;
            int period = Math.Max(10, Math.Min(1000, removeAfterMs / 2));
            m_RemoveTimer = new Timer(RemoveSilentBeacons, null, period, period);
        }

        // New beacon: BeaconAdded, then "FrameChanged". Known beacon: "Rssi" (when changed), "Timestamp", "FrameChanged".
        private void Provider_AdvertisementReceived(SourceBeacon source, SourceAdvertisement advertisement)
        {
            DateTimeOffset now = DateTimeOffset.Now;
            Beacon beacon;
            bool isNew;
            lock (m_Lock)
            {
                isNew = !m_Beacons.TryGetValue(source.Address, out beacon);
                if (isNew)
                {
                    beacon = new Beacon(source.Address, source.Name);
                    m_Beacons.Add(source.Address, beacon);
                }
                m_LastHeard[source.Address] = now;
            }
            List<BeaconFrameBase> frames = advertisement.Frames.Select(f => new BeaconFrameBase((byte[])f.Clone())).ToList();
            m_Invoke(() =>
            {
                bool rssiChanged = beacon.Apply(advertisement.Rssi, now, frames);
                if (isNew)
                {
                    Raise(BeaconAdded, beacon);
                }
                else
                {
                    if (rssiChanged)
                        beacon.OnPropertyChanged("Rssi");
                    beacon.OnPropertyChanged("Timestamp");
                }
                beacon.OnPropertyChanged("FrameChanged");
            });
        }

        private void Provider_SourceEnded()
        {
            lock (m_Lock)
                m_SourceEnded = true;
        }

        private void RemoveSilentBeacons(object state)
        {
            DateTimeOffset now = DateTimeOffset.Now;
            List<Beacon> removed = new List<Beacon>();
            lock (m_Lock)
            {
                foreach (KeyValuePair<ulong, DateTimeOffset> heard in m_LastHeard.ToList())
                {
                    if ((now - heard.Value).TotalMilliseconds <= m_RemoveAfterMs)
                        continue;
                    removed.Add(m_Beacons[heard.Key]);
                    m_Beacons.Remove(heard.Key);
                    m_LastHeard.Remove(heard.Key);
                }
                if (m_SourceEnded && m_Beacons.Count == 0 && m_RemoveTimer != null)
                {
                    m_RemoveTimer.Dispose();
                    m_RemoveTimer = null;
                }
            }
            foreach (Beacon beacon in removed)
            {
                Beacon gone = beacon;
                m_Invoke(() => Raise(BeaconRemoved, gone));
            }
        }

        private void Raise(EventHandler<Beacon> handler, Beacon beacon)
        {
            if (handler != null)
                handler(this, beacon);
        }
    }
}
