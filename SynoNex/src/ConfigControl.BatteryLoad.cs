/*
 * Scores the configured logger settings into a load figure from 0 to 24 and shows that figure by
 * making exactly one of twenty-four picture boxes visible. The method reads the channel and alarm
 * tab pages, the sample rate from GetSampleRate, the LCD timeout and the LED settings. It adds
 * points for each of these, with faster rates and more active features adding more. Processed
 * channel data or any enabled alarm overrides the sample rate before scoring. Any exception thrown
 * along the way is shown in a message box, and the bar is then left as it was.
 */
using System;
using System.Windows.Forms;
using System.Management;
using ElneRel;
using System.IO.Ports;

namespace SynoNex
{
    public partial class ConfigControl : UserControl
    {
        // calculates the power bar graph for lifetime estimate
        public void CalculateBatteryLoad()
        {
            // Every cast, parse and control lookup below sits inside this try. A tab whose first
            // control is not the expected type, or an LED rate that will not parse, ends the
            // method in the catch before the switch runs. In that case no picture box visibility
            // changes.
            try
            {
                // The same counter is reused by the three loops over the channel and alarm tabs.
                int x;
                // Running load score. Each setting adds its points here, and the total is clamped
                // to 24 before it picks a picture box. Higher totals come from faster sample and
                // LED rates, more enabled channels, the channel 0 bias and longer LCD timeouts.
                long powerbar = 0;
                // Starts true, so when there are no channel tabs the data counts as unprocessed
                // and the real sample rate is kept.
                bool isunprocessed = true;
                // Starts false, so when there are no alarm tabs no alarm counts as enabled.
                bool isalarmenabled = false;
                // The value is cast to long so the range tests below compare whole numbers. The
                // existing range comments read it as seconds, so 1800 is 30 minutes.
                long samplerate = (long)GetSampleRate();

                // scan all channel tabs for processed/unprocessed channel data
                for (x = 0; x < chantabControl.TabPages.Count; x++)
                {
                    // Each channel tab is expected to hold a ChanConfig as its first control. If
                    // it holds something else, the cast throws and the catch shows the message.
                    if (((ChanConfig)chantabControl.TabPages[x].Controls[0]).unprocbtn.Checked == true)
                    {
                        // This is set again for every checked tab. It ends true only if every tab
                        // has its unprocessed button checked, because the first unchecked one
                        // breaks out below.
                        isunprocessed = true;
                    }
                    else
                    {
                        // One channel with processed data is enough to force the fixed rate below,
                        // so the loop stops here.
                        isunprocessed = false;
                        // Leaving the loop keeps the false value instead of letting a later
                        // checked tab set it back to true.
                        break;
                    }
                }
                // scan all alarm channel tabs for any alarm enabled
                for (x = 0; x < alarmtabControl.TabPages.Count; x++)
                {
                    // Each alarm tab is expected to hold an AlarmConfig as its first control. Only
                    // its enable checkbox is read.
                    if (((AlarmConfig)alarmtabControl.TabPages[x].Controls[0]).enablecheckBox.Checked ==
                    true)
                    {
                        // A single enabled alarm is enough to force the fixed rate.
                        isalarmenabled = true;
                        // The remaining alarm tabs cannot change the result, so the scan stops.
                        break;
                    }
                }

                // Both flags are already computed, so the non-short-circuit | gives the same
                // result as ||.
                if ((isunprocessed == false) | (isalarmenabled == true))	// processed chan data or alarms
                {   // the logger will operate at sample rate of 2 sec
                    // The forced value of 2 falls into the final else of the range chain below, so
                    // it always adds 9 points, the highest sample-rate score. For example, a
                    // configured rate of 3600 would add only 1 point, but with an alarm enabled it
                    // adds 9.
                    samplerate = 2;
                }

                // sample rate bar graph reflection
                if (samplerate > 1800)	// >30		Min
                    powerbar += 1;
                else if ((samplerate >= 600) && (samplerate <= 1800)) // 10-30 Min
                    powerbar += 3;
                else if ((samplerate >= 121) && (samplerate <= 598))	// >120-599 Sec
                    powerbar += 5;
                else if ((samplerate >= 60) && (samplerate <= 120))	// 60-120 Sec
                    powerbar += 7;
                else if ((samplerate >= 30) && (samplerate <= 58))	// 30-59 Sec
                    powerbar += 8;
                else	// 2-29 Sec
                    powerbar += 9;

                // get # of chan enabled
                for (x = 0; x < chantabControl.Controls.Count; x++)
                {
                    // For a TabControl, the Controls collection holds its tab pages, so this walks
                    // the same channel tabs as the first loop. Each page's first control is cast
                    // to ChanConfig again.
                    ChanConfig chanconfig = (ChanConfig)chantabControl.Controls[x].Controls[0];
                    // Each enabled channel adds one point. With four enabled channels this loop
                    // adds 4.
                    if (chanconfig.enabledcheckBox.Checked == true)	// if enabled
                        powerbar++;
                    // Only the first channel's bias checkbox is tested. It adds 3 points whether
                    // or not that channel is enabled. For example, channel 0 enabled with bias
                    // adds 1 + 3 = 4 points.
                    if ((x == 0) && (chanconfig.digitalbiascheckBox.Checked == true)) // if 12vdc bias enabled
                        // chan0
                        powerbar += 3;

                }

                // LCD backlight timeout
                if (lcdtimeoutcomboBox.SelectedIndex == 0)
                    powerbar++;
                else if (lcdtimeoutcomboBox.SelectedIndex == 1)
                    powerbar += 2;
                else
                    powerbar += 3;

                // LED ENABLE CHECKBOX
                if (ledoffcheckBox.Checked == false)
                {
                    // When no LED rate is selected, the LED adds no points, the same as when the
                    // LED is switched off.
                    if (ledratecomboBox.SelectedItem != null)
                    {
                        // The selected item is cast to string and parsed as a 16-bit integer. A
                        // non-string item, non-numeric text or a value outside the Int16 range
                        // throws into the catch, so the bar is not updated.
                        int ledrate = System.Int16.Parse((string)ledratecomboBox.SelectedItem);
                        // The slowest LED rates score least. For example, 55 adds 5 points, 30
                        // adds 7, and 10 adds 9 through the final else.
                        if ((ledrate >= 52) && (ledrate <= 60))	// >50-60 Sec is slowest
                            powerbar += 5;
                        else if ((ledrate >= 16) && (ledrate <= 50))	// 16-50 Sec
                            powerbar += 7;
                        else	// 2-15 Sec is fastest
                            powerbar += 9;
                    }
                }

                // The highest total is 9 for the sample rate, 9 for the LED, 3 for the LCD and 3
                // for the bias, plus one point per enabled channel, so it can pass 24. Without
                // this clamp a total such as 28 would match no case below and leave the previous
                // bar showing.
                if (powerbar > 24)
                    powerbar = 24;

                // show estimated power bar in the config form
                switch (powerbar)
                {
                    // Scores 0 and 1 share this branch. Only the first box is shown, and each case
                    // in this switch hides the other twenty-three.
                    case 0:
                    case 1:
                        // Every case sets all twenty-four boxes, so whichever box an earlier call
                        // left visible is hidden again.
                        pwrbar1pictureBox.Visible = true;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        // Each case ends with break, so only one visibility pattern is applied per
                        // call.
                        break;
                    // Rate 3600 (1) with no channels enabled, LCD index 0 (1) and the LED off (0)
                    // gives 1 + 1 = 2.
                    case 2:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = true;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 3600 (1), one enabled channel (1) and LCD index 0 (1) with the LED off
                    // gives 3.
                    case 3:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = true;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 900 (3) with no channels, LCD index 0 (1) and the LED off gives 3 + 1 =
                    // 4.
                    case 4:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = true;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 900 (3), one enabled channel (1) and LCD index 0 (1) gives 5.
                    case 5:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = true;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 300 (5) and LCD index 0 (1), with no channels and the LED off, gives 6.
                    case 6:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = true;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 300 (5) and LCD index 1 (2) gives 7.
                    case 7:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = true;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 90 (7) and LCD index 0 (1) gives 8.
                    case 8:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = true;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 45 (8) and LCD index 0 (1) gives 9.
                    case 9:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = true;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Any channel with processed data forces the rate to 2 (9), and LCD index 0
                    // (1) then gives 10 whatever rate was configured.
                    case 10:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = true;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 3600 (1), an LED rate of 10 (9) and one enabled channel (1) with LCD
                    // index 0 would give 12. With LCD index 0 and no channels it gives 1 + 9 + 1 =
                    // 11.
                    case 11:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = true;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 3600 (1), an LED rate of 30 (7), two enabled channels (2) and LCD index
                    // 1 (2) gives 12.
                    case 12:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = true;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 900 (3), an LED rate of 55 (5), two enabled channels (2) with bias on
                    // channel 0 (3) and LCD index 0 (1) would give 14. With no bias and an LCD
                    // index of 2 or more (3) it gives 13.
                    case 13:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = true;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 300 (5), an LED rate of 55 (5), two enabled channels (2) and LCD index
                    // 1 (2) gives 14.
                    case 14:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = true;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 90 (7), an LED rate of 55 (5) and an LCD index of 2 or more (3) gives
                    // 15.
                    case 15:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = true;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // An enabled alarm forces the rate score to 9. With an LED rate of 55 (5) and
                    // LCD index 1 (2) that gives 16.
                    case 16:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = true;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 900 (3), two enabled channels (2) with bias on channel 0 (3), LCD index
                    // 1 (2) and an LED rate of 30 (7) gives 17.
                    case 17:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = true;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // An enabled alarm (9), an LED rate of 30 (7) and LCD index 1 (2) gives 18.
                    case 18:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = true;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Processed channel data (9), an LED rate of 10 (9) and LCD index 0 (1) gives
                    // 19.
                    case 19:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = true;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Rate 45 (8), an LED rate of 10 (9) and an LCD index of 2 or more (3) gives
                    // 20.
                    case 20:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = true;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // Forced rate (9), an LED rate of 10 (9) and an LCD index of 2 or more (3)
                    // gives 21.
                    case 21:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = true;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // The same settings as 21 plus one enabled channel (1) give 22.
                    case 22:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = true;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // The same settings as 21 plus two enabled channels (2) give 23.
                    case 23:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = true;
                        pwrbar24pictureBox.Visible = false;
                        break;
                    // This case also covers every total above 24 after the clamp. For example,
                    // forced rate (9), LED rate 10 (9), LCD index 2 or more (3), bias on channel 0
                    // (3) and four enabled channels (4) sum to 28 and show this box.
                    case 24:
                        pwrbar1pictureBox.Visible = false;
                        pwrbar2pictureBox.Visible = false;
                        pwrbar3pictureBox.Visible = false;
                        pwrbar4pictureBox.Visible = false;
                        pwrbar5pictureBox.Visible = false;
                        pwrbar6pictureBox.Visible = false;
                        pwrbar7pictureBox.Visible = false;
                        pwrbar8pictureBox.Visible = false;
                        pwrbar9pictureBox.Visible = false;
                        pwrbar10pictureBox.Visible = false;
                        pwrbar11pictureBox.Visible = false;
                        pwrbar12pictureBox.Visible = false;
                        pwrbar13pictureBox.Visible = false;
                        pwrbar14pictureBox.Visible = false;
                        pwrbar15pictureBox.Visible = false;
                        pwrbar16pictureBox.Visible = false;
                        pwrbar17pictureBox.Visible = false;
                        pwrbar18pictureBox.Visible = false;
                        pwrbar19pictureBox.Visible = false;
                        pwrbar20pictureBox.Visible = false;
                        pwrbar21pictureBox.Visible = false;
                        pwrbar22pictureBox.Visible = false;
                        pwrbar23pictureBox.Visible = false;
                        pwrbar24pictureBox.Visible = true;
                        break;
                }
            }
            catch (Exception exp)
            {
                // Only the exception text is shown and the method returns. Control visibility set
                // before the failure stays as it was, so the bar may still show the result of an
                // earlier call.
                MessageBox.Show(exp.Message);
            }
        }
    }
}
