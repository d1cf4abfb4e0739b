/*
 * Fills three parallel application configurations held in MainForm's static fields (CDLAppConfig,
 * TempCDLAppConfig and ViewCDLAppConfig) with the same default values, in two blocks: m_Appl_Cfg
 * through SetupAppConfig and m_Appl_Cfg_B through SetupAppConfigB. ReinitializeAppConfigB restores
 * only CDLAppConfig's B block in place, and CopyConfig moves field values from one configuration
 * object into another. Both of these write into arrays that the setup methods allocate, so the
 * setup methods must run first. Array sizes mostly come from each object's own MaxLimit, but some
 * steps read CDLAppConfig's MaxLimit for all three objects. AD_SCALE and SCALE_AD convert between
 * plain integers and a 16-bit fixed-point form scaled by AD_SPAN_US, which sets the default
 * unitsscale.
 */
using System;
using System.Text;

namespace SynoNex
{
	/// <summary>
	/// Apart from AD_SPAN_US, the class keeps no state of its own. Every method reads or replaces
	/// objects reachable from MainForm's static fields, so its effects are visible to all code that
	/// holds those configuration objects.
	/// </summary>
	public class AppConfigSpace
	{
        /// <summary>
        /// Used as the divisor in AD_SCALE and as the multiplier in SCALE_AD. It is read at each
        /// call, so changing it changes every later scaling, including the default unitsscale
        /// written by the setup and reinitialise methods. A value of 0 would make AD_SCALE divide
        /// by zero.
        /// </summary>
        public uint AD_SPAN_US = 13653; /// A/D span in microvolts

        /// <summary>Perform initial setup of the application configuration
        /// (ApplCfg) with default values for the main, temporary and view copies.
        /// </summary> 
        public void SetupAppConfig()
        {
            // k and j serve as scratch sizes for one array after another. Some allocations below
            // rely on the value an earlier line left in them, so reordering or reassigning them
            // between those lines changes array sizes.
            int i, k, j;
            // ASCII maps each character to one byte, so each GetBytes result is exactly as long as
            // its literal. Any character above 127 would be stored as '?'.
            Encoding Enc = Encoding.ASCII;



            /********************************* ApplCfg ******/
            MainForm.CDLAppConfig.m_Appl_Cfg = new DCConfig.AppConfig.APPL_CFG();

            /* must equal :1/1/2022 midn */
            MainForm.CDLAppConfig.m_Appl_Cfg.l_basetime = 172790;

            /* Time zone offset (min) (0 is GMT-Min-West) */
            MainForm.CDLAppConfig.m_Appl_Cfg.sw_timzone = -300;

            /* Scanning period (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_scanper = 1;

            /* Sample/report/E2 SAVE period (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleper = 5;

            /* Sample time offset (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;

            /* Alternate sample/report period (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_altsampleper = 1;

            /* Defines recording/mode/trigger scheme */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = 0;

            /* Alternate sample period trigger scheme */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = 0;

            /* FRAM flush time period - leave default (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_E2flushper = 50;

            /* LCD function select */
            MainForm.CDLAppConfig.m_Appl_Cfg.w_LCDfunct = 0x000F;

            /* LCD back-light timeout (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.b_LCDto = 10;

            /* Button function select */
            MainForm.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0;

            /* LED function select */
            MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDfunct = 0;

            /* LED blink period */
            MainForm.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = 0;

            // A fresh APPL_CFG has just replaced whatever m_Appl_Cfg held, so earlier references
            // elsewhere still see the old object. Only timr[0] and timr[1] are filled below, and
            // any further NTIMRS entries keep their default. Timer 0's start time uses integer
            // division, so a BASEPERIOD of 300, for instance, would give 576 - 1 = 575.
            k = MainForm.CDLAppConfig.MaxLimit.NTIMRS;
            // The timer array length is NTIMRS. Indexing timr[1] below requires NTIMRS to be at
            // least 2, or an IndexOutOfRangeException is thrown.
            MainForm.CDLAppConfig.m_Appl_Cfg.timr = new DCConfig.CData.TIMR[k];


            /* timers */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = (UInt32)((172800 / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD) - 1);
            /* Repetition period (by 5 mins) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 20;
            /* Alternate sample period (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = 10;
            /* Days of the week to operate (none) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = 0;
            /* No control events */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = 0;

            // Every field of the second timer is zero, in contrast to timr[0]. CopyConfig copies
            // exactly these two timers and no others.
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime = (UInt32)0;
            /* Repetition period (by 5 mins) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = (UInt16)0;
            /* Alternate sample period (secs) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper = 0;
            /* Days of the week to operate (none) */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk = 0;
            /* No control events */
            MainForm.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl = 0;



            // The intended buffer size is the tag size plus one byte.
            k = MainForm.CDLAppConfig.MaxLimit.UNITTAGSZ + 1;
            MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag = new byte[k];
            // What ends up stored is the array returned by GetBytes, so the unit tag's length is
            // that of the space-padded literal, not UNITTAGSZ + 1.
            MainForm.CDLAppConfig.m_Appl_Cfg.b_unittag = Enc.GetBytes("Unit Tag            ");

            // Both the channel array here and the later B-block arrays are sized by NCHANS, and
            // CopyConfig relies on them having at least that many entries.
            k = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            // Only ch[0] and ch[1] are constructed below. Any higher channel index keeps its array
            // default.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch = new DCConfig.CData.CHAN[k];

            // Each channel object is created before its fields are written, so this order must be
            // kept.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[0] = new DCConfig.CData.CHAN();
            // Channel 0 gets processing type 1 and channel 1 gets type 3. CopyConfig carries these
            // values across unchanged.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = (byte)1;  //01h   1   8
            // j is set once here and reused to size channel 1's tag, so it must not change before
            // then.
            j = MainForm.CDLAppConfig.MaxLimit.CHTAGSZ + 1;
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = new byte[j];
            // The literal is six characters plus four spaces, so the stored tag is 10 bytes
            // whatever CHTAGSZ is.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = Enc.GetBytes("Chan 1    ");


            // Channel 1 repeats channel 0's steps with its own type and tag.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[1] = new DCConfig.CData.CHAN();
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = (byte)3;   //03h   1   8
            // This relies on j still holding CHTAGSZ + 1 from channel 0.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = new byte[j];
            // The second tag gets a separate array from GetBytes, so the two channels never share
            // tag bytes at this point.
            MainForm.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = Enc.GetBytes("Chan 2    ");

            // Unlike timers and channels, every alarm from 0 to NALMS - 1 is constructed. This
            // lets CopyConfig loop over all NALMS alarms without meeting an unset entry.
            k = MainForm.CDLAppConfig.MaxLimit.NALMS;
            MainForm.CDLAppConfig.m_Appl_Cfg.alm = new DCConfig.CData.ALM[k];
            // The loop uses its own i2, so the method-level i stays untouched in this section.
            for (int i2 = 0; i2 < k; ++i2)
            {
                // Each alarm is created new, then every field is set explicitly to zero.
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2] = new DCConfig.CData.ALM();
                // A zero setpoint, deadband and hold period are the starting values for each
                // alarm.
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2].w_setpoint = (UInt16)0;
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2].w_deadband = (UInt16)0;        //32   2   16
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2].w_holdper = (UInt16)0;        //34   2   16
                // b_ctl_ch and b_Pad are zeroed too, so every alarm field has a defined value
                // before any copy or save.
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2].b_ctl_ch = (byte)0;
                MainForm.CDLAppConfig.m_Appl_Cfg.alm[i2].b_Pad = 0;
            }

            // Temp Appl_Cfg
            /********************************* ApplCfg ******/
            MainForm.TempCDLAppConfig.m_Appl_Cfg = new DCConfig.AppConfig.APPL_CFG();

            /* must equal :1/1/2022 midn */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.l_basetime =  172790;

            /* Time zone offset (min) (0 is GMT-Min-West) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.sw_timzone = -300;

            /* Scanning period (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_scanper = 1;

            /* Sample/report/E2 SAVE period (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_sampleper = 5;

            /* Sample time offset (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;

            /* Alternate sample/report period (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_altsampleper = 1;

            /* Defines recording/mode/trigger scheme */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = 0;

            /* Alternate sample period trigger scheme */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_altsamppertrig = 0;

            /* FRAM flush time period - leave default (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_E2flushper = 50;

            /* LCD function select */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.w_LCDfunct =0x000F;

            /* LCD back-light timeout (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_LCDto = 10;

            /* Button function select */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0;

            /* LED function select */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_LEDfunct = 0;

            /* LED blink period */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_LEDblnkper = 0;

            // The Temp copy gets the same defaults as CDLAppConfig, but the scratch variables swap
            // roles: j sizes the timers and unit tag here, and k later holds the channel-tag size.
            // Timer 0's start time below is computed from CDLAppConfig's MaxLimit.BASEPERIOD, not
            // the Temp object's.
            j = MainForm.TempCDLAppConfig.MaxLimit.NTIMRS;
            // As with the main copy, only entries 0 and 1 are filled below.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr = new DCConfig.CData.TIMR[j];


            /* timers */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = (UInt32)((172800 / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD) - 1);
            /* Repetition period (by 5 mins) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 20;
            /* Alternate sample period (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0].w_holdper =  10;
            /* Days of the week to operate (none) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = 0;
            /* No control events */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = 0;

            // The second Temp timer is all zeros, matching the main copy.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1].l_starttime =  (UInt32)0;
            /* Repetition period (by 5 mins) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = (UInt16)0;
            /* Alternate sample period (secs) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1].w_holdper =  0;
            /* Days of the week to operate (none) */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk =  0;
            /* No control events */
            MainForm.TempCDLAppConfig.m_Appl_Cfg.timr[1].b_ctl =0;

  

            // Sized from the Temp object's own MaxLimit. The stored array is still the literal's
            // GetBytes result.
            j = MainForm.TempCDLAppConfig.MaxLimit.UNITTAGSZ + 1;
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_unittag = new byte[j];
            // This array is separate from CDLAppConfig's unit tag, so changing one in place does
            // not affect the other.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.b_unittag = Enc.GetBytes("Unit Tag            ");

            // The Temp channel array uses the Temp MaxLimit.NCHANS, while CopyConfig indexes it
            // with CDLAppConfig's limits.
            j = MainForm.TempCDLAppConfig.MaxLimit.NCHANS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch = new DCConfig.CData.CHAN[j];

            // Channel objects are created before their fields are written, as in the main copy.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[0] = new DCConfig.CData.CHAN();
            // The channel processing types are the same as in the main copy: 1 for channel 0 and 3
            // for channel 1.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = (byte)1;  //01h   1   8
            // In this section k carries the channel-tag size, and channel 1's allocation below
            // reuses it.
            k = MainForm.TempCDLAppConfig.MaxLimit.CHTAGSZ + 1;
            // The intended buffer is one byte longer than CHTAGSZ, though the stored array comes
            // from GetBytes.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = new byte[k];
            // The stored tag is the 10-byte GetBytes result.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = Enc.GetBytes("Chan 1    ");


            // Channel 1 of the Temp copy repeats channel 0's steps.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[1] = new DCConfig.CData.CHAN();
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = (byte)3;   //03h   1   8
            // This depends on k still holding CHTAGSZ + 1 from the line that sized channel 0's
            // tag.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = new byte[k];
            // The second Temp tag is again a fresh array, separate from the main copy's.
            MainForm.TempCDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = Enc.GetBytes("Chan 2    ");

            // All Temp alarms up to the Temp NALMS are created and zeroed.
            j = MainForm.TempCDLAppConfig.MaxLimit.NALMS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg.alm = new DCConfig.CData.ALM[j];
            // This loop uses the method-level i, the only place in this method that uses it.
            for (i = 0; i < j; ++i)
            {
                // Each Temp alarm is a new object, separate from the main copy's alarms.
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i] = new DCConfig.CData.ALM();
                // The setpoint, deadband and hold period start at zero, as in the main copy.
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i].w_setpoint =(UInt16)0;
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i].w_deadband =(UInt16)0;        //32   2   16
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i].w_holdper =(UInt16)0;        //34   2   16
                // The control-channel and pad bytes are zeroed, as in the main copy.
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i].b_ctl_ch = (byte)0;
                MainForm.TempCDLAppConfig.m_Appl_Cfg.alm[i].b_Pad = 0;
            }


            // View CDLAppConfig
            /********************************* ApplCfg ******/
            MainForm.ViewCDLAppConfig.m_Appl_Cfg = new DCConfig.AppConfig.APPL_CFG();

            /* must equal :1/1/2022 midn */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.l_basetime = 172790;

            /* Time zone offset (min) (0 is GMT-Min-West) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.sw_timzone = -300;

            /* Scanning period (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_scanper = 1;

            /* Sample/report/E2 SAVE period (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleper = 5;

            /* Sample time offset (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;

            /* Alternate sample/report period (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_altsampleper =  1;

            /* Defines recording/mode/trigger scheme */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_rec_mod_trig =  0;

            /* Alternate sample period trigger scheme */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_altsamppertrig =  0;

            /* FRAM flush time period - leave default (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_E2flushper =  50;

            /* LCD function select */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.w_LCDfunct =0x000F;

            /* LCD back-light timeout (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LCDto =  10;

            /* Button function select */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_buttonfunct =  0;

            /* LED function select */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LEDfunct =  0;

            /* LED blink period */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_LEDblnkper =  0;

            // The View copy repeats the main defaults with k and j in the same roles as the main
            // copy. Timer 0's start time again uses CDLAppConfig's MaxLimit.BASEPERIOD.
            k = MainForm.ViewCDLAppConfig.MaxLimit.NTIMRS;
            // The View timer array is sized by its own NTIMRS and needs at least two entries.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr = new DCConfig.CData.TIMR[k];


            /* timers */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = (UInt32)((172800 / MainForm.CDLAppConfig.MaxLimit.BASEPERIOD) - 1);
            /* Repetition period (by 5 mins) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 20;
            /* Alternate sample period (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = 10;
            /* Days of the week to operate (none) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = 0;
            /* No control events */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = 0;

            // The second View timer is all zeros.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1] = new DCConfig.CData.TIMR();
            /* Start time (1st day of each year, 12:00:00AM) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1].l_starttime = (UInt32)0;
            /* Repetition period (by 5 mins) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = (UInt16)0;
            /* Alternate sample period (secs) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1].w_holdper = 0;
            /* Days of the week to operate (none) */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk = 0;
            /* No control events */
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.timr[1].b_ctl = 0;



            // The View unit tag is sized by the View MaxLimit but stored as the GetBytes result.
            k = MainForm.ViewCDLAppConfig.MaxLimit.UNITTAGSZ + 1;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_unittag = new byte[k];
            // This is a separate array from the other two copies' unit tags.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.b_unittag = Enc.GetBytes("Unit Tag            ");

            // The View channel array uses the View object's own NCHANS.
            k = MainForm.ViewCDLAppConfig.MaxLimit.NCHANS;
            // Only ch[0] and ch[1] are filled below.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch = new DCConfig.CData.CHAN[k];

            // Channel objects are created before their fields are written.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[0] = new DCConfig.CData.CHAN();
            // The channel processing types match the main copy.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = (byte)1;  //01h   1   8
            // j holds the channel-tag size for both View channels.
            j = MainForm.ViewCDLAppConfig.MaxLimit.CHTAGSZ + 1;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = new byte[j];
            // The stored tag is the 10-byte GetBytes result.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = Enc.GetBytes("Chan 1    ");


            // Channel 1 of the View copy repeats channel 0's steps.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[1] = new DCConfig.CData.CHAN();
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = (byte)3;   //03h   1   8
            // This relies on j still holding CHTAGSZ + 1 from channel 0.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = new byte[j];
            // A fresh array again, not shared with any other copy.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = Enc.GetBytes("Chan 2    ");

            // All View alarms are created and zeroed.
            k = MainForm.ViewCDLAppConfig.MaxLimit.NALMS;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm = new DCConfig.CData.ALM[k];
            // The loop uses its own i2, so the method-level i is not touched.
            for (int i2 = 0; i2 < k; ++i2)
            {
                // Each View alarm is a new object.
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2] = new DCConfig.CData.ALM();
                // The setpoint, deadband and hold period start at zero.
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2].w_setpoint = (UInt16)0;
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2].w_deadband = (UInt16)0;        //32   2   16
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2].w_holdper = (UInt16)0;        //34   2   16
                // The control-channel and pad bytes are zeroed.
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2].b_ctl_ch = (byte)0;
                MainForm.ViewCDLAppConfig.m_Appl_Cfg.alm[i2].b_Pad = 0;
            }

            
        }



        /// <summary>Initialise Application Configuration B structures.
        /// </summary>
        public void SetupAppConfigB()
        {
            // i and j are reused as loop index and array size throughout all three sections.
            int i,j;
            // ASCII again gives one byte per character, so each tag's stored length equals its
            // literal's length, including the explicit '\0'.
            Encoding Enc = System.Text.Encoding.ASCII; // for encoding the bytes

            /************************************** ApplCfg_B ******/
            MainForm.CDLAppConfig.m_Appl_Cfg_B = new DCConfig.AppConfig.APPL_CFG_B();

            // A new APPL_CFG_B has already replaced the old block, so all its arrays are allocated
            // fresh below.
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.inp_sel = new byte[j];
            // Each channel's input selector is numbered from 1, so with an NCHANS of 2 the array
            // becomes {1, 2}.
            for (i = 0; i < j; ++i)
            {
                MainForm.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);
            }

            // The external-input array is sized by NEXTINPS, independently of the channel count.
            j = MainForm.CDLAppConfig.MaxLimit.NEXTINPS;
            // Fields of each element are written below without any new. That works only if
            // EXT_INP_PARAMS is a value type; for a class every element would still be null.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp = new DCConfig.CData.EXT_INP_PARAMS[j];
            /* Intitialise External Input Parameters */
            for (i = 0; i < j; ++i)
            {
                /* Generic voltage input type */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)255;
                /* Display with one place of decimals (40.0 mA) */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)1;
                /* Unity slope */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);
                /* Unity offset */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                /* No icon determined yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (byte)0;
            }

            /* Gated counter configuration block */
            j = MainForm.CDLAppConfig.MaxLimit.NGCNTRS;
            // The gated-counter elements are written in place without construction, like ext_inp,
            // so the same value-type requirement applies.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr = new DCConfig.CData.GATED_CNTR[j];
            // Gate, reset and clock are all set to 0 for every counter.
            for (i = 0; i < j; ++i)
            {
                /* No gate input specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = (byte)0;
                /* No reset input specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = (byte)0;
                /* No gated clock specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = (byte)0;
            }
            // One engineering-units text entry is made per channel.
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u = new DCConfig.CData.EUNITSTXT[j];
            // A new EUNITSTXT and a new byte array are made on each pass, so no two channels share
            // units bytes.
            for (i = 0; i < j; ++i)
            {
                DCConfig.CData.EUNITSTXT tempVar = new DCConfig.CData.EUNITSTXT();
                // The terminating '\0' is part of the literal, so each units array is 6 bytes
                // long.
                tempVar.e_units = Enc.GetBytes("units\0");
                // The fully built element is stored only after its e_units field is set.
                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i] = tempVar;
            }



            // The digital trigger, mode and sense settings start at zero.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

            // st_tgs is sized by NCHANS, but only entries 0 and 1 are constructed below.
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs = new DCConfig.CData.CH_STATETAGS[j];


            // The state-tag object must exist before its byte arrays are assigned.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0] = new DCConfig.CData.CH_STATETAGS();
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            // The stored low tag is the 5-byte GetBytes result, including '\0', whatever ST_TAGSZ
            // is.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = Enc.GetBytes("1 on\0");
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            // The high tag likewise ends up 5 bytes long.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = Enc.GetBytes("1OFF\0");
            // The channel 1 state tags follow the same pattern as channel 0's.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1] = new DCConfig.CData.CH_STATETAGS();

            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            // Channel 1's low tag is a separate 5-byte array.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = Enc.GetBytes("2 on\0");

            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            // Channel 1's high tag is a separate 5-byte array.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = Enc.GetBytes("2OFF\0");


            // Temp struct

            MainForm.TempCDLAppConfig.m_Appl_Cfg_B = new DCConfig.AppConfig.APPL_CFG_B();

            // The Temp B block repeats the main defaults using the Temp object's own limits,
            // except for the state-tag sizes below.
            j = MainForm.TempCDLAppConfig.MaxLimit.NCHANS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.inp_sel = new byte[j];
            for (i = 0; i < j; ++i)
            {
                // Temp input selectors are numbered 1 through NCHANS.
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);
            }

            // The Temp external inputs are written in place, with the same value-type requirement
            // as the main copy.
            j = MainForm.TempCDLAppConfig.MaxLimit.NEXTINPS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp = new DCConfig.CData.EXT_INP_PARAMS[j];
            /* Intitialise External Input Parameters */
            for (i = 0; i < j; ++i)
            {
                /* Generic voltage input type */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)255;
                /* Display with one place of decimals (40.0 mA) */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)1;
                /* Unity slope */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);
                /* Unity offset */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                /* No icon determined yet */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (byte)0;
            }

            /* Gated counter configuration block */
            j = MainForm.TempCDLAppConfig.MaxLimit.NGCNTRS;
            // Temp gated counters are zeroed in place.
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.g_cntr = new DCConfig.CData.GATED_CNTR[j];
            for (i = 0; i < j; ++i)
            {
                /* No gate input specified yet */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = (byte)0;
                /* No reset input specified yet */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = (byte)0;
                /* No gated clock specified yet */
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = (byte)0;
            }

            // Each Temp channel gets its own 6-byte units array.
            j = MainForm.TempCDLAppConfig.MaxLimit.NCHANS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.e_u = new DCConfig.CData.EUNITSTXT[j];
            for (i = 0; i < j; ++i)
            {
                // A fresh element is made on each pass, so arrays are not shared.
                DCConfig.CData.EUNITSTXT tempVar2 = new DCConfig.CData.EUNITSTXT();
                tempVar2.e_units = Enc.GetBytes("units\0");
                MainForm.TempCDLAppConfig.m_Appl_Cfg_B.e_u[i] = tempVar2;
            }



            // The Temp digital trigger, mode and sense settings start at zero.
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

            // Only entries 0 and 1 of the Temp state tags are filled below.
            j = MainForm.TempCDLAppConfig.MaxLimit.NCHANS;
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs = new DCConfig.CData.CH_STATETAGS[j];


            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[0] = new DCConfig.CData.CH_STATETAGS();
            // The size here reads CDLAppConfig's ST_TAGSZ, not the Temp object's, though the
            // stored array is the GetBytes result anyway.
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = Enc.GetBytes("1 on\0");
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = Enc.GetBytes("1OFF\0");
            // The Temp channel 1 state tags follow the same steps.
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[1] = new DCConfig.CData.CH_STATETAGS();

            // Again sized from CDLAppConfig's ST_TAGSZ before GetBytes replaces the array.
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = Enc.GetBytes("2 on\0");

            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.TempCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = Enc.GetBytes("2OFF\0");

            // View struct
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B = new DCConfig.AppConfig.APPL_CFG_B();

            // The View B block repeats the main defaults with the View object's own limits.
            j = MainForm.ViewCDLAppConfig.MaxLimit.NCHANS;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.inp_sel = new byte[j];
            for (i = 0; i < j; ++i)
            {
                // View input selectors are numbered 1 through NCHANS.
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);
            }

            // The View external inputs are written in place, with the same value-type requirement.
            j = MainForm.ViewCDLAppConfig.MaxLimit.NEXTINPS;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp = new DCConfig.CData.EXT_INP_PARAMS[j];
            /* Intitialise External Input Parameters */
            for (i = 0; i < j; ++i)
            {
                /* Generic voltage input type */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp =  (byte)255;
                /* Display with one place of decimals (40.0 mA) */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)1;
                /* Unity slope */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);
                /* Unity offset */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                /* No icon determined yet */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (byte)0;
            }

            /* Gated counter configuration block */
            j = MainForm.ViewCDLAppConfig.MaxLimit.NGCNTRS;
            // View gated counters are zeroed in place.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr = new DCConfig.CData.GATED_CNTR[j];
            for (i = 0; i < j; ++i)
            {
                /* No gate input specified yet */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = (byte)0;
                /* No reset input specified yet */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = (byte)0;
                /* No gated clock specified yet */
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = (byte)0;

            }

            // Each View channel gets its own units array.
            j = MainForm.ViewCDLAppConfig.MaxLimit.NCHANS;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u = new DCConfig.CData.EUNITSTXT[j];
            for (i = 0; i < j; ++i)
            {
                // A fresh element is made on each pass.
                DCConfig.CData.EUNITSTXT tempVar3 = new DCConfig.CData.EUNITSTXT();
                tempVar3.e_units = Enc.GetBytes("units\0");
                MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.e_u[i]  = tempVar3;
            }



            // The View digital settings start at zero.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

            // Only entries 0 and 1 of the View state tags are filled.
            j = MainForm.ViewCDLAppConfig.MaxLimit.NCHANS;
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs = new DCConfig.CData.CH_STATETAGS[j];


            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0] = new DCConfig.CData.CH_STATETAGS();
            // The size reads CDLAppConfig's ST_TAGSZ; the stored array is the 5-byte literal.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = Enc.GetBytes("1 on\0");
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = Enc.GetBytes("1OFF\0");
            // The View channel 1 state tags follow the same steps.
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1] = new DCConfig.CData.CH_STATETAGS();

            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = Enc.GetBytes("2 on\0");

            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = new byte[MainForm.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            MainForm.ViewCDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = Enc.GetBytes("2OFF\0");
        }


        /// <summary>
        /// Restores CDLAppConfig's B-block defaults without reallocating its arrays. Loops run to
        /// each array's current Length rather than MaxLimit, and the Temp and View copies are
        /// untouched. SetupAppConfigB must have run first: a null array, or a null st_tgs[0] or
        /// st_tgs[1], throws NullReferenceException.
        /// </summary>
        public void ReinitializeAppConfigB()
        {
            int i;
            // ASCII gives one byte per character, as in the setup methods.
            Encoding Enc = System.Text.Encoding.ASCII; // for encoding the bytes


            // Input selectors are renumbered 1 through Length, overwriting any user choice.
            for (i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg_B.inp_sel.Length; ++i)
            {
                MainForm.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);
            }

            // External inputs get the setup defaults again. unitsscale is recomputed from the
            // current AD_SPAN_US, so it is 4800 only while the span is 13653.
            for (i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp.Length; ++i)
            {
                /* Generic voltage input type */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = (byte)255;
                /* Display with one place of decimals (40.0 mA) */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = (byte)1;
                /* Unity slope */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);
                /* Unity offset */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                /* No icon determined yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = (byte)0;
            }

            /* Gated counter configuration block */
            for (i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr.Length; ++i)
            {
                /* No gate input specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = (byte)0;
                /* No reset input specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = (byte)0;
                /* No gated clock specified yet */
                MainForm.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = (byte)0;
            }

            // The loop runs to e_u's current length.
            for (i = 0; i < MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u.Length; ++i)
            {
                // e_units is replaced in place. For a value-type element this writes the array
                // slot directly. A config that received this block's arrays through CopyConfig
                // keeps the old bytes, because a new array is assigned here rather than the old
                // one being overwritten.
                MainForm.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units = Enc.GetBytes("units\0");
            }



            // The digital trigger, mode and sense settings are reset to zero.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            MainForm.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;


            // New arrays are assigned, so another config sharing the previous tag arrays through
            // CopyConfig is not changed. Only channels 0 and 1 are reset.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = Enc.GetBytes("1 on\0");
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = Enc.GetBytes("1OFF\0");
      
            // Channel 1's tags are likewise replaced with fresh arrays.
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = Enc.GetBytes("2 on\0");
            MainForm.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = Enc.GetBytes("2OFF\0");
        }



        /// <summary>
        /// Copies field values from sourceCfg into destCfg's existing m_Appl_Cfg and m_Appl_Cfg_B.
        /// Nothing is allocated, so both objects must already have every array these loops index,
        /// at least as long as CDLAppConfig's limits. Scalars are copied by value, but tag and
        /// units byte arrays are copied by reference, so the two configs then share those arrays.
        /// </summary>
        public void CopyConfig(DCConfig.AppConfig sourceCfg, DCConfig.AppConfig destCfg)
        {
            // j holds each loop bound in turn, always taken from CDLAppConfig's MaxLimit even when
            // neither argument is CDLAppConfig.
            int j;

            /******************************* ApplCfg ******/
            destCfg.m_Appl_Cfg.l_basetime = sourceCfg.m_Appl_Cfg.l_basetime;
            // Each scalar setting is assigned field by field.
            destCfg.m_Appl_Cfg.sw_timzone = sourceCfg.m_Appl_Cfg.sw_timzone;
            destCfg.m_Appl_Cfg.w_scanper = sourceCfg.m_Appl_Cfg.w_scanper;
            destCfg.m_Appl_Cfg.w_sampleper = sourceCfg.m_Appl_Cfg.w_sampleper;
            destCfg.m_Appl_Cfg.w_sampleoffset = sourceCfg.m_Appl_Cfg.w_sampleoffset;
            destCfg.m_Appl_Cfg.w_altsampleper = sourceCfg.m_Appl_Cfg.w_altsampleper;
            destCfg.m_Appl_Cfg.w_rec_mod_trig = sourceCfg.m_Appl_Cfg.w_rec_mod_trig;
            destCfg.m_Appl_Cfg.w_altsamppertrig = sourceCfg.m_Appl_Cfg.w_altsamppertrig;
            destCfg.m_Appl_Cfg.w_E2flushper = sourceCfg.m_Appl_Cfg.w_E2flushper;
            destCfg.m_Appl_Cfg.w_LCDfunct = sourceCfg.m_Appl_Cfg.w_LCDfunct;
            destCfg.m_Appl_Cfg.b_LCDto = sourceCfg.m_Appl_Cfg.b_LCDto;
            destCfg.m_Appl_Cfg.b_buttonfunct = sourceCfg.m_Appl_Cfg.b_buttonfunct;
            destCfg.m_Appl_Cfg.b_LEDfunct = sourceCfg.m_Appl_Cfg.b_LEDfunct;
            destCfg.m_Appl_Cfg.b_LEDblnkper = sourceCfg.m_Appl_Cfg.b_LEDblnkper;


            // Only timers 0 and 1 are copied, whatever NTIMRS is.
            destCfg.m_Appl_Cfg.timr[0].l_starttime = sourceCfg.m_Appl_Cfg.timr[0].l_starttime;
            destCfg.m_Appl_Cfg.timr[0].w_repmodulo = sourceCfg.m_Appl_Cfg.timr[0].w_repmodulo;
            destCfg.m_Appl_Cfg.timr[0].w_holdper = sourceCfg.m_Appl_Cfg.timr[0].w_holdper;
            destCfg.m_Appl_Cfg.timr[0].b_daysofwk = sourceCfg.m_Appl_Cfg.timr[0].b_daysofwk;
            destCfg.m_Appl_Cfg.timr[0].b_ctl = sourceCfg.m_Appl_Cfg.timr[0].b_ctl;


            // The second timer is copied the same way as the first.
            destCfg.m_Appl_Cfg.timr[1].l_starttime = sourceCfg.m_Appl_Cfg.timr[1].l_starttime;
            destCfg.m_Appl_Cfg.timr[1].w_repmodulo = sourceCfg.m_Appl_Cfg.timr[1].w_repmodulo;
            destCfg.m_Appl_Cfg.timr[1].w_holdper = sourceCfg.m_Appl_Cfg.timr[1].w_holdper;
            destCfg.m_Appl_Cfg.timr[1].b_daysofwk = sourceCfg.m_Appl_Cfg.timr[1].b_daysofwk;
            destCfg.m_Appl_Cfg.timr[1].b_ctl = sourceCfg.m_Appl_Cfg.timr[1].b_ctl;


            // After this both configs point at the same unit-tag array, so an in-place byte edit
            // shows in both. Replacing the array in one does not affect the other.
            destCfg.m_Appl_Cfg.b_unittag = sourceCfg.m_Appl_Cfg.b_unittag;

            // Only channels 0 and 1 are copied. The processing type is copied by value and the tag
            // by reference.
            destCfg.m_Appl_Cfg.ch[0].b_proctyp = sourceCfg.m_Appl_Cfg.ch[0].b_proctyp;
            destCfg.m_Appl_Cfg.ch[0].b_chtag = sourceCfg.m_Appl_Cfg.ch[0].b_chtag;

            // Channel 1 is copied the same way: type by value, tag by reference.
            destCfg.m_Appl_Cfg.ch[1].b_proctyp = sourceCfg.m_Appl_Cfg.ch[1].b_proctyp;
            destCfg.m_Appl_Cfg.ch[1].b_chtag = sourceCfg.m_Appl_Cfg.ch[1].b_chtag;

            // Alarms are copied field by field up to CDLAppConfig's NALMS. Both alarm arrays must
            // be at least that long.
            j = MainForm.CDLAppConfig.MaxLimit.NALMS;
            for (int i2 = 0; i2 < j; ++i2)
            {
                // Writing into the existing alarm objects keeps destCfg's own alarm instances
                // rather than aliasing the source's.
                destCfg.m_Appl_Cfg.alm[i2].w_setpoint = sourceCfg.m_Appl_Cfg.alm[i2].w_setpoint;
                destCfg.m_Appl_Cfg.alm[i2].w_deadband = sourceCfg.m_Appl_Cfg.alm[i2].w_deadband;
                destCfg.m_Appl_Cfg.alm[i2].w_holdper = sourceCfg.m_Appl_Cfg.alm[i2].w_holdper;
                destCfg.m_Appl_Cfg.alm[i2].b_ctl_ch = sourceCfg.m_Appl_Cfg.alm[i2].b_ctl_ch;
                destCfg.m_Appl_Cfg.alm[i2].b_Pad = sourceCfg.m_Appl_Cfg.alm[i2].b_Pad;
            }

            /************************************** ApplCfg_B ******/
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            // Input selectors are copied element by element, so destCfg keeps its own inp_sel
            // array.
            for (int i2 = 0; i2 < j; ++i2)
            {
                destCfg.m_Appl_Cfg_B.inp_sel[i2] = sourceCfg.m_Appl_Cfg_B.inp_sel[i2];
            }

            // External-input fields are copied one by one into destCfg's elements.
            j = MainForm.CDLAppConfig.MaxLimit.NEXTINPS;
            for (int i2 = 0; i2 < j; ++i2)
            {
                destCfg.m_Appl_Cfg_B.ext_inp[i2].inputtyp = sourceCfg.m_Appl_Cfg_B.ext_inp[i2].inputtyp;
                destCfg.m_Appl_Cfg_B.ext_inp[i2].decpt = sourceCfg.m_Appl_Cfg_B.ext_inp[i2].decpt;
                destCfg.m_Appl_Cfg_B.ext_inp[i2].unitsscale = sourceCfg.m_Appl_Cfg_B.ext_inp[i2].unitsscale;
                destCfg.m_Appl_Cfg_B.ext_inp[i2].unitsoffset = sourceCfg.m_Appl_Cfg_B.ext_inp[i2].unitsoffset;
                destCfg.m_Appl_Cfg_B.ext_inp[i2].icon_sel = sourceCfg.m_Appl_Cfg_B.ext_inp[i2].icon_sel;
            }

            // Gated-counter settings are copied element by element.
            j = MainForm.CDLAppConfig.MaxLimit.NGCNTRS;
            for (int i2 = 0; i2 < j; ++i2)
            {
                destCfg.m_Appl_Cfg_B.g_cntr[i2].gate = sourceCfg.m_Appl_Cfg_B.g_cntr[i2].gate;
                destCfg.m_Appl_Cfg_B.g_cntr[i2].reset = sourceCfg.m_Appl_Cfg_B.g_cntr[i2].reset;
                destCfg.m_Appl_Cfg_B.g_cntr[i2].inp_clk = sourceCfg.m_Appl_Cfg_B.g_cntr[i2].inp_clk;
            }

            // The loop runs to CDLAppConfig's NCHANS.
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            for (int i2 = 0; i2 < j; ++i2)
            {
                // The whole element is assigned. Whether EUNITSTXT is a struct or a class, the
                // e_units byte array ends up shared between the two configs.
                destCfg.m_Appl_Cfg_B.e_u[i2] = sourceCfg.m_Appl_Cfg_B.e_u[i2];
            }

            // The three digital settings are copied by value.
            destCfg.m_Appl_Cfg_B.rec_dig_trig = sourceCfg.m_Appl_Cfg_B.rec_dig_trig;
            destCfg.m_Appl_Cfg_B.rec_dig_mod = sourceCfg.m_Appl_Cfg_B.rec_dig_mod;
            destCfg.m_Appl_Cfg_B.ext_dig_sns = sourceCfg.m_Appl_Cfg_B.ext_dig_sns;

            // This loops over NCHANS state-tag entries, while the setup methods construct only
            // entries 0 and 1. The lo and hi arrays become shared by reference.
            j = MainForm.CDLAppConfig.MaxLimit.NCHANS;
            for (int i2 = 0; i2 < j; ++i2)
            {
                destCfg.m_Appl_Cfg_B.st_tgs[i2].st_tg_lo = sourceCfg.m_Appl_Cfg_B.st_tgs[i2].st_tg_lo;
                destCfg.m_Appl_Cfg_B.st_tgs[i2].st_tg_hi = sourceCfg.m_Appl_Cfg_B.st_tgs[i2].st_tg_hi;
            }


        }



        /// <summary>Scale an integer value into A/D units
        /// </summary>
        public UInt32 AD_SCALE(int input)
        {
            // The value is shifted left 16 bits, then half the span (uint integer division) is
            // added so the division rounds to nearest. Example with the default span: 1000 << 16 =
            // 65,536,000; adding (13653 + 1) / 2 = 6827 gives 65,542,827; dividing by 13653 gives
            // 4800. The shift is done in int before widening, so the result is exact only for
            // input from 0 to 32767.
            return (UInt32)(((long)(input << 16) + (long)((AD_SPAN_US + 1) / 2)) / (long)AD_SPAN_US);
        }
        /// <summary>Scale an A/D value back into an integer value
        /// </summary>
        public int SCALE_AD(UInt32 input)
        {
            // This is the inverse of AD_SCALE: multiply by the span, add 32768 (half of 65536) so
            // the shift rounds to nearest, then shift right 16. Example: 4800 * 13653 =
            // 65,534,400; adding 32768 gives 65,567,168; shifting right 16 gives 1000, so
            // AD_SCALE(1000) round-trips. The product is uint arithmetic, so input above about
            // 314,579 wraps.
            return (int)(((input * AD_SPAN_US) + 32768) >> 16);
        }
	}
}
