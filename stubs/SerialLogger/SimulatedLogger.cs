// Stand-in for a data logger on the serial link (the device itself, not a library). It takes whole
// request frames and gives back reply frames, so any transport can carry them: the serial-port
// stand-in (SerialPort.cs) here, another link later. Its identity comes from a small key=value
// settings file (SimulatedLogger.settings); its data blocks are laid out with the DCConfig
// structures, so what is written is what is read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DCConfig;

namespace AldeNex
{
    /// <summary>
    /// One simulated logger. Frames are STX | length hi lo | function | object | payload | checksum,
    /// all bytes summing to 0; length counts function, object, payload and checksum. A GET of an
    /// object it holds is answered with that block, a SET of one is stored and ACKed, anything else
    /// (and a frame with a bad checksum) is NAKed.
    /// </summary>
    public class SimulatedLogger
    {
        public const byte STX = 0x02, GET = 0x01, SET = 0x02, ACK = 0x06, NAK = 0x15;

        // Object codes (the logger's SERCOMCMD numbers).
        public const byte OBJ_STATIC_CFG = 1, OBJ_APPL_CFG = 2, OBJ_APPL_CFG_1 = 3, OBJ_APPL_CFG_2 = 4,
            OBJ_STATIC_INFO = 5, OBJ_DYNAMIC_INFO = 6, OBJ_REC_STATUS = 7, OBJ_SAMPLE = 10,
            OBJ_CALIBR = 13, OBJ_APPL_CFG_B = 14, OBJ_CALIBR_GAIN = 16, OBJ_APPL_CFG_C = 18,
            OBJ_SCALE_P = 23, OBJ_SCALE_I = 24, OBJ_MULTI_CAL_PTS = 27, OBJ_BLE_TIMING = 28;

        // rec_fl bits: REC_ENB asks for recording, REC_ON reports that the logger is recording.
        public const byte REC_ENB = 0x80, REC_ON = 0x04;

        /// <summary>APPL_CFG travels in two SET frames: bytes [0, 66) as object 3, [66, 120) as object 4.</summary>
        public const int APPL_CFG_1_SIZE = 66;

        static readonly Encoding Ascii = Encoding.ASCII;
        static readonly object s_lock = new object();
        static SimulatedLogger s_attached;
        static bool s_attachedSet;

        readonly Dictionary<byte, byte[]> m_blocks = new Dictionary<byte, byte[]>();
        readonly bool m_hasBle;
        readonly ushort[] m_sampleData;
        readonly byte m_battery;
        DateTime m_clockSetAt = DateTime.Now;
        uint m_clockAtSet;

        public string PortName { get; private set; }
        public string Model { get; private set; }
        public string SerialNumber { get; private set; }

        /// <summary>Frames received (good and bad), for a look at the link.</summary>
        public int FramesReceived { get; private set; }

        /// <summary>
        /// The settings file a run uses: the file named by the environment variable
        /// SIMULATED_LOGGER_SETTINGS, else SimulatedLogger.settings beside this assembly.
        /// </summary>
        public static string SettingsFile
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("SIMULATED_LOGGER_SETTINGS");
                if (!string.IsNullOrEmpty(env))
                {
                    return env;
                }
                return Path.Combine(Path.GetDirectoryName(typeof(SimulatedLogger).Assembly.Location), "SimulatedLogger.settings");
            }
        }

        /// <summary>
        /// The logger plugged into this machine: loaded from SettingsFile on first use (none if the
        /// file is missing). Set it to another logger, or to null to unplug it.
        /// </summary>
        public static SimulatedLogger Attached
        {
            get
            {
                lock (s_lock)
                {
                    if (!s_attachedSet)
                    {
                        s_attachedSet = true;
                        string file = SettingsFile;
                        s_attached = File.Exists(file) ? new SimulatedLogger(file) : null;
                    }
                    return s_attached;
                }
            }
            set
            {
                lock (s_lock)
                {
                    s_attachedSet = true;
                    s_attached = value;
                }
            }
        }

        public SimulatedLogger(string settingsFile) : this(ReadSettings(File.ReadAllLines(settingsFile)))
        {
        }

        public SimulatedLogger(IDictionary<string, string> s)
        {
            MAX max = new MAX();
            PortName = Get(s, "port", "COM3");
            Model = Get(s, "model", "CDL T/H");
            SerialNumber = Get(s, "serial", "0000000");
            m_hasBle = Get(s, "ble", "no").Trim().ToLowerInvariant() == "yes";
            m_battery = byte.Parse(Get(s, "battery", "200"));
            m_sampleData = Numbers(Get(s, "sample", "0,0"), 2);

            CData.STAT_CFG statCfg = new CData.STAT_CFG();
            statCfg.b_cfgrev = byte.Parse(Get(s, "cfgrev", "4"));
            statCfg.b_senstyp = Bytes(Numbers(Get(s, "sensors", "0,0,0,0"), max.NSENSORS));
            Put(OBJ_STATIC_CFG, statCfg);

            CData.STATIC_INFO info = new CData.STATIC_INFO();
            info.w_memsiz = ushort.Parse(Get(s, "memory", "128"));
            info.w_base_per = ushort.Parse(Get(s, "baseperiod", "2"));
            info.b_model = Text(Model, max.MODELSZ + 1);
            info.b_FWrev = Text(Get(s, "fwrev", "7.20"), max.FWREVSZ + 1);
            info.b_HWrev = Text(Get(s, "hwrev", "2.00"), max.HWREVSZ + 1);
            Put(OBJ_STATIC_INFO, info);

            CData.DYNAMIC_INFO dyn = new CData.DYNAMIC_INFO();
            dyn.b_serial = Text(SerialNumber, max.SERIALSZ + 1);
            Put(OBJ_DYNAMIC_INFO, dyn);

            CData.REC_STATUS rec = new CData.REC_STATUS();
            rec.rec_wr_pt = uint.Parse(Get(s, "recorded", "0"));
            rec.rec_fl = Get(s, "recording", "no").Trim().ToLowerInvariant() == "yes" ? (byte)(REC_ENB | REC_ON) : (byte)0;
            rec.batt_lev = m_battery;
            rec.batt_lev_live = m_battery;
            Put(OBJ_REC_STATUS, rec);

            Put(OBJ_APPL_CFG, DefaultApplCfg(max, Get(s, "unittag", "Unit Tag"), Numbers(Get(s, "channels", "1,3"), max.NCHANS)));
            m_clockAtSet = BitConverter.ToUInt32(m_blocks[OBJ_APPL_CFG], 0);
            Put(OBJ_APPL_CFG_B, DefaultApplCfgB(max, Numbers(Get(s, "inputs", "255,255"), max.NEXTINPS)));

            CData.CAL_PARMS cal = new CData.CAL_PARMS();
            cal.cb = new CData.CALBLK[max.NADINPS];
            for (int i = 0; i < cal.cb.Length; i++)
            {
                cal.cb[i].scale = 65536;    // a gain of one in 16.16
            }
            Put(OBJ_CALIBR, cal);

            bool display = Model == AppDataStructureClass.PressureDisplayModel || Model == AppDataStructureClass.PressureDisplayTransmitterModel;
            bool pressure = display || Model == AppDataStructureClass.PressureModel || Model == AppDataStructureClass.BarometerModel;
            if (pressure)
            {
                CData.CAL_PARMS_B_GAIN gain = new CData.CAL_PARMS_B_GAIN();
                gain.ad_gain = new byte[max.NADINPS];
                gain.cb = new CData.CALBLK[max.NSENSORS];
                for (int i = 0; i < gain.cb.Length; i++)
                {
                    gain.cb[i].scale = 65536;
                }
                Put(OBJ_CALIBR_GAIN, gain);

                CData.CAL_DATA pts = new CData.CAL_DATA();
                pts.cal_points = new CData.CAL_POINT[max.MAXNUMCALPOINTS_PRESSURE];
                for (int i = 0; i < pts.cal_points.Length; i++)
                {
                    pts.cal_points[i].adc_count = (ushort)(i == 0 ? 0 : i == 1 ? 25344 : 0xFFFF);
                    pts.cal_points[i].ref_pressure = i == 1 ? 100 : 0;
                }
                Put(OBJ_MULTI_CAL_PTS, pts);
            }
            if (display)
            {
                CData.APPL_CFG_C c = new CData.APPL_CFG_C();
                c.NormalMenuList = new byte[20];
                c.AdminMenuList = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    c.NormalMenuList[i] = 0xFE;    // end-of-menu marker
                    c.AdminMenuList[i] = 0xFE;
                }
                Put(OBJ_APPL_CFG_C, c);
            }
            if (Model == AppDataStructureClass.PressureDisplayTransmitterModel)
            {
                Put(OBJ_SCALE_P, new CData.OUTPUT_SCALE());
                CData.OUTPUT_SCALE ma = new CData.OUTPUT_SCALE();
                ma.full_scale = BitConverter.ToInt32(BitConverter.GetBytes(20.0f), 0);
                ma.zero_scale = BitConverter.ToInt32(BitConverter.GetBytes(4.0f), 0);
                Put(OBJ_SCALE_I, ma);
            }
            if (m_hasBle)
            {
                CData.BLE_Timing ble = new CData.BLE_Timing();
                ushort[] t = Numbers(Get(s, "bletiming", "10,2"), 2);
                ble.BLE_Period = t[0];
                ble.BLE_Ad_Time = t[1];
                Put(OBJ_BLE_TIMING, ble);
            }
        }

        /// <summary>A copy of the block held for an object, or null.</summary>
        public byte[] Block(byte obj)
        {
            lock (m_blocks)
            {
                byte[] b;
                return m_blocks.TryGetValue(obj, out b) ? (byte[])b.Clone() : null;
            }
        }

        /// <summary>
        /// Handles one request frame and returns the reply frames (one data frame, ACK or NAK).
        /// </summary>
        public List<byte[]> HandleFrame(byte[] frame)
        {
            List<byte[]> replies = new List<byte[]>();
            lock (m_blocks)
            {
                FramesReceived++;
                byte func = frame.Length > 3 ? frame[3] : (byte)0;
                byte obj = frame.Length > 4 ? frame[4] : (byte)0;
                byte sum = 0;
                foreach (byte b in frame)
                {
                    sum += b;
                }
                if (frame.Length < 6 || frame[0] != STX || ((frame[1] << 8) | frame[2]) + 3 != frame.Length || sum != 0)
                {
                    replies.Add(Handshake(func, obj, NAK));
                    return replies;
                }

                byte[] payload = new byte[frame.Length - 6];
                Array.Copy(frame, 5, payload, 0, payload.Length);
                byte[] reply = null;
                if (func == GET && payload.Length == 0)
                {
                    reply = Read(obj);
                    if (reply != null)
                    {
                        replies.Add(Frame(GET, obj, reply));
                    }
                    else if (obj == OBJ_BLE_TIMING)
                    {
                        // A logger without the BLE radio acknowledges the request instead of
                        // answering it.
                        replies.Add(Handshake(func, obj, ACK));
                    }
                    else
                    {
                        replies.Add(Handshake(func, obj, NAK));
                    }
                }
                else if (func == SET)
                {
                    replies.Add(Handshake(func, obj, Write(obj, payload) ? ACK : NAK));
                }
                else
                {
                    replies.Add(Handshake(func, obj, NAK));
                }
            }
            return replies;
        }

        byte[] Read(byte obj)
        {
            byte[] cfg;
            m_blocks.TryGetValue(OBJ_APPL_CFG, out cfg);
            switch (obj)
            {
                case OBJ_SAMPLE:
                    CData.SAMPLE sample = new CData.SAMPLE();
                    sample.loctime = Clock();
                    sample.ch_data = (ushort[])m_sampleData.Clone();
                    return ToBytes(sample);
                case OBJ_APPL_CFG_1:
                    return Slice(cfg, 0, APPL_CFG_1_SIZE);
                case OBJ_APPL_CFG_2:
                    return Slice(cfg, APPL_CFG_1_SIZE, cfg.Length - APPL_CFG_1_SIZE);
                default:
                    byte[] b;
                    return m_blocks.TryGetValue(obj, out b) ? (byte[])b.Clone() : null;
            }
        }

        bool Write(byte obj, byte[] payload)
        {
            byte[] cfg = m_blocks[OBJ_APPL_CFG];
            switch (obj)
            {
                case OBJ_STATIC_CFG:
                case OBJ_STATIC_INFO:
                case OBJ_SAMPLE:
                    return false;   // factory data and live readings are not writable
                case OBJ_APPL_CFG_1:
                    if (payload.Length != APPL_CFG_1_SIZE)
                    {
                        return false;
                    }
                    Array.Copy(payload, 0, cfg, 0, payload.Length);
                    // l_basetime, the first field, sets the logger's clock.
                    m_clockAtSet = BitConverter.ToUInt32(cfg, 0);
                    m_clockSetAt = DateTime.Now;
                    return true;
                case OBJ_APPL_CFG_2:
                    if (payload.Length != cfg.Length - APPL_CFG_1_SIZE)
                    {
                        return false;
                    }
                    Array.Copy(payload, 0, cfg, APPL_CFG_1_SIZE, payload.Length);
                    return true;
            }
            byte[] held;
            if (!m_blocks.TryGetValue(obj, out held) || held.Length != payload.Length)
            {
                return false;
            }
            if (obj == OBJ_REC_STATUS)
            {
                CData.REC_STATUS rec = FromBytes<CData.REC_STATUS>(payload);
                // The logger records while REC_ENB is set and reports it with REC_ON; the battery
                // levels are its own readings, not the host's.
                rec.rec_fl = (rec.rec_fl & REC_ENB) != 0 ? (byte)(rec.rec_fl | REC_ON) : (byte)(rec.rec_fl & ~REC_ON);
                rec.batt_lev = m_battery;
                rec.batt_lev_live = m_battery;
                payload = ToBytes(rec);
            }
            m_blocks[obj] = (byte[])payload.Clone();
            return true;
        }

        /// <summary>The logger's clock in seconds: the last l_basetime written plus the time since.</summary>
        uint Clock()
        {
            return m_clockAtSet + (uint)(DateTime.Now - m_clockSetAt).TotalSeconds;
        }

        /// <summary>A data frame: STX, length, function, object, payload, checksum.</summary>
        public static byte[] Frame(byte func, byte obj, byte[] payload)
        {
            int len = payload.Length + 3;
            byte[] f = new byte[len + 3];
            f[0] = STX;
            f[1] = (byte)(len >> 8);
            f[2] = (byte)len;
            f[3] = func;
            f[4] = obj;
            Array.Copy(payload, 0, f, 5, payload.Length);
            byte sum = 0;
            for (int i = 0; i < f.Length - 1; i++)
            {
                sum += f[i];
            }
            f[f.Length - 1] = (byte)(0 - sum);
            return f;
        }

        /// <summary>The 7-byte ACK or NAK frame: STX 00 04 function object code checksum.</summary>
        static byte[] Handshake(byte func, byte obj, byte code)
        {
            return Frame(func, obj, new byte[] { code });
        }

        AppConfig.APPL_CFG DefaultApplCfg(MAX max, string unitTag, ushort[] chanTypes)
        {
            AppConfig.APPL_CFG c = new AppConfig.APPL_CFG();
            c.l_basetime = 172790;      // midnight, 2 January 2000
            c.sw_timzone = -300;
            c.w_scanper = 1;
            c.w_sampleper = 5;
            c.w_altsampleper = 1;
            c.w_E2flushper = 50;
            c.w_LCDfunct = 0x0F;
            c.b_LCDto = 10;
            c.timr = new CData.TIMR[max.NTIMRS];
            c.b_unittag = Text(unitTag, max.UNITTAGSZ + 1);
            c.ch = new CData.CHAN[max.NCHANS];
            for (int i = 0; i < c.ch.Length; i++)
            {
                c.ch[i].b_proctyp = (byte)chanTypes[i];     // bit 7 set: channel off
                c.ch[i].b_chtag = Text("Chan " + (i + 1), max.CHTAGSZ + 1);
            }
            c.alm = new CData.ALM[max.NALMS];
            return c;
        }

        AppConfig.APPL_CFG_B DefaultApplCfgB(MAX max, ushort[] inputTypes)
        {
            AppConfig.APPL_CFG_B b = new AppConfig.APPL_CFG_B();
            b.inp_sel = new byte[max.NCHANS];
            b.ext_inp = new CData.EXT_INP_PARAMS[max.NEXTINPS];
            b.g_cntr = new CData.GATED_CNTR[max.NGCNTRS];
            b.e_u = new CData.EUNITSTXT[max.NCHANS];
            b.st_tgs = new CData.CH_STATETAGS[max.NCHANS];
            for (int i = 0; i < max.NCHANS; i++)
            {
                b.inp_sel[i] = (byte)(i + 1);
                b.ext_inp[i].inputtyp = (byte)inputTypes[i];     // 255: no external input
                b.ext_inp[i].decpt = 1;
                b.ext_inp[i].unitsscale = 4800;     // 1000 units at full A/D span
                b.e_u[i].e_units = Text("units", max.NEUNITSZ + 1);
                b.st_tgs[i].st_tg_lo = Text((i + 1) + " on", max.ST_TAGSZ + 1);
                b.st_tgs[i].st_tg_hi = Text((i + 1) + "OFF", max.ST_TAGSZ + 1);
            }
            return b;
        }

        void Put(byte obj, object structure)
        {
            m_blocks[obj] = ToBytes(structure);
        }

        static byte[] ToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }

        static T FromBytes<T>(byte[] bytes)
        {
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                h.Free();
            }
        }

        static byte[] Slice(byte[] b, int start, int count)
        {
            byte[] r = new byte[count];
            Array.Copy(b, start, r, 0, count);
            return r;
        }

        /// <summary>ASCII text in a NUL-padded field of the given size (cut to leave one NUL).</summary>
        static byte[] Text(string text, int size)
        {
            byte[] field = new byte[size];
            byte[] t = Ascii.GetBytes(text);
            Array.Copy(t, field, Math.Min(t.Length, size - 1));
            return field;
        }

        static ushort[] Numbers(string list, int count)
        {
            ushort[] r = new ushort[count];
            string[] parts = list.Split(',');
            for (int i = 0; i < count && i < parts.Length; i++)
            {
                string p = parts[i].Trim();
                r[i] = p.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt16(p.Substring(2), 16) : ushort.Parse(p);
            }
            return r;
        }

        static byte[] Bytes(ushort[] values)
        {
            byte[] r = new byte[values.Length];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = (byte)values[i];
            }
            return r;
        }

        static string Get(IDictionary<string, string> s, string key, string fallback)
        {
            string v;
            return s.TryGetValue(key, out v) && v.Length > 0 ? v : fallback;
        }

        /// <summary>key=value lines; blank lines and lines starting with '#' are skipped.</summary>
        public static Dictionary<string, string> ReadSettings(IEnumerable<string> lines)
        {
            Dictionary<string, string> s = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line.StartsWith("#") || eq < 1)
                {
                    continue;
                }
                s[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return s;
        }
    }
}
