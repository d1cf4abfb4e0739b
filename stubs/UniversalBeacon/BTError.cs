// Stand-in for the outside library UniversalBeacon: the Bluetooth error report BTError that the packet
// provider's WatcherStopped event carries (written from the caller in SynoNex/src/BeaconListForm.cs).
namespace UniversalBeacon.Library.Core.Interop
{
    /// <summary>Why the Bluetooth watcher stopped.</summary>
    public class BTError
    {
        public enum BluetoothError
        {
            Success,
            RadioNotAvailable,
            ResourceInUse,
            DeviceNotConnected,
            DisabledByPolicy,
            NotSupported,
            OtherError,
            DisabledByUser,
            ConsentRequired,
            TransportNotSupported
        }

        internal BTError(BluetoothError code)
        {
            BluetoothErrorCode = code;
        }

        public BluetoothError BluetoothErrorCode { get; private set; }
    }
}
