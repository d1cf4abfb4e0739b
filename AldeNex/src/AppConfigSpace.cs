/*
 * Builds the default application configuration for a device under test, resets part of it in
 * place, copies one configuration into another, and converts values between a plain integer and a
 * fixed-point form. SetupAppConfig and SetupAppConfigB replace aDevice.CDLAppConfig's m_Appl_Cfg
 * and m_Appl_Cfg_B with newly allocated structures sized from MaxLimit. ReinitializeAppConfigB
 * writes the same B defaults into arrays that already exist. CopyConfig moves the configured
 * fields from a source to a destination, plus extra blocks for the two pressure display logger
 * names. AD_SCALE and SCALE_AD share the AD_SPAN_US field, which is the only state the class
 * keeps.
 */
using DCConfig;

namespace AldeNex
{
    public class AppConfigSpace
    {
        /// <summary>
        /// Span used as the divisor in AD_SCALE and the multiplier in SCALE_AD against a 65536
        /// base; it is public and writable, so changing it changes every unitsscale written
        /// afterwards.
        /// </summary>
        public uint AD_SPAN_US = 13653u; // LTB 4 Channels = 0.8138 factor. 

        /// <summary>
        /// Replaces m_Appl_Cfg with a fresh APPL_CFG filled with fixed defaults, dropping the
        /// previous object, so anything still holding the old reference will not see these values.
        /// MaxLimit must already be set, because it sizes the timer, channel and alarm arrays.
        /// </summary>
        public void SetupAppConfig(UUTDevice aDevice)
        {
            int i_chan;
            int i_alm;
            // ASCII encoding turns each tag literal into one byte per character, which is the form
            // the configuration's byte-array fields hold.
            System.Text.Encoding ecoding = System.Text.Encoding.ASCII;

            aDevice.CDLAppConfig.m_Appl_Cfg = new DCConfig.AppConfig.APPL_CFG();
            aDevice.CDLAppConfig.m_Appl_Cfg.l_basetime = 172790;            //= Midnight Jan 2, 2000
            aDevice.CDLAppConfig.m_Appl_Cfg.sw_timzone = -(5 * 60);         //= -5 hrs from mean liberal timerzone time
            aDevice.CDLAppConfig.m_Appl_Cfg.w_scanper = 1;                  //Scan Period = 1 sec
            aDevice.CDLAppConfig.m_Appl_Cfg.w_sampleper = 5;                //Log Rate = 5 sec
            aDevice.CDLAppConfig.m_Appl_Cfg.w_sampleoffset = 0;	            //Log Rate Offset = 0 sec
            aDevice.CDLAppConfig.m_Appl_Cfg.w_altsampleper = 1;             //Therm Trig Logging interval = 1 sec
            aDevice.CDLAppConfig.m_Appl_Cfg.w_rec_mod_trig = 0;             //Record Conditions: Continual recording
            aDevice.CDLAppConfig.m_Appl_Cfg.w_altsamppertrig = 0;	        //Alt Log Rate Trigger = 0.1F Ch 1
            aDevice.CDLAppConfig.m_Appl_Cfg.w_E2flushper = 50;              //EEprom Data Flush Period (minutes) = 50
            aDevice.CDLAppConfig.m_Appl_Cfg.w_LCDfunct = 0x0F;              //LCD enable value
            aDevice.CDLAppConfig.m_Appl_Cfg.b_LCDto = 10;                   //LCD Time-out in seconds => 10 seconds
            aDevice.CDLAppConfig.m_Appl_Cfg.b_buttonfunct = 0;               //Button Status Function
            aDevice.CDLAppConfig.m_Appl_Cfg.b_LEDfunct = 0;                 //LED function
            aDevice.CDLAppConfig.m_Appl_Cfg.b_LEDblnkper = 0;               //LED Blink Period in halfsec => 0

            // The timer array length comes from NTIMRS, but only indices 0 and 1 are filled below,
            // so NTIMRS must be at least 2; any further entries keep their default value.
            i_chan = aDevice.CDLAppConfig.MaxLimit.NTIMRS;
            aDevice.CDLAppConfig.m_Appl_Cfg.timr = new DCConfig.CData.TIMR[i_chan];

            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0] = new DCConfig.CData.TIMR();
            // The start time is 172800 divided by BASEPERIOD, minus one, then cast to uint, so it
            // is counted in BASEPERIOD units and BASEPERIOD must be nonzero; a BASEPERIOD of 2,
            // for example, would give 86399.
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].l_starttime = (uint)(172800 / aDevice.CDLAppConfig.MaxLimit.BASEPERIOD - 1); //= 4 am on Sunday (Jan 2, 2000)
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_repmodulo = 20; //= LS Timer1 start repeat every 20 Days
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].w_holdper = 10; //Hold period => 10 Days
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_daysofwk = 0; //Repmodulo, hold in days of week
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[0].b_ctl = 0; //Timer Control

            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1] = new DCConfig.CData.TIMR();
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1].l_starttime = 0; //= Midnight Dec31 1999
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_repmodulo = 0; //= No Timer2 start repeat
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1].w_holdper = 0; //Hold Period => 0
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_daysofwk = 0; //Repmodulo, hold in days of week
            aDevice.CDLAppConfig.m_Appl_Cfg.timr[1].b_ctl = 0; //Timer Control

            // i_alm is reused here as a plain size holder: UNITTAGSZ plus one slot.
            i_alm = aDevice.CDLAppConfig.MaxLimit.UNITTAGSZ;
            i_alm = i_alm + 1;
            aDevice.CDLAppConfig.m_Appl_Cfg.b_unittag = new byte[i_alm];
            // GetBytes returns a new array as long as the padded literal, so the final length of
            // b_unittag is set by the literal, not by the size computed above.
            aDevice.CDLAppConfig.m_Appl_Cfg.b_unittag = ecoding.GetBytes("Unit Tag            ");

            //Channel configuration Parameters
            i_chan = aDevice.CDLAppConfig.MaxLimit.NCHANS;
            // The channel array is sized from NCHANS, but only channels 0 and 1 are configured
            // below, so NCHANS must be at least 2.
            aDevice.CDLAppConfig.m_Appl_Cfg.ch = new DCConfig.CData.CHAN[i_chan];

            aDevice.CDLAppConfig.m_Appl_Cfg.ch[0] = new DCConfig.CData.CHAN();
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_proctyp = 1; //= a normal channel
            //Translate string to Byte = "CHAN 1";
            i_alm = aDevice.CDLAppConfig.MaxLimit.CHTAGSZ;
            i_alm = i_alm + 1;
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = new byte[i_alm];
            // As with the unit tag, the stored tag becomes the 10-byte padded literal; i_alm still
            // holds CHTAGSZ plus one and is reused for the second channel.
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[0].b_chtag = ecoding.GetBytes("Chan 1    ");
                        
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[1] = new DCConfig.CData.CHAN();
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_proctyp = 3; //= battery voltage channel
            //Translate string to Byte = "CHAN 2";
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = new byte[i_alm];
            aDevice.CDLAppConfig.m_Appl_Cfg.ch[1].b_chtag = ecoding.GetBytes("Chan 2    ");

            //Configure Alarms Parameters
            i_alm = aDevice.CDLAppConfig.MaxLimit.NALMS;
            // i_alm now holds the alarm count, and i_chan is reused as the loop index over alarms,
            // not as a channel number.
            aDevice.CDLAppConfig.m_Appl_Cfg.alm = new DCConfig.CData.ALM[i_alm];
            for (i_chan = 0; i_chan < i_alm; i_chan++)
            {
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan] = new DCConfig.CData.ALM();
                // Every alarm gets a zero setpoint, deadband, hold period and control byte, so no
                // alarm keeps values from an earlier configuration.
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan].w_setpoint = 0;         //disable Alarm
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan].w_deadband = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan].w_holdper = 0;          //Hold Period
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan].b_ctl_ch = 0;           //disable polarity (sets to 0) and output (doesn't set)                            
                aDevice.CDLAppConfig.m_Appl_Cfg.alm[i_chan].b_Pad = 0;              
            }
        }

        /// <summary>
        /// Replaces m_Appl_Cfg_B with a fresh APPL_CFG_B and sizes its arrays from MaxLimit.
        /// ReinitializeAppConfigB writes the same values without reallocating, so a changed default
        /// has to be made in both methods.
        /// </summary>
        public void SetupAppConfigB(UUTDevice aDevice)
        {
            int i;
            System.Text.Encoding ecoding = System.Text.Encoding.ASCII;

            aDevice.CDLAppConfig.m_Appl_Cfg_B = new DCConfig.AppConfig.APPL_CFG_B();

            //Initalize the A2D stuff
            aDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel = new byte[aDevice.CDLAppConfig.MaxLimit.NCHANS];
            for (i = 0; i < aDevice.CDLAppConfig.MaxLimit.NCHANS; i++)
            {
                // Channel index i maps to input i+1, so channel 0 reads input 1 and channel 1
                // reads input 2.
                aDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);	//Set input channels of the product to the 1st set channels of the LTB
            }

            //initialize external input Params
            aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp = new DCConfig.CData.EXT_INP_PARAMS[aDevice.CDLAppConfig.MaxLimit.NEXTINPS];
            for (i = 0; i < aDevice.CDLAppConfig.MaxLimit.NEXTINPS; i++)
            {
                // Each external input gets input type 0xFF, one decimal place, zero offset, icon 0
                // and the scale produced by AD_SCALE(1000).
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 0xFF;
                //has to be 1 to AE.FIX.DECPT=10
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = 1;
                // With the default span, AD_SCALE(1000) is (1000*65536 + 6827) / 13653 = 65542827
                // / 13653, which gives 4800 after integer division.
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);

                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0;
            }

            //initialize Gated counter
            aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr = new DCConfig.CData.GATED_CNTR[aDevice.CDLAppConfig.MaxLimit.NGCNTRS];
            // Each gated counter has its gate, reset and clock selections cleared to 0.
            for (i = 0; i < aDevice.CDLAppConfig.MaxLimit.NGCNTRS; i++)
            {
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = 0;
            }

            //initializing Unit texts
            aDevice.CDLAppConfig.m_Appl_Cfg_B.e_u = new DCConfig.CData.EUNITSTXT[aDevice.CDLAppConfig.MaxLimit.NCHANS];
            for (i = 0; i < aDevice.CDLAppConfig.MaxLimit.NCHANS; i++)
            {
                // A new EUNITSTXT is created for each channel, and each gets its own byte array
                // from GetBytes. The trailing \0 makes that array six bytes long, including the
                // terminator.
                DCConfig.CData.EUNITSTXT unitText = new DCConfig.CData.EUNITSTXT();
                unitText.e_units = ecoding.GetBytes("units\0");
                aDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i] = unitText;
            }

            // The digital record trigger, record mode and external digital sense values are all
            // cleared.
            aDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            aDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

            // The state tag array is sized from NCHANS, but only entries 0 and 1 are filled, again
            // assuming at least two channels.
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs = new DCConfig.CData.CH_STATETAGS[aDevice.CDLAppConfig.MaxLimit.NCHANS];
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0] = new DCConfig.CData.CH_STATETAGS();
            // Each ST_TAGSZ+1 buffer is replaced at once by GetBytes, so each state tag ends up
            // five bytes long: four characters plus the nul terminator.
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = new byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = ecoding.GetBytes("1 on\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = new byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = ecoding.GetBytes("1OFF\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1] = new DCConfig.CData.CH_STATETAGS();
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = new byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = ecoding.GetBytes("2 on\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = new byte[aDevice.CDLAppConfig.MaxLimit.ST_TAGSZ + 1];
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = ecoding.GetBytes("2OFF\0");

        }

        /// <summary>
        /// Resets m_Appl_Cfg_B in place, looping over the lengths of the arrays already present
        /// instead of MaxLimit, so SetupAppConfigB or an equivalent must have run first. A null
        /// array, or a null st_tgs entry 0 or 1, makes it throw. Because the arrays are not
        /// reallocated, other references to them see the new values.
        /// </summary>
        public void ReinitializeAppConfigB(UUTDevice aDevice)
        {
            int i;
            System.Text.Encoding ecoding = System.Text.Encoding.ASCII;

            //Initalize the A2D stuff
            for (i = 0; i < aDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel.Length; i++)
            {
                    // Same i to i+1 input mapping as in SetupAppConfigB.
                    aDevice.CDLAppConfig.m_Appl_Cfg_B.inp_sel[i] = (byte)(i + 1);	//Set input channels of the product to the 1st set channels of the LTB
            }

            //initialize external input Params
            for (i = 0; i < aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp.Length; i++)
            {
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].inputtyp = 0xFF;
                //has to be 1 to AE.FIX.DECPT=10
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].decpt = 1;
                // Gives the same 4800 scale as SetupAppConfigB, as long as AD_SPAN_US is
                // unchanged.
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsscale = AD_SCALE(1000);

                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].unitsoffset = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_inp[i].icon_sel = 0;
            }

            //initialize Gated counter
            for (i = 0; i < aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr.Length; i++)
            {
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].gate = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].reset = 0;
                aDevice.CDLAppConfig.m_Appl_Cfg_B.g_cntr[i].inp_clk = 0;
            }

            //initializing Unit texts
            for (i = 0; i < aDevice.CDLAppConfig.m_Appl_Cfg_B.e_u.Length; i++)
            {
                // Only each element's e_units bytes are replaced; the EUNITSTXT elements
                // themselves are not recreated.
                aDevice.CDLAppConfig.m_Appl_Cfg_B.e_u[i].e_units = ecoding.GetBytes("units\0");
            }

            aDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_trig = 0;
            aDevice.CDLAppConfig.m_Appl_Cfg_B.rec_dig_mod = 0;
            aDevice.CDLAppConfig.m_Appl_Cfg_B.ext_dig_sns = 0;

            // State tags 0 and 1 get new byte arrays, and any other st_tgs entries are left
            // untouched.
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_lo = ecoding.GetBytes("1 on\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[0].st_tg_hi = ecoding.GetBytes("1OFF\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_lo = ecoding.GetBytes("2 on\0");
            aDevice.CDLAppConfig.m_Appl_Cfg_B.st_tgs[1].st_tg_hi = ecoding.GetBytes("2OFF\0");
        }

        /// <summary>
        /// Copy content of sourceCfg into destCfg and sourceCfg_C into destCfg_C and sourceOutputScale into destOuput Scale
        /// </summary>
        /// <param name="aDevice"></param>
        /// <param name="sourceCfg"></param>
        /// <param name="destCfg"></param>
        /// <param name="sourceCfg_C"></param>
        /// <param name="destCfg_C"></param>
        /// <param name="sourceOutputScale"></param>
        /// <param name="destOutputScale"></param>
        public void CopyConfig(UUTDevice aDevice, DCConfig.AppConfig sourceCfg,
                                                  DCConfig.AppConfig destCfg,
                                                  CData.APPL_CFG_C sourceCfg_C,
                                                  CData.APPL_CFG_C destCfg_C,
                                                  CData.OUTPUT_SCALE sourceOutputScale,
                                                  CData.OUTPUT_SCALE destOutputScale)
        {
            //APP_CFG_COM
            destCfg.m_Appl_Cfg.l_basetime = sourceCfg.m_Appl_Cfg.l_basetime;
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
            destCfg.m_Appl_Cfg.b_buttonfunct = sourceCfg.m_Appl_Cfg.b_buttonfunct ;
            destCfg.m_Appl_Cfg.b_LEDfunct = sourceCfg.m_Appl_Cfg.b_LEDfunct;
            destCfg.m_Appl_Cfg.b_LEDblnkper = sourceCfg.m_Appl_Cfg.b_LEDblnkper;



            //TIMR
            destCfg.m_Appl_Cfg.timr[0].l_starttime = sourceCfg.m_Appl_Cfg.timr[0].l_starttime;
            // Only timers 0 and 1 are copied, the two that SetupAppConfig fills, so both
            // configurations need at least two timer entries.
            destCfg.m_Appl_Cfg.timr[0].w_repmodulo = sourceCfg.m_Appl_Cfg.timr[0].w_repmodulo;
            destCfg.m_Appl_Cfg.timr[0].w_holdper = sourceCfg.m_Appl_Cfg.timr[0].w_holdper;
            destCfg.m_Appl_Cfg.timr[0].b_daysofwk = sourceCfg.m_Appl_Cfg.timr[0].b_daysofwk;
            destCfg.m_Appl_Cfg.timr[0].b_ctl  = sourceCfg.m_Appl_Cfg.timr[0].b_ctl;

            destCfg.m_Appl_Cfg.timr[1].l_starttime = sourceCfg.m_Appl_Cfg.timr[1].l_starttime;
            destCfg.m_Appl_Cfg.timr[1].w_repmodulo = sourceCfg.m_Appl_Cfg.timr[1].w_repmodulo;
            destCfg.m_Appl_Cfg.timr[1].w_holdper = sourceCfg.m_Appl_Cfg.timr[1].w_holdper;
            destCfg.m_Appl_Cfg.timr[1].b_daysofwk = sourceCfg.m_Appl_Cfg.timr[1].b_daysofwk;
            destCfg.m_Appl_Cfg.timr[1].b_ctl = sourceCfg.m_Appl_Cfg.timr[1].b_ctl;

            //UUT Info
            destCfg.m_Appl_Cfg.b_unittag = sourceCfg.m_Appl_Cfg.b_unittag;

            //Channel configuration Parameters
            destCfg.m_Appl_Cfg.ch[0].b_proctyp = sourceCfg.m_Appl_Cfg.ch[0].b_proctyp;
            // Byte-array fields such as b_chtag and b_unittag are assigned by reference. After the
            // copy, source and destination share the same arrays, so an in-place edit to one shows
            // in the other.
            destCfg.m_Appl_Cfg.ch[0].b_chtag = sourceCfg.m_Appl_Cfg.ch[0].b_chtag;

            destCfg.m_Appl_Cfg.ch[1].b_proctyp = sourceCfg.m_Appl_Cfg.ch[1].b_proctyp;
            destCfg.m_Appl_Cfg.ch[1].b_chtag = sourceCfg.m_Appl_Cfg.ch[1].b_chtag;

            //Configure Alarms Parameters
            int i_alm = aDevice.CDLAppConfig.MaxLimit.NALMS;
            // The loop bound comes from aDevice.CDLAppConfig.MaxLimit, not from sourceCfg or
            // destCfg, so both must hold alarm arrays at least NALMS long.
            for (int i_chan = 0; i_chan < i_alm; i_chan++)
            {
                destCfg.m_Appl_Cfg.alm[i_chan].w_setpoint = sourceCfg.m_Appl_Cfg.alm[i_chan].w_setpoint;
                destCfg.m_Appl_Cfg.alm[i_chan].w_deadband = sourceCfg.m_Appl_Cfg.alm[i_chan].w_deadband;
                destCfg.m_Appl_Cfg.alm[i_chan].w_holdper = sourceCfg.m_Appl_Cfg.alm[i_chan].w_holdper;
                destCfg.m_Appl_Cfg.alm[i_chan].b_ctl_ch =  sourceCfg.m_Appl_Cfg.alm[i_chan].b_ctl_ch;
                destCfg.m_Appl_Cfg.alm[i_chan].b_Pad = sourceCfg.m_Appl_Cfg.alm[i_chan].b_Pad;
            }

            //APP_CFG_B

            int ii = aDevice.CDLAppConfig.MaxLimit.NCHANS;
            // The B section follows the same rule: inp_sel, e_u and st_tgs are walked to the
            // device's NCHANS, ext_inp to NEXTINPS and g_cntr to NGCNTRS.
            for (int i = 0; i < ii; i++)
            {
                destCfg.m_Appl_Cfg_B.inp_sel[i] = sourceCfg.m_Appl_Cfg_B.inp_sel[i];
            }

            //initialize external input Params
            ii = aDevice.CDLAppConfig.MaxLimit.NEXTINPS;
            for (int i = 0; i < ii; i++)
            {
                destCfg.m_Appl_Cfg_B.ext_inp[i].inputtyp = sourceCfg.m_Appl_Cfg_B.ext_inp[i].inputtyp;
                destCfg.m_Appl_Cfg_B.ext_inp[i].decpt = sourceCfg.m_Appl_Cfg_B.ext_inp[i].decpt;
                destCfg.m_Appl_Cfg_B.ext_inp[i].unitsscale = sourceCfg.m_Appl_Cfg_B.ext_inp[i].unitsscale;

                destCfg.m_Appl_Cfg_B.ext_inp[i].unitsoffset = sourceCfg.m_Appl_Cfg_B.ext_inp[i].unitsoffset;
                destCfg.m_Appl_Cfg_B.ext_inp[i].icon_sel = sourceCfg.m_Appl_Cfg_B.ext_inp[i].icon_sel;
            }

            //initialize Gated counter
            ii = aDevice.CDLAppConfig.MaxLimit.NGCNTRS;
            for (int i = 0; i < ii; i++)
            {
                destCfg.m_Appl_Cfg_B.g_cntr[i].gate = sourceCfg.m_Appl_Cfg_B.g_cntr[i].gate;
                destCfg.m_Appl_Cfg_B.g_cntr[i].reset = sourceCfg.m_Appl_Cfg_B.g_cntr[i].reset;
                destCfg.m_Appl_Cfg_B.g_cntr[i].inp_clk = sourceCfg.m_Appl_Cfg_B.g_cntr[i].inp_clk;
            }

            //initializing Unit texts
            ii = aDevice.CDLAppConfig.MaxLimit.NCHANS;
            for (int i = 0; i < ii; i++)
            {
                destCfg.m_Appl_Cfg_B.e_u[i] = sourceCfg.m_Appl_Cfg_B.e_u[i];
            }

            destCfg.m_Appl_Cfg_B.rec_dig_trig = sourceCfg.m_Appl_Cfg_B.rec_dig_trig;
            destCfg.m_Appl_Cfg_B.rec_dig_mod = sourceCfg.m_Appl_Cfg_B.rec_dig_mod;
            destCfg.m_Appl_Cfg_B.ext_dig_sns = sourceCfg.m_Appl_Cfg_B.ext_dig_sns;

            ii = aDevice.CDLAppConfig.MaxLimit.NCHANS;

            for (int i = 0; i < ii; i++)
            {
                // State tags are copied for all NCHANS entries, while the setup methods fill only
                // two. The tag byte arrays end up shared between source and destination.
                destCfg.m_Appl_Cfg_B.st_tgs[i].st_tg_lo = sourceCfg.m_Appl_Cfg_B.st_tgs[i].st_tg_lo;
                destCfg.m_Appl_Cfg_B.st_tgs[i].st_tg_hi = sourceCfg.m_Appl_Cfg_B.st_tgs[i].st_tg_hi;
            }

            // The C block (units, lock, date format, decimal places, averaging and both menu
            // lists) is copied only for the two pressure display logger names; for any other
            // logger, destCfg_C is left as it was.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYLOGGER ||
                aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                destCfg_C.defaultUnit = sourceCfg_C.defaultUnit;
                destCfg_C.availableUnits = sourceCfg_C.availableUnits;
                destCfg_C.LockAdmin = sourceCfg_C.LockAdmin;
                destCfg_C.DateFormat = sourceCfg_C.DateFormat;
                destCfg_C.DecimalPlaces = sourceCfg_C.DecimalPlaces;
                destCfg_C.DisplayAverage = sourceCfg_C.DisplayAverage;
                
                // Menu lists are copied one element at a time up to the source length, so each
                // destination list must be at least as long; any extra destination entries keep
                // their values.
                for (int i = 0; i < sourceCfg_C.NormalMenuList.Length; i++)
                {
                    destCfg_C.NormalMenuList[i] = sourceCfg_C.NormalMenuList[i];
                }

                for (int i = 0; i < sourceCfg_C.AdminMenuList.Length; i++)
                {
                    destCfg_C.AdminMenuList[i] = sourceCfg_C.AdminMenuList[i];
                }
            }

            // The output scale is copied only for the transmitter variant, which therefore
            // receives both the C block above and these two scale values.
            if (aDevice.m_UUT_Info.m_LoggerName == AppDataStructureClass.PRESSUREDISPLAYTRANSMITTERLOGGER)
            {
                destOutputScale.full_scale = sourceOutputScale.full_scale;
                destOutputScale.zero_scale = sourceOutputScale.zero_scale;
            }
        }

        /// <summary>
        /// Converts to fixed point by multiplying by 65536 and dividing by AD_SPAN_US. Half the
        /// span is added first, so the result rounds to nearest instead of truncating: an input of
        /// 1 gives (65536 + 6827) / 13653 = 72363 / 13653 = 5.
        /// </summary>
        public uint AD_SCALE(int input)
        {
            return (uint)(((input * 65536) + ((AD_SPAN_US + 1) / 2)) / AD_SPAN_US);
        }

        /// <summary>
        /// Reverse of AD_SCALE: multiplies by AD_SPAN_US, adds 32768 (half of 65536) and shifts
        /// right 16 bits, which divides by 65536 rounded to nearest. For example, 4800 gives
        /// (65534400 + 32768) &gt;&gt; 16 = 65567168 / 65536 = 1000, so AD_SCALE(1000) comes back
        /// as 1000.
        /// </summary>
        public int SCALE_AD(uint input)
        {
            return (int)(((input * AD_SPAN_US) + 32768) >> 16);
        }
    }
}
