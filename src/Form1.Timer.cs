/*
 * Converts raw device values into millisecond text, and drives the form's periodic work with a
 * timer tick. On closing, it saves four settings to Init.txt and sends two final commands. Each
 * tick advances shared counters and runs countdowns that send a slider or table value to the
 * device through TX_ISR once the countdown expires. Each tick also runs retry loops that resend
 * OBD or bootloader commands until their attempts run out, blinks the error labels and moves the
 * map marker. It then colours the link indicator and, only if the port is usable, polls and calls
 * RX_ISR. The command byte arrays such as Cmd05 are shared buffers that each block refills just
 * before its own send.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using GraphLib;
using Drabetra.Properties;

namespace Drabetra
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Turns a count of tenth-milliseconds into at most three characters plus " ms". For
        /// example, 15 gives 1.5, which becomes "1.5 ms", and 10 gives "1", which is padded to "1.0
        /// ms". Longer text is cut to three characters, so nothing past the first decimal of a
        /// single-digit result survives.
        /// </summary>
        public string StrMS01(UInt16 value)
        {
            // The product is a double, so the text uses the current culture's decimal separator
            // and may carry a long rounding tail that the three-character cut removes.
            string str = Convert.ToString(value * 0.1);
            int i = str.Length;
            if (i > 3)
                i = 3;
            // A whole single-digit result such as 0 has length 1, so ".0" is appended and the
            // length is set to 3 to show one decimal.
            if (i == 1)
            {
                i = 3;
                str = str + ".0";
            }
            return str.Substring(0, i) + " ms";
        }
        /// <summary>
        /// This is the signed form of the tenth-millisecond formatter. A negative text carries a
        /// leading minus, so its limits are one larger: a cut at 4 and padding at length 2. For
        /// example, -15 gives "-1.5 ms" and -10 gives "-1", which is padded to "-1.0 ms".
        /// </summary>
        public string StrMS01S(Int16 value)
        {
            string str = Convert.ToString(value * 0.1);
            int i = str.Length;
            if (value >= 0)
            {
                if (i > 3)
                    i = 3;
                if (i == 1)
                {
                    i = 3;
                    str = str + ".0";
                }
            }
            else
            {
                if (i > 4)
                    i = 4;
                if (i == 2)
                {
                    i = 4;
                    str = str + ".0";
                }
            }
            return str.Substring(0, i) + " ms";
        }
        /// <summary>
        /// Formats half-millisecond units with a cut at 4 and padding at length 2, which suits
        /// two-digit results. For example, 3 gives "1.5 ms", 20 gives "10", padded to "10.0 ms",
        /// and 25 gives "12.5 ms".
        /// </summary>
        public string StrMS05(UInt16 value)
        {
            string str = Convert.ToString(value * 0.5);
            int i = str.Length;
            if (i > 4)
                i = 4;
            if (i == 2)
            {
                i = 4;
                str = str + ".0";
            }
            return str.Substring(0, i) + " ms";
        }


        /// <summary>
        /// Saves settings and then signals the device before the form goes away. The file is
        /// written before any port activity, so the settings are stored even if the sends do not
        /// complete.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The false argument makes the writer overwrite Init.txt in the application folder
            // instead of appending. The four values land one per line in the order written below.
            StreamWriter swInit = new StreamWriter(Path.Combine(Application.StartupPath, "Init.txt"), false);
            swInit.WriteLine(SPort);
            swInit.WriteLine(SLanguage);
            swInit.WriteLine(Mask_OBD_config_W);
            swInit.WriteLine(Press_Type);
            swInit.Flush();
            swInit.Close();

            TX_ISR(Cmd69);
            TX_ISR(Cmd07);
            // Blocks the UI thread for 200 ms after the two sends, before the base close
            // continues.
            Thread.Sleep(200);

            base.OnClosing(e);

        }

        // Cycle
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Timer_01Sec feeds the every-fourth-tick poll at the end of this method. The br
            // counters drive label blinking, and Cnt_Comm is compared with 29 in boot mode.
            // Invalidate repaints the whole form on every tick.
            Timer_01Sec++;
            Invalidate();
            br1++;
            br2++;
            br3++;
            Cnt_Comm++;

            // This is the countdown pattern used throughout. A counter set elsewhere drops by one
            // per tick, and the command goes out on the tick it reads 1, after which it reaches 0
            // and the block goes idle. For example, a counter set to 5 sends on the fifth tick.
            // Setting the counter again before it reaches 1 postpones the send.
            if (Timer_OBDEClear > 0)
            {
                if (Timer_OBDEClear == 1)
                {
                    Cmd32[1] = 11;
                    Cmd32[2] = 1;
                    TX_ISR(Cmd32);
                }
                Timer_OBDEClear--;
            }

            // The same countdown applies to three more commands, each setting byte 2 of its own
            // buffer to 1 before sending.
            if (Timer_GPHigh > 0)
            {
                if (Timer_GPHigh == 1)
                {
                    Cmd2D[2] = 1;
                    TX_ISR(Cmd2D);
                }
                Timer_GPHigh--;
            }
            if (Timer_GPLow > 0)
            {
                if (Timer_GPLow == 1)
                {
                    Cmd2E[2] = 1;
                    TX_ISR(Cmd2E);
                }
                Timer_GPLow--;
            }
            if (Timer_OBDRPM > 0)
            {
                if (Timer_OBDRPM == 1)
                {
                    Cmd2F[2] = 1;
                    TX_ISR(Cmd2F);
                }
                Timer_OBDRPM--;
            }

            // This is the retry pattern. The Counter holds the remaining attempts and the Timeout
            // holds the ticks left in the current attempt. For example, with a counter of 3 and a
            // timeout of 20, Cmd2B is resent at ticks 20 and 40, and at tick 60 the counter
            // reaches 0 and FL_ReducerTemp is raised. The loop ends only there or when other code
            // changes the counter.
            if (CounterReducerTemp > 0)
            {
                TimeoutReducerTemp--;
                if (TimeoutReducerTemp == 0)
                {
                    CounterReducerTemp--;
                    if (CounterReducerTemp != 0)
                    {
                        TX_ISR(Cmd2B);
                        TimeoutReducerTemp = 20;
                    }
                    else
                    {
                        FL_ReducerTemp = true;
                    }
                }
            }


            // Errors

            if (SEParamLevel == 1)
            {
                // Bit 2 of br1 flips every four ticks, giving an eight-tick cycle. While
                // SEParamLevel is 1, the label is olive for br1 values 0 to 3 and yellow for 4 to
                // 7.
                if ((br1 & 0x04) == 0x00)
                {
                    LabelOneFourSE.BackgroundGradientColor1 = Color.Olive;
                    LabelOneFourSE.BackgroundGradientColor2 = Color.Olive;
                }
                else
                {
                    LabelOneFourSE.BackgroundGradientColor1 = Color.Yellow;
                    LabelOneFourSE.BackgroundGradientColor2 = Color.Yellow;
                }
            }

            // Each set bit of Mask_SysErrors makes its value label blink on the same eight-tick
            // cycle. A label whose bit is clear is not touched here and keeps its current
            // visibility.
            if ((Mask_SysErrors & 0x0001) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsRPMVal.Visible = true;
                else LabelSysErrorsRPMVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0002) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsPTVal.Visible = true;
                else LabelSysErrorsPTVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0004) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsGTVal.Visible = true;
                else LabelSysErrorsGTVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0008) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsDifPVal.Visible = true;
                else LabelSysErrorsDifPVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0010) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsVacuumVal.Visible = true;
                else LabelSysErrorsVacuumVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0020) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsVoltageVal.Visible = true;
                else LabelSysErrorsVoltageVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0080) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsReducerTempVal.Visible = true;
                else LabelSysErrorsReducerTempVal.Visible = false;
            }
            if ((Mask_SysErrors & 0x0100) != 0)
            {
                if ((br1 & 0x04) == 0x00) LabelSysErrorsRailTempVal.Visible = true;
                else LabelSysErrorsRailTempVal.Visible = false;
            }

            // The map label blinks on br3 only while the checkbox is checked, and it is forced
            // hidden otherwise.
            if (checkBoxUseMap.CheckState == CheckState.Checked)
            {
                if ((br3 & 0x04) == 0x00) labelMapUse.Visible = true;
                else labelMapUse.Visible = false;
            }
            else labelMapUse.Visible = false;


            // Timer_Cycle runs from 0 to 599 and then wraps back to 0.
            Timer_Cycle++;
            if (Timer_Cycle == 600) Timer_Cycle = 0;

            // In boot mode, Cnt_Comm reaching exactly 29 resets it and sets FL_Connected. That
            // flag turns the indicator green below and stops the Cmd1E/Cmd1D poll.
            if (FL_StartBoot)
            {
                if (Cnt_Comm == 29)
                {
                    Cnt_Comm = 0;
                    FL_Connected = true;
                }
            }

            // When the test countdown runs out, the info box shows "Time Out".
            if (Timer_OBDTest > 0)
            {
                if (Timer_OBDTest == 1)
                {
                    textBoxOBDTestInfo.Text = "Time Out";
                }
                Timer_OBDTest--;
            }

            // Cmd21 goes out when this countdown expires.
            if (Timer_OBDCorr > 0)
            {
                if (Timer_OBDCorr == 1)
                {
                    TX_ISR(Cmd21);
                }
                Timer_OBDCorr--;
            }

            // Reconnect attempts run only while this is the only open form. TimerOBDConnecting
            // keeps counting even when connected, and the test is >= rather than ==. So a count
            // that grew past 50 while connected triggers a restart on the first disconnected tick.
            // Clearing CounterOBDConnect after the call leaves the Cmd63 retry loop below idle,
            // whatever the call set.
            if (Application.OpenForms.Count == 1)
            {
                TimerOBDConnecting++;
                if (!FL_OBD_Connected && TimerOBDConnecting >= 50)
                {
                    TimerOBDConnecting = 0;
                    Start_OBD_CONNECT();
                    CounterOBDConnect = 0;
                }
            }


            // Resends Cmd62 every 55 ticks. While another form is open the send is skipped, but
            // the attempt is still used up. When the attempts run out, labelOBD shows language
            // entry 136.
            if (CounterOBDVariant > 0)
            {
                TimeoutOBDVariant--;
                if (TimeoutOBDVariant == 0)
                {
                    CounterOBDVariant--;
                    if (CounterOBDVariant != 0)
                    {
                        if (Application.OpenForms.Count == 1)
                        {
                            TX_ISR(Cmd62);
                        }
                        TimeoutOBDVariant = 55;
                    }
                    else
                    {
                        labelOBD.Text = Languages[SelLang, 136];
                    }
                }
            }

            // This retry loop resends Cmd63 every 40 ticks, with the same failure text.
            if (CounterOBDConnect > 0)
            {
                TimeoutOBDConnect--;
                if (TimeoutOBDConnect == 0)
                {
                    CounterOBDConnect--;
                    if (CounterOBDConnect != 0)
                    {
                        TX_ISR(Cmd63);
                        TimeoutOBDConnect = 40;
                    }
                    else
                    {
                        labelOBD.Text = Languages[SelLang, 136];
                    }
                }
            }

            // This retry loop resends Cmd66 every 40 ticks, with the same failure text.
            if (CounterOBDGetConfig > 0)
            {
                TimeoutOBDGetConfig--;
                if (TimeoutOBDGetConfig == 0)
                {
                    CounterOBDGetConfig--;
                    if (CounterOBDGetConfig != 0)
                    {
                        TX_ISR(Cmd66);
                        TimeoutOBDGetConfig = 40;
                    }
                    else
                    {
                        labelOBD.Text = Languages[SelLang, 136];
                    }
                }
            }

            // Resends Cmd5F every 10 ticks. When the attempts run out, the update form is reset:
            // its label shows entry 126, the boot and link flags are cleared, RxStateBoot returns
            // to 0, and both buttons are enabled again so the user can restart.
            if (CounterStartBoot > 0)
            {
                TimeoutStartBoot--;
                if (TimeoutStartBoot == 0)
                {
                    CounterStartBoot--;
                    if (CounterStartBoot != 0)
                    {
                        TimeoutStartBoot = 10;
                        TX_ISR(Cmd5F);
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }


            // Resends the block at CurPtr, passing half of its stored address from brarrAdr.
            // Unlike the loops above, this branch does not reload TimeoutWT_FLASH, so the next
            // wait depends on what WT_FLASH leaves in it. When the attempts run out, the same
            // update-form reset runs as for boot start.
            if (CounterWT_FLASH > 0)
            {
                TimeoutWT_FLASH--;
                if (TimeoutWT_FLASH == 0)
                {
                    CounterWT_FLASH--;
                    if (CounterWT_FLASH != 0)
                    {
                        WT_FLASH(brarrAdr[CurPtr] / 2);
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }

            // Read retries work the same way but use CurPtrV, so reading keeps its own position
            // apart from writing.
            if (CounterRD_FLASH > 0)
            {
                TimeoutRD_FLASH--;
                if (TimeoutRD_FLASH == 0)
                {
                    CounterRD_FLASH--;
                    if (CounterRD_FLASH != 0)
                    {
                        RD_FLASH(brarrAdr[CurPtrV] / 2);
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }

            // Erase, version read and reset retries each call their routine with no argument. Like
            // the flash write, they do not reload the timeout here and end in the same update-form
            // reset.
            if (CounterER_FLASH > 0)
            {
                TimeoutER_FLASH--;
                if (TimeoutER_FLASH == 0)
                {
                    CounterER_FLASH--;
                    if (CounterER_FLASH != 0)
                    {
                        ER_FLASH();
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }

            if (CounterRD_VER > 0)
            {
                TimeoutRD_VER--;
                if (TimeoutRD_VER == 0)
                {
                    CounterRD_VER--;
                    if (CounterRD_VER != 0)
                    {
                        RD_VER();
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }

            if (CounterRESET > 0)
            {
                TimeoutRESET--;
                if (TimeoutRESET == 0)
                {
                    CounterRESET--;
                    if (CounterRESET != 0)
                    {
                        RESET();
                    }
                    else
                    {
                        up.labelUpdate.Text = Languages[SelLang, 126];
                        FL_StartBoot = false;
                        FL_Connected = false;
                        RxStateBoot = 0;
                        up.buttonSend.Enabled = true;
                        up.buttonUpdateOpen.Enabled = true;
                    }
                }
            }


            // Each time this reaches 0 it is reloaded to 40 and Cmd18 goes out with byte 2 set to
            // 0. The request therefore repeats every 40 ticks until ReadTable_TimeOut is set to 0
            // outside this block.
            if (ReadTable_TimeOut > 0)
            {
                ReadTable_TimeOut--;
                if (ReadTable_TimeOut == 0)
                {
                    ReadTable_TimeOut = 40;
                    Cmd18[2] = 0x00;
                    TX_ISR(Cmd18);
                }
            }


            // Moves the operating-point marker on the map grid. The old rectangle is invalidated
            // first so its area repaints, and then the new one. The flag is cleared even when the
            // map tab is not selected, so a hidden tab skips the move until the flag is set again.
            if (FL_Refresh_ball)
            {
                if (tabControl1.SelectedTab == tabPageMap)
                {
                    MBrc.Size = MBsz;
                    MBrc.X = MBX;
                    MBrc.Y = MBY;
                    dataGridView1.Invalidate(MBrc);

                    // RPM is scaled across the data area to the right of the row headers and
                    // shifted left by 8. For example, with a width of 616 and 16-pixel headers,
                    // 3000 RPM gives 600/6000*3000 + 16 - 8 = 308. The clamp keeps the marker at
                    // width - 16 or less.
                    MBX = (int)((float)(dataGridView1.Size.Width - dataGridView1.RowHeadersWidth) / 6000 * RPM) + dataGridView1.RowHeadersWidth - 8;
                    if (MBX > dataGridView1.Size.Width - 16) MBX = dataGridView1.Size.Width - 16;
                    if (WorkKoef == 0)
                    {
                        MBY = dataGridView1.ColumnHeadersHeight - 8;
                    }
                    else
                    {
                        // A WorkKoef of 0 puts the marker in the header row. Otherwise each step
                        // is height/17, multiplied by (WorkKoef/2 + 1), plus 4. For example, a
                        // height of 340 with WorkKoef 4 gives 20 * 3 + 4 = 64.
                        MBY = (int)((float)dataGridView1.Size.Height / 17 * (WorkKoef / 2 + 1)) + 4;
                    }
                    if (MBY > dataGridView1.Size.Height - 16) MBY = dataGridView1.Size.Height - 16;

                    MBrc.X = MBX;
                    MBrc.Y = MBY;
                    dataGridView1.Invalidate(MBrc);
                }
                FL_Refresh_ball = false;
            }

            // When the load wait expires, FL_Load is cleared and message 83 is shown.
            if (TimeOutLoad > 0)
            {
                TimeOutLoad--;
                if (TimeOutLoad == 0)
                {
                    FL_Load = false;

                    MessageBox.Show(Languages[SelLang, 83]);
                }
            }

            // These are scratch values shared by the setting blocks below.
            int buf = 0;
            int bufs = 0;
            Int16 buf16 = 0;

            // Cmd05 is laid out as follows. Byte 0 is 5, and byte 1 is the number of bytes filled
            // from index 2 onward: 4 for two-byte values, 3 for one-byte values, and 7 for sensor
            // levels. Byte 2 is 0, byte 3 selects the setting, and the value follows with its low
            // byte first.
            if (Timer_RPMPtoG > 0)
            {
                if (Timer_RPMPtoG == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 16;
                    // A slider at its maximum sends 0xFFFF instead of a scaled value. Otherwise
                    // the value is multiplied by 100: 25 gives 2500 = 0x09C4, so byte 4 is 0xC4
                    // and byte 5 is 0x09.
                    if (trackBarRPMPtoG.Value == trackBarRPMPtoG.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                        Cmd05[5] = 0xFF;
                    }
                    else
                    {
                        buf = (trackBarRPMPtoG.Value * 100);
                        Cmd05[4] = (byte)buf;
                        Cmd05[5] = (byte)(buf / 256);
                    }

                    TX_ISR(Cmd05);
                }
                Timer_RPMPtoG--;
            }

            if (Timer_RPMGtoP > 0)
            {
                if (Timer_RPMGtoP == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 18;
                    if (trackBarRPMGtoP.Value == trackBarRPMGtoP.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                        Cmd05[5] = 0xFF;
                    }
                    else
                    {
                        buf = (trackBarRPMGtoP.Value * 100);
                        Cmd05[4] = (byte)buf;
                        Cmd05[5] = (byte)(buf / 256);
                    }

                    TX_ISR(Cmd05);
                }
                Timer_RPMGtoP--;
            }


            if (Timer_RPMGtoPIdle > 0)
            {
                if (Timer_RPMGtoPIdle == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 20;
                    if (trackBarRPMGtoPIdle.Value == trackBarRPMGtoPIdle.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                        Cmd05[5] = 0xFF;
                    }
                    else
                    {
                        // The idle threshold is scaled by 50 instead of 100, so 30 gives 1500.
                        buf = (trackBarRPMGtoPIdle.Value * 50);
                        Cmd05[4] = (byte)buf;
                        Cmd05[5] = (byte)(buf / 256);
                    }

                    TX_ISR(Cmd05);
                }
                Timer_RPMGtoPIdle--;
            }


            if (Timer_MinGASTime > 0)
            {
                if (Timer_MinGASTime == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 22;
                    // The minimum time is scaled by 25 and has no special case for the maximum.
                    // For example, 8 gives 200 = 0x00C8.
                    bufs = (trackBarMinGASTime.Value * 25);
                    Cmd05[4] = (byte)bufs;
                    Cmd05[5] = (byte)(bufs / 256);

                    TX_ISR(Cmd05);
                }
                Timer_MinGASTime--;
            }

            if (Timer_MaxGASTime > 0)
            {
                if (Timer_MaxGASTime == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 24;
                    // The maximum time is scaled by 125, and a slider at its top sends the 0xFFFF
                    // value.
                    if (trackBarMaxGASTime.Value == trackBarMaxGASTime.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                        Cmd05[5] = 0xFF;
                    }
                    else
                    {
                        bufs = (trackBarMaxGASTime.Value * 125);
                        Cmd05[4] = (byte)bufs;
                        Cmd05[5] = (byte)(bufs / 256);
                    }

                    TX_ISR(Cmd05);
                }
                Timer_MaxGASTime--;
            }


            if (Timer_StartPulse > 0)
            {
                if (Timer_StartPulse == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 26;
                    // The start pulse is scaled by 25.
                    bufs = (trackBarStartPulse.Value * 25);
                    Cmd05[4] = (byte)bufs;
                    Cmd05[5] = (byte)(bufs / 256);

                    TX_ISR(Cmd05);
                }
                Timer_StartPulse--;
            }


            if (Timer_MilSecPPH > 0)
            {
                if (Timer_MilSecPPH == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 28;
                    // This value is scaled by 25.
                    bufs = (trackBarMilSecPPH.Value * 25);
                    Cmd05[4] = (byte)bufs;
                    Cmd05[5] = (byte)(bufs / 256);

                    TX_ISR(Cmd05);
                }
                Timer_MilSecPPH--;
            }


            if (Timer_HtoS > 0)
            {
                if (Timer_HtoS == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 4;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 30;
                    // This value is scaled by 10.
                    bufs = (trackBarHtoS.Value * 10);
                    Cmd05[4] = (byte)bufs;
                    Cmd05[5] = (byte)(bufs / 256);

                    TX_ISR(Cmd05);
                }
                Timer_HtoS--;
            }

            if (Timer_TempSwitch > 0)
            {
                if (Timer_TempSwitch == 1)
                {
                    // For one-byte settings, byte 1 is 3 and only byte 4 carries the value. Byte 5
                    // and later keep whatever an earlier send left there.
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 46;
                    Cmd05[4] = (byte)trackBarTempSwitch.Value;

                    TX_ISR(Cmd05);
                }
                Timer_TempSwitch--;
            }

            if (Timer_IgnGAS > 0)
            {
                if (Timer_IgnGAS == 1)
                {

                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 47;

                    // The maximum sends 0xFF. Otherwise the Int16-to-byte cast keeps the low 8
                    // bits, so a negative slider value goes out in two's complement: -5 becomes
                    // 0xFB.
                    if (trackBarIgnGAS.Value == trackBarIgnGAS.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                    }
                    else
                    {
                        buf16 = (Int16)(trackBarIgnGAS.Value);
                        Cmd05[4] = (byte)(buf16);
                    }

                    TX_ISR(Cmd05);
                }
                Timer_IgnGAS--;
            }

            if (Timer_Dcold > 0)
            {
                if (Timer_Dcold == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 48;
                    Cmd05[4] = (byte)trackBarDcold.Value;

                    TX_ISR(Cmd05);
                }
                Timer_Dcold--;
            }

            if (Timer_Dwarm > 0)
            {
                if (Timer_Dwarm == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 49;
                    Cmd05[4] = (byte)trackBarDwarm.Value;

                    TX_ISR(Cmd05);
                }
                Timer_Dwarm--;
            }
            if (Timer_PressSwitch > 0)
            {
                if (Timer_PressSwitch == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 50;
                    Cmd05[4] = (byte)trackBarPressSwitch.Value;

                    TX_ISR(Cmd05);
                }
                Timer_PressSwitch--;
            }
            if (Timer_TimeCyl > 0)
            {
                if (Timer_TimeCyl == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 51;
                    // A slider at its maximum sends 0xFF instead of its own value.
                    if (trackBarTimeCyl.Value == trackBarTimeCyl.MaxValue)
                    {
                        Cmd05[4] = 0xFF;
                    }
                    else
                    {
                        Cmd05[4] = (byte)trackBarTimeCyl.Value;
                    }

                    TX_ISR(Cmd05);
                }
                Timer_TimeCyl--;
            }
            if (Timer_SecPPH > 0)
            {
                if (Timer_SecPPH == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 52;
                    Cmd05[4] = (byte)trackBarSecPPH.Value;

                    TX_ISR(Cmd05);
                }
                Timer_SecPPH--;
            }
            if (Timer_PWM > 0)
            {
                if (Timer_PWM == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 53;
                    Cmd05[4] = (byte)trackBarPWM.Value;

                    TX_ISR(Cmd05);
                }
                Timer_PWM--;
            }
            if (Timer_Overlap > 0)
            {
                if (Timer_Overlap == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 54;
                    Cmd05[4] = (byte)trackBarOverlap.Value;

                    TX_ISR(Cmd05);
                }
                Timer_Overlap--;
            }

            if (Timer_SLDelay > 0)
            {
                if (Timer_SLDelay == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 55;
                    Cmd05[4] = (byte)trackBarSLDelay.Value;

                    TX_ISR(Cmd05);
                }
                Timer_SLDelay--;
            }


            // The sensor-level packet sets byte 1 to 7. Byte 4 comes from SLArr[0] and bytes 5 to
            // 8 come from the four level sliders.
            if (Timer_SensorLevel > 0)
            {
                if (Timer_SensorLevel == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 7;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 60;
                    Cmd05[4] = SLArr[0];
                    Cmd05[5] = (byte)trackBarReserve.Value;
                    Cmd05[6] = (byte)trackBarOneFour.Value;
                    Cmd05[7] = (byte)trackBarTwoFour.Value;
                    Cmd05[8] = (byte)trackBarThreeFour.Value;

                    TX_ISR(Cmd05);

                }
                Timer_SensorLevel--;

            }

            if (Timer_SelfCleaning > 0)
            {
                if (Timer_SelfCleaning == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 67;
                    Cmd05[4] = (byte)trackBarSelfCleaning.Value;

                    TX_ISR(Cmd05);
                }
                Timer_SelfCleaning--;
            }

            if (Timer_LowRes > 0)
            {
                if (Timer_LowRes == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 71;
                    // The checkbox state is sent as 1 or 0.
                    if (checkBoxLowRes.Checked)
                    {
                        Cmd05[4] = 0x01;
                    }
                    else
                    {
                        Cmd05[4] = 0x00;
                    }

                    TX_ISR(Cmd05);
                }
                Timer_LowRes--;
            }

            if (Timer_TempGtoP > 0)
            {
                if (Timer_TempGtoP == 1)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 72;
                    Cmd05[4] = (byte)trackBarTempGtoP.Value;

                    TX_ISR(Cmd05);
                }
                Timer_TempGtoP--;
            }

            // Bytes 2 to 4 are 1, PressWork and PressStep, followed by 11 table entries in bytes 5
            // to 15. Any entry outside 0 to 255 keeps only its low 8 bits.
            if (Timer_PressCorr > 0)
            {
                if (Timer_PressCorr == 1)
                {
                    Cmd1B[2] = 0x01;
                    Cmd1B[3] = PressWork;
                    Cmd1B[4] = PressStep;
                    for (int i = 0; i < 11; i++)
                    {
                        Cmd1B[i + 5] = (byte)(PressCorrTable[i]);
                    }

                    TX_ISR(Cmd1B);
                }
                Timer_PressCorr--;
            }
            if (Timer_TempCorr > 0)
            {
                if (Timer_TempCorr == 1)
                {
                    // The 23 table entries fill bytes 3 to 25 after the 1 in byte 2.
                    Cmd1C[2] = 1;
                    for (int i = 0; i < 23; i++)
                    {
                        Cmd1C[i + 3] = (byte)(TempCorrTable[i]);
                    }

                    TX_ISR(Cmd1C);
                }
                Timer_TempCorr--;
            }

            if (Timer_TempCorrSum > 0)
            {
                if (Timer_TempCorrSum == 1)
                {
                    // Two values scaled by 25 go out high byte first, unlike Cmd05. For example,
                    // 40 gives 1000 = 0x03E8, sent as 0x03 then 0xE8. The poll at the end sends
                    // this same buffer with byte 2 set to 0.
                    Cmd1D[2] = 1;
                    buf16 = (Int16)(trackBarTempCorrSumLow.Value * 25);
                    Cmd1D[3] = (byte)(buf16 >> 8);
                    Cmd1D[4] = (byte)(buf16);
                    buf16 = (Int16)(trackBarTempCorrSumHigh.Value * 25);
                    Cmd1D[5] = (byte)(buf16 >> 8);
                    Cmd1D[6] = (byte)(buf16);

                    TX_ISR(Cmd1D);
                }
                Timer_TempCorrSum--;
            }

            if (Timer_Koef > 0)
            {
                if (Timer_Koef == 1)
                {
                    // Stores the slider value at Benzin_CK and copies it to both neighbours. The
                    // bound checks keep indexes within 0 to 31: Benzin_CK 0 sets entries 0 and 1,
                    // and 31 sets 30 and 31. Reload_NUD runs afterwards.
                    akoefWork[Benzin_CK] = (byte)(trackBarKoefN.Value);
                    if (Benzin_CK < 31) akoefWork[Benzin_CK + 1] = akoefWork[Benzin_CK];
                    if (Benzin_CK > 0) akoefWork[Benzin_CK - 1] = akoefWork[Benzin_CK];

                    Reload_NUD();
                }
                Timer_Koef--;
            }

            // Both counters tick down by one and stop at 0.
            if (Alg_Timeout > 0) Alg_Timeout--;
            if (Alg_Delay > 0) Alg_Delay--;


            // Port state

            if ((FL_Valid_COM) && (!FL_PortBusy) && (FL_Connected))
            {
                // The indicator is green only with a valid port, no busy flag and FL_Connected;
                // failing any one of these takes the red branch.
                pictureBoxComm.Image = global::Drabetra.Properties.Resources.Green_On;
                LabelComm.ForeColor = Color.Green;
                LabelComm.DimmedColor = Color.Green;
            }
            else
            {
                pictureBoxComm.Image = global::Drabetra.Properties.Resources.Red_On;
                LabelComm.ForeColor = Color.Red;
                LabelComm.DimmedColor = Color.Red;

                // This runs on every tick while the link is down, repeating ShowOBDDisconnected
                // and reapplying the grey fill to each button in roundButtonArr2.
                ShowOBDDisconnected();
                for (int ii = 0; ii < roundButtonArr2.Length; ii++)
                {
                    roundButtonArr2[ii].ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[] { 0.0f, 0.4587814f, 1.0f });
                }
            }

            // The tick stops here when the port is busy or invalid, so the poll and RX_ISR are
            // skipped. Everything above, including the TX_ISR sends, has already run.
            if ((FL_PortBusy) || (!FL_Valid_COM))
            {
                return;
            }

            // On every fourth tick (Timer_01Sec values 0, 4, 8 and so on), Timer_04Sec advances,
            // and while the link is down Cmd1E and Cmd1D are sent as a poll.
            if ((Timer_01Sec & 0x03) == 0x00)
            {
                Timer_04Sec++;
                if (!FL_Connected)
                {
                    TX_ISR(Cmd1E);
                    // Byte 2 is set to 0 here to send a query, while the write above sets it to 1.
                    Cmd1D[2] = 0x00;
                    TX_ISR(Cmd1D);
                }
            }

            // RX_ISR runs last, and only on ticks that pass the port check.
            RX_ISR();
        }

    }
    //=============================================================================  
}
