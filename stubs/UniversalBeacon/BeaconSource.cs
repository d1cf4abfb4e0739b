// Part of the stand-in for the outside library UniversalBeacon (its Bluetooth radio): reads the beacon
// source file, the list of beacons the stand-in "hears" with their advertisements over time. The format
// is described at the top of beacon-source.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UniversalBeaconProvider
{
    internal sealed class SourceAdvertisement
    {
        internal int AtMs;
        internal short Rssi;
        internal List<byte[]> Frames = new List<byte[]>();
    }

    internal sealed class SourceBeacon
    {
        internal ulong Address;
        internal string Name;
        internal int RepeatMs = -1;
        internal List<SourceAdvertisement> Advertisements = new List<SourceAdvertisement>();
    }

    internal sealed class BeaconSource
    {
        internal int RemoveAfterMs = -1;
        internal List<SourceBeacon> Beacons = new List<SourceBeacon>();

        /// <summary>Reads a source file; throws FormatException (with the line number) for a line it can't read.</summary>
        internal static BeaconSource Read(string path)
        {
            BeaconSource source = new BeaconSource();
            SourceBeacon beacon = null;
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n];
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                try
                {
                    switch (words[0])
                    {
                        case "remove-after":
                            source.RemoveAfterMs = Milliseconds(words, 1);
                            break;
                        case "beacon":
                            beacon = new SourceBeacon();
                            beacon.Address = Address(words[1]);
                            if (words.Length > 2)
                                beacon.Name = string.Join(" ", words, 2, words.Length - 2);
                            source.Beacons.Add(beacon);
                            break;
                        case "adv":
                            SourceAdvertisement adv = new SourceAdvertisement();
                            adv.AtMs = Milliseconds(words, 1);
                            adv.Rssi = short.Parse(words[2], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                            if (words.Length > 3)
                            {
                                foreach (string frame in string.Join(" ", words, 3, words.Length - 3).Split('|'))
                                    adv.Frames.Add(Bytes(frame.Replace(" ", "")));
                            }
                            Current(beacon, words[0]).Advertisements.Add(adv);
                            break;
                        case "repeat":
                            int repeat = Milliseconds(words, 1);
                            if (repeat <= 0)
                                throw new FormatException("repeat needs a time above 0");
                            Current(beacon, words[0]).RepeatMs = repeat;
                            break;
                        default:
                            throw new FormatException("unknown keyword '" + words[0] + "'");
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
                {
                    throw new FormatException(path + " line " + (n + 1) + ": " + ex.Message, ex);
                }
            }
            return source;
        }

        private static SourceBeacon Current(SourceBeacon beacon, string keyword)
        {
            if (beacon == null)
                throw new FormatException("'" + keyword + "' before any 'beacon' line");
            return beacon;
        }

        private static int Milliseconds(string[] words, int index)
        {
            return int.Parse(words[index], NumberStyles.None, CultureInfo.InvariantCulture);
        }

        // "D4:36:39:A1:00:01" or "D43639A10001" gives 0xD43639A10001.
        private static ulong Address(string text)
        {
            string hex = text.Replace(":", "").Replace("-", "");
            if (hex.Length == 0 || hex.Length > 12)
                throw new FormatException("an address has 1 to 12 hex digits: '" + text + "'");
            return ulong.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        // "3400" gives { 0x34, 0x00 }.
        private static byte[] Bytes(string hex)
        {
            if (hex.Length % 2 != 0)
                throw new FormatException("odd number of hex digits in a frame: '" + hex + "'");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return bytes;
        }
    }
}
