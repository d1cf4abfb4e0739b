using System;
using System.Runtime.InteropServices;
using static DCConfig.CData;

namespace DCConfig
{
    // this class is in the form of the logger structures
    // the main goal is to create public structures that are mirrored on the logger
    // since these are shared by the DLL and EXE, but they are only global
    // in the EXE because the abstract interface of this gobal object to
    // the DLL is too complex. (ie the simple structures are needed for the
    // c++ to c# transition only.
    public class AppConfig
    {
        /// <summary>
        /// Both blocks start as default structs whose array fields stay null until assigned.
        /// </summary>
        public APPL_CFG m_Appl_Cfg;
        public APPL_CFG_B m_Appl_Cfg_B;
        /// <summary>
        /// MAX holds readonly fields, not constants, so they cannot appear in the SizeConst
        /// attributes below, which repeat the numbers as literals.
        /// </summary>
        public MAX MaxLimit = new MAX();

        // everything in this str has an offset from the start of the str.
        // the str can be indexed by spec to common
        // if the strucutre is re-arranges the old str must be kept
        // for backwards compatibility.


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct APPL_CFG
        {
            /// <summary>
            /// Packed size 120 bytes: 26 bytes of scalars, two 10-byte TIMRs, 20 tag bytes, two
            /// 11-byte CHANs and four 8-byte ALMs.
            /// </summary>
            public uint l_basetime;
            public Int16 sw_timzone;
            public ushort w_scanper;
            public ushort w_sampleper;
            public ushort w_sampleoffset;
            public ushort w_altsampleper;
            public ushort w_rec_mod_trig;
            public ushort w_altsamppertrig;
            public ushort w_E2flushper;
            public ushort w_LCDfunct;
            public byte b_LCDto;
            public byte b_buttonfunct;
            public byte b_LEDfunct;
            public byte b_LEDblnkper;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public TIMR[] timr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] b_unittag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public CHAN[] ch;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ALM[] alm;
        };

        // operation data continued.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct APPL_CFG_B
        {
            /// <summary>
            /// Packed size 71 bytes. The 6-byte GATED_CNTRs sit unpadded because the outer Pack = 1
            /// governs their placement.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] inp_sel;	//   configurable input for adc
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public EXT_INP_PARAMS[] ext_inp;	// configuration for external inputs
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public GATED_CNTR[] g_cntr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public EUNITSTXT[] e_u;		// unit names 
            public ushort rec_dig_trig;	//	 digital trigger direction setup	
            public ushort rec_dig_mod;	//	 which digital input trigger recording	
            public byte ext_dig_sns;		// 	 sense of digital input
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public CH_STATETAGS[] st_tgs;	// state channel tags
        };
    }
}
