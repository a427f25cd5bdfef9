/*
 * Frames command buffers for the serial port and handles the controls on Form1's settings page.
 * TX_ISR starts each frame with 0x55 and copies the command into TxBuf, doubling any 0x55 in the
 * body or the checksum. It then adds a checksum and writes the frame to sp. Checkbox and
 * sensor-choice handlers fill the shared five-byte Cmd05 buffer and send it at once; most of them
 * skip one send while a FL_DonotSend_* flag is set. Track bar handlers never call TX_ISR: they
 * refresh a label and set a Timer_* counter back to a fixed value. The sensor-level handlers store
 * four levels in SLArr[1..4], and SetSLSI maps such a set of levels back to a preset index.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Drabetra
{
    public partial class Form1 : Form
    {
		
		/// <summary>
		/// Frames WorkBuf into TxBuf and sends it in one write. The body is WorkBuf[0] through
		/// WorkBuf[WorkBuf[1]+1], so WorkBuf[1] is the count of bytes after the first two. TxBuf
		/// must hold 2*(WorkBuf[1]+2)+3 bytes, the size needed when every body byte and the
		/// checksum are 0x55.
		/// </summary>
		public void TX_ISR(byte[] WorkBuf)
        {
            // If the port is closed, the method returns quietly: nothing is queued or retried, and
            // the caller gets no error.
            if (sp.IsOpen == false)
            {
                return;
            }             
                
            
            // These are bytes, so the sum wraps modulo 256. CountR counts the extra 0x55 bytes
            // inserted so far and shifts every later write position by that amount.
            byte Sum     = 0x00;
            byte Count   = 0x00;
            byte CountR  = 0x00;	

            // Slot 0 always holds the 0x55 start marker. Body bytes begin at slot 1, which is why
            // each write index is Count + 1 + CountR.
            TxBuf[0] = 0x55;

            Count = 0;
            while (Count < (WorkBuf[1] + 2))
            {
                // Any 0x55 inside the body is written twice. A single 0x55 in the frame can then
                // only be the start marker.
                if (WorkBuf[Count] == 0x55)
                {
                    TxBuf[Count + 1 + CountR] = 0x55;
                    CountR++;
                }
                TxBuf[Count + 1 + CountR] = WorkBuf[Count];
                // The checksum covers the original body bytes, not the doubled copies.
                Sum = (byte)(Sum + WorkBuf[Count]);
                Count++;
            }
            // Example: Cmd05 = 05 03 00 39 01 sums to 0x42. 0xFF - 0x42 = 0xBD, and adding 4 gives
            // 0xC1, so the frame sent is 55 05 03 00 39 01 C1.
            Sum = (byte)(0xFF - Sum);
            Sum = (byte)(Sum + 4);
            TxBuf[Count + 1 + CountR] = Sum;
            // The checksum byte is doubled the same way when it equals 0x55.
            if (Sum == 0x55)
            {
                CountR++;
                TxBuf[Count + 1 + CountR] = Sum;
            }          

            // The length is 1 start byte + Count body bytes + CountR doubled bytes + 1 checksum.
            // In the example above, with no 0x55, that is 5 + 2 = 7 bytes.
            sp.Write(TxBuf, 0, Count + 2 + CountR);	
        }

		/// <summary>
		/// Compares Arr[1..4], the slots MaketrackBartoString fills in SLArr, with the fixed level
		/// sets in comboBoxSensorLevel_TextBoxChanged. It returns the matching preset index (0, 1,
		/// 4, 5, 6, 7 or 8). Arr[0] is not read. Indexes 2 and 3 have no fixed set, so custom
		/// levels return 255.
		/// </summary>
		public byte SetSLSI(byte[] Arr)
        {
			if (Arr[1] == 0x13 && Arr[2] == 0x2A && Arr[3] == 0x4C && Arr[4] == 0x5C)
			    return 0;
			if (Arr[1] == 0xE5 && Arr[2] == 0xB2 && Arr[3] == 0x66 && Arr[4] == 0x33)
				return 1;
			// Four zero levels give 4, matching the all-zero preset that index 4 loads.
			if (Arr[1] == 0x00 && Arr[2] == 0x00 && Arr[3] == 0x00 && Arr[4] == 0x00)
				return 4;
			if (Arr[1] == 0xB5 && Arr[2] == 0x66 && Arr[3] == 0x3B && Arr[4] == 0x37)
				return 5;
			if (Arr[1] == 0x52 && Arr[2] == 0x3B && Arr[3] == 0x27 && Arr[4] == 0x0C)
				return 6;
			if (Arr[1] == 0x9E && Arr[2] == 0x63 && Arr[3] == 0x32 && Arr[4] == 0x0B)
				return 7;
			if (Arr[1] == 0xAD && Arr[2] == 0x9E && Arr[3] == 0x7D && Arr[4] == 0x33)
				return 8;

			// 255 means the four levels match none of the presets.
			return 255;
        }

		

        /// <summary>
        /// Shows the value times 100 (a value of 25 reads "2500"). At MaxValue it shows the text at
        /// column 95 of the selected language in Languages. The counter is set back to 10 on every
        /// change, so a run of quick moves keeps restarting it.
        /// </summary>
        private void trackBarRPMPtoG_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarRPMPtoG.Value == trackBarRPMPtoG.MaxValue)
            {
                GlabelRPMPtoG.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelRPMPtoG.Text = Convert.ToString(trackBarRPMPtoG.Value * 100);
			}
			Timer_RPMPtoG = 10;
        }

        /// <summary>
        /// Uses the same display rule as the RPMPtoG slider: value times 100, with the language
        /// text at MaxValue.
        /// </summary>
        private void trackBarRPMGtoP_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarRPMGtoP.Value == trackBarRPMGtoP.MaxValue)
            {
                GlabelRPMGtoP.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelRPMGtoP.Text = Convert.ToString(trackBarRPMGtoP.Value * 100);
			}
			Timer_RPMGtoP = 10;
        }

        /// <summary>
        /// This slider steps in 50s rather than 100s: a value of 17 reads "850".
        /// </summary>
        private void trackBarRPMGtoPIdle_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarRPMGtoPIdle.Value == trackBarRPMGtoPIdle.MaxValue)
            {
                GlabelRPMGtoPIdle.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelRPMGtoPIdle.Text = Convert.ToString(trackBarRPMGtoPIdle.Value * 50);
			}
			Timer_RPMGtoPIdle = 10;
        }

        /// <summary>
        /// Here the language text marks the bottom end (MinValue), not the top. Other values are
        /// formatted by StrMS01.
        /// </summary>
        private void trackBarMinGASTime_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarMinGASTime.Value == trackBarMinGASTime.MinValue)
            {
                GlabelMinGASTime.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelMinGASTime.Text = StrMS01((UInt16)trackBarMinGASTime.Value);
			}
			Timer_MinGASTime = 10;
        }

        /// <summary>
        /// The language text marks MaxValue. Other values go through StrMS05, not StrMS01 as on the
        /// MinGASTime slider.
        /// </summary>
        private void trackBarMaxGASTime_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarMaxGASTime.Value == trackBarMaxGASTime.MaxValue)
            {
                GlabelMaxGASTime.Text = Languages[SelLang, 95];
			}
			else
            {
                
                GlabelMaxGASTime.Text = StrMS05((UInt16)trackBarMaxGASTime.Value);
			}
			Timer_MaxGASTime = 10;
        }

        /// <summary>
        /// This slider has no special end value: every position, including the ends, is formatted
        /// by StrMS01.
        /// </summary>
        private void trackBarStartPulse_ValueChanged(object sender, EventArgs e)
        {

            GlabelStartPulse.Text = StrMS01((UInt16)trackBarStartPulse.Value);

            Timer_StartPulse = 10;
        }

        /// <summary>
        /// As on MinGASTime, MinValue shows the language text and the rest goes through StrMS01.
        /// </summary>
        private void trackBarMilSecPPH_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarMilSecPPH.Value == trackBarMilSecPPH.MinValue)
            {
                GlabelMilSecPPH.Text = Languages[SelLang, 95];
			}
			else
            {
                
                GlabelMilSecPPH.Text = StrMS01((UInt16)trackBarMilSecPPH.Value);
			}
			Timer_MilSecPPH = 10;
        }

        /// <summary>
        /// Each step is 10 hours: a value of 3 reads "30 Hour". The number is joined to the text
        /// before Convert.ToString, which only passes the string through.
        /// </summary>
        private void trackBarHtoS_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarHtoS.Value == trackBarHtoS.MinValue)
            {
                GlabelHtoS.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelHtoS.Text = Convert.ToString((trackBarHtoS.Value * 10) + " Hour");
			}
			Timer_HtoS = 10;
        }

        /// <summary>
        /// Shows the raw value in °C with no special case, then sets its counter back to 10.
        /// </summary>
        private void trackBarTempSwitch_ValueChanged(object sender, EventArgs e)
        {
            GlabelTempSwitch.Text = Convert.ToString(trackBarTempSwitch.Value) + "°C";
			Timer_TempSwitch = 10;
        }

        /// <summary>
        /// Shows °C like TempSwitch, except that MaxValue shows the language text.
        /// </summary>
        private void trackBarIgnGAS_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarIgnGAS.Value == trackBarIgnGAS.MaxValue)
            {
                GlabelIgnGAS.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelIgnGAS.Text = Convert.ToString(trackBarIgnGAS.Value) + "°C";
			}
			Timer_IgnGAS = 10;
        }

        /// <summary>
        /// The raw value in seconds, with no special end value.
        /// </summary>
        private void trackBarDcold_ValueChanged(object sender, EventArgs e)
        {
            GlabelDcold.Text = Convert.ToString(trackBarDcold.Value) + " sec";
			Timer_Dcold = 10;
        }

        /// <summary>
        /// The same format as Dcold: the raw value followed by " sec".
        /// </summary>
        private void trackBarDwarm_ValueChanged(object sender, EventArgs e)
        {
            GlabelDwarm.Text = Convert.ToString(trackBarDwarm.Value) + " sec";
			Timer_Dwarm = 10;
        }

        /// <summary>
        /// The slider value is cast to byte, so it only fits if the slider stays within 0–255. The
        /// text also depends on PressRange, which only the VPS3 choice sets in this file.
        /// </summary>
        private void trackBarPressSwitch_ValueChanged(object sender, EventArgs e)
        {
            GlabelPressPr.Text = StrPress((byte)trackBarPressSwitch.Value, 0, PressRange) + " bar";
			Timer_PressSwitch = 10;
        }

        /// <summary>
        /// MaxValue shows the language text. Other values are joined to " sec" before
        /// Convert.ToString.
        /// </summary>
        private void trackBarTimeCyl_ValueChanged(object sender, EventArgs e)
        {
            if (trackBarTimeCyl.Value == trackBarTimeCyl.MaxValue)
            {
                GlabelTimeCyl.Text = Languages[SelLang, 95];
            }
            else
            {
				// String concatenation runs first here, so Convert.ToString only receives the
				// finished text.
				GlabelTimeCyl.Text = Convert.ToString(trackBarTimeCyl.Value + " sec");
            }
			Timer_TimeCyl = 10;
        }

        /// <summary>
        /// Tests for a literal 0 rather than MinValue, so the language text appears at zero even if
        /// the slider's minimum is set elsewhere.
        /// </summary>
        private void trackBarSecPPH_ValueChanged(object sender, EventArgs e)
        {
            if (trackBarSecPPH.Value == 0)
            {
				GlabelSecPPH.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelSecPPH.Text = Convert.ToString(trackBarSecPPH.Value) + " sec";
			}
			Timer_SecPPH = 10;
        }

        /// <summary>
        /// Shows the value as a percent. No end value is treated specially.
        /// </summary>
        private void trackBarPWM_ValueChanged(object sender, EventArgs e)
        {
            GlabelPWM.Text = Convert.ToString(trackBarPWM.Value + " %");

			Timer_PWM = 10;
        }

        /// <summary>
        /// Each step is 0.01 s: a value of 150 gives 150 × 0.01 = 1.50. The decimal separator
        /// follows the current culture.
        /// </summary>
        private void trackBarOverlap_ValueChanged(object sender, EventArgs e)
        {
            labelOverlap.Text = Convert.ToString(Math.Round (trackBarOverlap.Value * (decimal)0.01, 2)) + " Sec";

			Timer_Overlap = 10;
        }

        /// <summary>
        /// The delay doubles with each step: 2^(value-1), so 1 → 1 s, 4 → 8 s. A value of 0 gives
        /// 0.5, which the int cast turns into "0 sec".
        /// </summary>
        private void trackBarSLDelay_ValueChanged(object sender, EventArgs e)
        {
			labelSLDelay.Text = Convert.ToString((int)Math.Pow(2,(trackBarSLDelay.Value - 1))) + " sec";
			// Unlike the other sliders, this counter is set to 5, not 10.
			Timer_SLDelay = 5;
        }

        /// <summary>
        /// Sends setting 0x39 with the sensor index in Cmd05[4]. FL_DonotSend_TempS is a one-shot
        /// switch: if it is set, this one change goes unsent.
        /// </summary>
        private void comboBoxTempS_TextBoxChanged(object sender)
        {
            if (FL_DonotSend_TempS == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x39;
                // Curr_TSensor is taken from the radio button handlers below: 0, 1 or 2 for 15K,
                // 47K or 10K.
                Cmd05[4] = Curr_TSensor;

                TX_ISR(Cmd05);
            }

			// The flag is cleared whether or not a frame went out, so it never blocks more than
			// one change.
			FL_DonotSend_TempS = false;
        }

        /// <summary>
        /// CheckedChanged also fires on the button that loses its check. That path only turns the
        /// text back to dark blue.
        /// </summary>
        private void radioButton15K_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton15K.Checked == true)
            {
                radioButton15K.ForeColor = Color.Red;
                // Curr_TSensor is set before the combo text changes. If that text change raises
                // comboBoxTempS_TextBoxChanged, the frame then carries the new index.
                Curr_TSensor = 0;

                comboBoxTempS.Text = radioButton15K.Text;
            }
            else
            {
                radioButton15K.ForeColor = Color.DarkBlue;
            }
			comboBoxTempS.CloseDropDown();
        }

        private void radioButton47K_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton47K.Checked == true)
            {
                radioButton47K.ForeColor = Color.Red;
	            Curr_TSensor = 1;

                comboBoxTempS.Text = radioButton47K.Text;
            }
            else
            {
                radioButton47K.ForeColor = Color.DarkBlue;
            }
			comboBoxTempS.CloseDropDown();
        }

        private void radioButton10K_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10K.Checked == true)
            {
                radioButton10K.ForeColor = Color.Red;
	            Curr_TSensor = 2;

                comboBoxTempS.Text = radioButton10K.Text;
            }
            else
            {
                radioButton10K.ForeColor = Color.DarkBlue;
            }
			comboBoxTempS.CloseDropDown();
        }

        /// <summary>
        /// CheckedChanged does not fire when an already checked button is clicked again, so these
        /// Click handlers still close the drop-down in that case.
        /// </summary>
        private void radioButton15K_Click(object sender, EventArgs e)
        {
				comboBoxTempS.CloseDropDown();
        }

        private void radioButton47K_Click(object sender, EventArgs e)
        {
				comboBoxTempS.CloseDropDown();
        }

        private void radioButton10K_Click(object sender, EventArgs e)
        {
				comboBoxTempS.CloseDropDown();
        }

        /// <summary>
        /// Sends two frames in a row: setting 0x3B with Curr_PSensor, then setting 0x4B with
        /// Curr_PSensorBox. Both are skipped together when FL_DonotSend_PressS is set.
        /// </summary>
        private void comboBoxPressureSensor_TextBoxChanged(object sender)
        {
            if (FL_DonotSend_PressS == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x3B;
                Cmd05[4] = Curr_PSensor;

                TX_ISR(Cmd05);

                // Cmd05 can be refilled right away because TX_ISR has already copied its bytes
                // into TxBuf and written them before it returns.
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x4B;
                Cmd05[4] = Curr_PSensorBox;

                TX_ISR(Cmd05);
            }

			FL_DonotSend_PressS = false;
        }

        /// <summary>
        /// Each VPS button sets two values. Curr_PSensor repeats across buttons (VPS1, VPS4 and
        /// VPS5 give 0; VPS2 and VPS7 give 1; VPS3 and VPS6 give 2), while Curr_PSensorBox is the
        /// button number 1–7.
        /// </summary>
        private void radioButtonVPS1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS1.Checked == true)
            {
                radioButtonVPS1.ForeColor = Color.Red;
	            Curr_PSensor = 0;
	            Curr_PSensorBox = 1;

                comboBoxPressureSensor.Text = radioButtonVPS1.Text;
            }
            else
            {
                radioButtonVPS1.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS2.Checked == true)
            {
                radioButtonVPS2.ForeColor = Color.Red;
	            Curr_PSensor = 1;
	            Curr_PSensorBox = 2;

                comboBoxPressureSensor.Text = radioButtonVPS2.Text;
            }
            else
            {
                radioButtonVPS2.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS3.Checked == true)
            {
                radioButtonVPS3.ForeColor = Color.Red;
	            Curr_PSensor = 2;
	            Curr_PSensorBox = 3;
                comboBoxPressureSensor.Text = radioButtonVPS3.Text;
                // This is the only handler here that changes PressRange, the value the PressSwitch
                // label passes to StrPress.
                PressRange = 6.375f;
            }
            else
            {
                radioButtonVPS3.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS4.Checked == true)
            {
                radioButtonVPS4.ForeColor = Color.Red;
	            Curr_PSensor = 0;
	            Curr_PSensorBox = 4;

                comboBoxPressureSensor.Text = radioButtonVPS4.Text;
            }
            else
            {
                radioButtonVPS4.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS5.Checked == true)
            {
                radioButtonVPS5.ForeColor = Color.Red;
	            Curr_PSensor = 0;
	            Curr_PSensorBox = 5;

                comboBoxPressureSensor.Text = radioButtonVPS5.Text;
            }
            else
            {
                radioButtonVPS5.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS6.Checked == true)
            {
                radioButtonVPS6.ForeColor = Color.Red;
	            Curr_PSensor = 2;
	            Curr_PSensorBox = 6;

                comboBoxPressureSensor.Text = radioButtonVPS6.Text;
            }
            else
            {
                radioButtonVPS6.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVPS7.Checked == true)
            {
                radioButtonVPS7.ForeColor = Color.Red;
	            Curr_PSensor = 1;
	            Curr_PSensorBox = 7;

                comboBoxPressureSensor.Text = radioButtonVPS7.Text;
            }
            else
            {
                radioButtonVPS7.ForeColor = Color.DarkBlue;
            }
			comboBoxPressureSensor.CloseDropDown();
        }

        /// <summary>
        /// These Click handlers close the drop-down even when the button is already checked, a case
        /// in which CheckedChanged is not raised.
        /// </summary>
        private void radioButtonVPS1_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS2_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS3_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS4_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS5_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS6_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        private void radioButtonVPS7_Click(object sender, EventArgs e)
        {
				comboBoxPressureSensor.CloseDropDown();
        }

        /// <summary>
        /// Turns a 0–255 slider level into a voltage label at 0.0196 V per step. It also stores the
        /// raw level in SLArr[indSLArr] and sets Timer_SensorLevel to 10, so formatting the label
        /// is also what records the level.
        /// </summary>
        public string MaketrackBartoString(int trackBarValue, byte indSLArr)
        {
            // Examples: 0x4C = 76 → 1.4896 → "1.49". 255 → 4.998 → rounds to "5", which the
            // padding below turns into "5.00".
            string Res = Convert.ToString(Math.Round(trackBarValue * 0.0196, 2));
            int ii = Res.Length;

			// Pads to two decimals: "1.5" becomes "1.50" and "0" becomes "0.00", with the current
			// culture's separator. Both pads assume a one-digit integer part.
			if(ii == 3)
				Res = Res + "0";
			else if(ii == 1)
				Res = Res + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "00";

            // Slots 1–4 of SLArr hold the Reserve, OneFour, TwoFour and ThreeFour levels. These
            // are the same positions SetSLSI reads.
            SLArr[indSLArr] = (Byte)trackBarValue;
			Timer_SensorLevel = 10;

            return(Res + "V");
        }
        /// <summary>
        /// The Reserve level goes to SLArr[1].
        /// </summary>
        private void trackBarReserve_ValueChanged(object sender, EventArgs e)
        {
			labelReserveShow.Text = MaketrackBartoString(trackBarReserve.Value, 1);
        }

        /// <summary>
        /// The OneFour level goes to SLArr[2].
        /// </summary>
        private void trackBarOneFour_ValueChanged(object sender, EventArgs e)
        {
			labelOneFourShow.Text = MaketrackBartoString(trackBarOneFour.Value, 2);
        }

        /// <summary>
        /// The TwoFour level goes to SLArr[3].
        /// </summary>
        private void trackBarTwoFour_ValueChanged(object sender, EventArgs e)
        {
			labelTwoFourShow.Text = MaketrackBartoString(trackBarTwoFour.Value, 3);
        }

        /// <summary>
        /// The ThreeFour level goes to SLArr[4].
        /// </summary>
        private void trackBarThreeFour_ValueChanged(object sender, EventArgs e)
        {
			labelThreeFourShow.Text = MaketrackBartoString(trackBarThreeFour.Value, 4);
        }

        /// <summary>
        /// Applies the chosen sensor-level index CBSL_SI. Indexes 2 and 3 have no fixed levels, so
        /// only they show the reference group for setting levels by hand. The other indexes load a
        /// fixed set of four levels.
        /// </summary>
        private void comboBoxSensorLevel_TextBoxChanged(object sender)
        {
			if (CBSL_SI == 2 || CBSL_SI == 3)
				groupBoxLevelReferences.Visible = true;
			else
				groupBoxLevelReferences.Visible = false;

			// SLArr[0] starts as the index itself, which is what 2 and 3 keep. Each preset below
			// then overwrites it: 0 → 2, 4 → 4, and 1 and 5–8 → 3.
			SLArr[0] = (byte)CBSL_SI;
			if (CBSL_SI == 0)
			{
				SLArr[0] = 2;
				// Setting each slider's Value raises its ValueChanged handler when the value
				// actually changes. That handler writes the level into SLArr[1..4] through
				// MaketrackBartoString.
				trackBarReserve.Value   = 0x13;
				trackBarOneFour.Value   = 0x2A;
				trackBarTwoFour.Value   = 0x4C;
				trackBarThreeFour.Value = 0x5C;
				// Changing this checkbox raises checkBoxLowRes_CheckedChanged, which sets
				// Timer_LowRes to 10. Presets 0 and 6 check it; the others clear it.
				checkBoxLowRes.Checked  = true;
			}
			if (CBSL_SI == 1)
			{
				SLArr[0] = 3;
				trackBarReserve.Value   = 0xE5;
				trackBarOneFour.Value   = 0xB2;
				trackBarTwoFour.Value   = 0x66;
				trackBarThreeFour.Value = 0x33;
				checkBoxLowRes.Checked  = false;
			}
			// Preset 4 sets all four levels to zero. SetSLSI maps that set back to 4.
			if (CBSL_SI == 4)
			{
				SLArr[0] = 4;
				trackBarReserve.Value   = 0x00;
				trackBarOneFour.Value   = 0x00;
				trackBarTwoFour.Value   = 0x00;
				trackBarThreeFour.Value = 0x00;
				checkBoxLowRes.Checked  = false;
			}
			if (CBSL_SI == 5)
			{
				SLArr[0] = 3;
				trackBarReserve.Value   = 0xB5;
				trackBarOneFour.Value   = 0x66;
				trackBarTwoFour.Value   = 0x3B;
				trackBarThreeFour.Value = 0x37;
				checkBoxLowRes.Checked  = false;
			}
			if (CBSL_SI == 6)
			{
				SLArr[0] = 3;
				trackBarReserve.Value   = 0x52;
				trackBarOneFour.Value   = 0x3B;
				trackBarTwoFour.Value   = 0x27;
				trackBarThreeFour.Value = 0x0C;
				checkBoxLowRes.Checked  = true;
			}
			if (CBSL_SI == 7)
			{
				SLArr[0] = 3;
				trackBarReserve.Value   = 0x9E;
				trackBarOneFour.Value   = 0x63;
				trackBarTwoFour.Value   = 0x32;
				trackBarThreeFour.Value = 0x0B;
				checkBoxLowRes.Checked  = false;
			}
			if (CBSL_SI == 8)
			{
				SLArr[0] = 3;
				trackBarReserve.Value   = 0xAD;
				trackBarOneFour.Value   = 0x9E;
				trackBarTwoFour.Value   = 0x7D;
				trackBarThreeFour.Value = 0x33;
				checkBoxLowRes.Checked  = false;
			}

			// The counter is set here too, so choosing a preset whose levels equal the current
			// sliders still sets it even though no slider handler runs.
			Timer_SensorLevel = 10;
        }

        /// <summary>
        /// CBSL_SI is set before the combo text changes, so if comboBoxSensorLevel_TextBoxChanged
        /// runs because of that change, it reads the new index.
        /// </summary>
        private void radioButtonSL0_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL0.Checked == true)
            {
                radioButtonSL0.ForeColor = Color.Red;
                CBSL_SI = 0;

                comboBoxSensorLevel.Text = radioButtonSL0.Text;
            }
            else
            {
                radioButtonSL0.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }


        private void radioButtonSL1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL1.Checked == true)
            {
                radioButtonSL1.ForeColor = Color.Red;
			    CBSL_SI = 1;

                comboBoxSensorLevel.Text = radioButtonSL1.Text;
            }
            else
            {
                radioButtonSL1.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL2.Checked == true)
            {
                radioButtonSL2.ForeColor = Color.Red;
	            CBSL_SI = 2;

                comboBoxSensorLevel.Text = radioButtonSL2.Text;
            }
            else
            {
                radioButtonSL2.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL3.Checked == true)
            {
                radioButtonSL3.ForeColor = Color.Red;
	            CBSL_SI = 3;

                comboBoxSensorLevel.Text = radioButtonSL3.Text;
            }
            else
            {
                radioButtonSL3.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL4.Checked == true)
            {
                radioButtonSL4.ForeColor = Color.Red;
	            CBSL_SI = 4;

                comboBoxSensorLevel.Text = radioButtonSL4.Text;
            }
            else
            {
                radioButtonSL4.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL5.Checked == true)
            {
                radioButtonSL5.ForeColor = Color.Red;
	            CBSL_SI = 5;

                comboBoxSensorLevel.Text = radioButtonSL5.Text;
            }
            else
            {
                radioButtonSL5.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL6.Checked == true)
            {
                radioButtonSL6.ForeColor = Color.Red;
	            CBSL_SI = 6;

                comboBoxSensorLevel.Text = radioButtonSL6.Text;
            }
            else
            {
                radioButtonSL6.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL7.Checked == true)
            {
                radioButtonSL7.ForeColor = Color.Red;
	            CBSL_SI = 7;

                comboBoxSensorLevel.Text = radioButtonSL7.Text;
            }
            else
            {
                radioButtonSL7.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSL8.Checked == true)
            {
                radioButtonSL8.ForeColor = Color.Red;
	            CBSL_SI = 8;

                comboBoxSensorLevel.Text = radioButtonSL8.Text;
            }
            else
            {
                radioButtonSL8.ForeColor = Color.DarkBlue;
            }
			comboBoxSensorLevel.CloseDropDown();
        }

        /// <summary>
        /// These Click handlers close the drop-down even when the button is already checked.
        /// </summary>
        private void radioButtonSL0_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL1_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL2_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL3_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL4_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL5_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL6_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL7_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        private void radioButtonSL8_Click(object sender, EventArgs e)
        {
				comboBoxSensorLevel.CloseDropDown();
        }

        /// <summary>
        /// Sends setting 0x41 with 1 or 0. FL_FG is updated even when the send is skipped, so the
        /// stored flag always follows the checkbox.
        /// </summary>
        private void checkBoxFG_CheckedChanged(object sender, EventArgs e)
        {
            FL_FG = checkBoxFG.Checked;

            if (FL_DonotSend_FG == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x41;
                if (FL_FG == true)
                    Cmd05[4] = 1;
                else
                    Cmd05[4] = 0;
                TX_ISR(Cmd05);
            }

			FL_DonotSend_FG = false;
        }

        /// <summary>
        /// Bit 0 of the shared byte RPMGtoPLed follows this checkbox. The whole byte is sent under
        /// setting 0x42, so the frame also carries the Idle checkbox's bit.
        /// </summary>
        private void checkBoxRPMGtoPLed_CheckedChanged(object sender, EventArgs e)
        {
            FL_RPMGtoPLed = checkBoxRPMGtoPLed.Checked;

            if (FL_DonotSend_RPMGtoPLed == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x42;
                if (FL_RPMGtoPLed == true)
                    RPMGtoPLed = (byte)(RPMGtoPLed | 0x01);
                else
                    RPMGtoPLed = (byte)(RPMGtoPLed & 0xFE);
                // Example: with both bits set the byte is 0x03. Clearing this box gives 0x03 &
                // 0xFE = 0x02, and 0x02 is what gets sent.
                Cmd05[4] = RPMGtoPLed;
                TX_ISR(Cmd05);
            }

			FL_DonotSend_RPMGtoPLed = false;
        }

        /// <summary>
        /// Bit 1 of the same RPMGtoPLed byte, sent under the same setting 0x42. Example: 0x01 |
        /// 0x02 = 0x03.
        /// </summary>
        private void checkBoxRPMGtoPIdleLed_CheckedChanged(object sender, EventArgs e)
        {
            FL_RPMGtoPIdleLed = checkBoxRPMGtoPIdleLed.Checked;

            if (FL_DonotSend_RPMGtoPIdleLed == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x42;
                if (FL_RPMGtoPIdleLed == true)
                    RPMGtoPLed = (byte)(RPMGtoPLed | 0x02);
                else
                    RPMGtoPLed = (byte)(RPMGtoPLed & 0xFD);
                Cmd05[4] = RPMGtoPLed;
                TX_ISR(Cmd05);
            }

			FL_DonotSend_RPMGtoPIdleLed = false;
        }

        /// <summary>
        /// A value of 0 shows the language text; other values show in minutes.
        /// </summary>
        private void trackBarSelfCleaning_ValueChanged(object sender, EventArgs e)
        {
			if (trackBarSelfCleaning.Value == 0)
            {
                GlabelSelfCleaning.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelSelfCleaning.Text = Convert.ToString(trackBarSelfCleaning.Value + " Min.");
			}
			Timer_SelfCleaning = 10;
        }

        /// <summary>
        /// The flag is read from checkBoxUseMap and sent under setting 0x44 as 1 or 0.
        /// </summary>
        private void checkBoxMap_CheckedChanged(object sender, EventArgs e)
        {
			FL_UseMap = checkBoxUseMap.Checked;

            if (FL_DonotSend_UseMap == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x44;
                if (FL_UseMap == true)
                    Cmd05[4] = 1;
                else
                    Cmd05[4] = 0;
                TX_ISR(Cmd05);
            }

			FL_DonotSend_UseMap = false;
        }

        /// <summary>
        /// Sends setting 0x45 as 1 or 0, unless FL_DonotSend_Together skips this one change.
        /// </summary>
        private void checkBoxTogether_CheckedChanged(object sender, EventArgs e)
        {
			FL_Together = checkBoxTogether.Checked;
            if (FL_DonotSend_Together == false)
            {
                Cmd05[0] = 0x05;
                Cmd05[1] = 0x03;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x45;
                if (FL_Together == true)
                    Cmd05[4] = 1;
                else
                    Cmd05[4] = 0;
                TX_ISR(Cmd05);
            }

			FL_DonotSend_Together = false;
        }

        /// <summary>
        /// No FL_DonotSend flag applies here: every click sends setting 0x46. Example: Volt_Call
        /// 100 with BatteryRaw 125 gives 14000 / 125 = 112, and 112 is sent.
        /// </summary>
        private void buttonCalibrate_Click(object sender, EventArgs e)
        {
			// Scales the reading by 140/BatteryRaw and stores the result back in Volt_Call, so each click
			// rescales the value already held. The cast keeps only the low 8 bits, and BatteryRaw of zero
			// throws.
			Volt_Call = (byte)(140 * Volt_Call / BatteryRaw);

            Cmd05[0] = 0x05;
            Cmd05[1] = 0x03;
            Cmd05[2] = 0x00;
            Cmd05[3] = 0x46;
            Cmd05[4] = Volt_Call;

            TX_ISR(Cmd05);
        }

        /// <summary>
        /// Only sets the counter, so a LowRes change made by a sensor preset sets it too.
        /// </summary>
        private void checkBoxLowRes_CheckedChanged(object sender, EventArgs e)
        {
			Timer_LowRes = 10;
        }

        /// <summary>
        /// MinValue shows the language text; other values show in °C.
        /// </summary>
        private void trackBarTempGtoP_ValueChanged(object sender, EventArgs e)
        {
            if (trackBarTempGtoP.Value == trackBarTempGtoP.MinValue)
            {
                GlabelTempGtoP.Text = Languages[SelLang, 95];
			}
			else
            {
                GlabelTempGtoP.Text = Convert.ToString(trackBarTempGtoP.Value) + "°C";
			}
			Timer_TempGtoP = 10;
        }

        /// <summary>
        /// Only the checked path sends setting 0x49 with value 0. Either way the button's text
        /// color is updated.
        /// </summary>
        private void radioButtonTCC_off_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTCC_off.Checked == true)
            {
                if (FL_DonotSend_TCC == false)
                {
                    Cmd05[0] = 0x05;
                    Cmd05[1] = 0x03;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 0x49;
                    Cmd05[4] = 0x00;

                    TX_ISR(Cmd05);		
                }

                radioButtonTCC_off.ForeColor = Color.Red;
				// Disables both correction sliders and sets the grid's cell, header and row
				// backgrounds to SystemColors.Control. Nothing in this handler turns them back on
				// when the button is unchecked.
				TrackBarTempCorrLow.Enabled = false;
				TrackBarTempCorrHigh.Enabled = false;
				dataGridViewTempCorr.DefaultCellStyle.BackColor = SystemColors.Control;
				dataGridViewTempCorr.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
				dataGridViewTempCorr.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
				dataGridViewTempCorr.RowsDefaultCellStyle.BackColor = SystemColors.Control;
			}
            else
            {
                radioButtonTCC_off.ForeColor = Color.DarkBlue;
            }
        }

    }
}
