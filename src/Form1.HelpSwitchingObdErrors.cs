/*
 * Windows Forms handlers that turn user actions into command bytes for a connected device, plus
 * help, demo, link and tooltip helpers. Each handler writes its setting into a byte array named
 * after a command (Cmd2C to Cmd36) at a fixed index. Some then send that array at once through
 * TX_ISR, while others only set a Timer_ field and leave the sending to code outside this file.
 * The OBD error-code part converts between combo-box indexes and four-digit BCD codes stored as
 * two bytes, low byte first. UshortToDec and DecToUshort are inverse mappings for codes of 100 and
 * above.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using CButtonLib;

namespace Drabetra
{
	public partial class Form1 : Form
    {
        /// <summary>
        /// Places seven labels over the graph at fixed horizontal steps of 75 pixels, starting 20
        /// pixels in. Each label sits at its point's Y scaled by 1/1.8 and moved 65 pixels up, so
        /// aptkoef must already hold the graph points. For example, aptkoef[5].Y = 180 gives
        /// pictureBoxGraph.Y + 100 - 65 = 35 pixels below the graph's top. The last label reads
        /// index 31, not 30.
        /// </summary>
        private void SetLabelKoefLocation()
        {
            LabelKoef0.Location   = new Point(pictureBoxGraph.Location.X + 20 , pictureBoxGraph.Location.Y + (int)(aptkoef[0].Y / 1.8f) - 65);
            LabelKoef5.Location   = new Point(pictureBoxGraph.Location.X + 95 , pictureBoxGraph.Location.Y + (int)(aptkoef[5].Y / 1.8f) - 65);
            LabelKoef10.Location  = new Point(pictureBoxGraph.Location.X + 170, pictureBoxGraph.Location.Y + (int)(aptkoef[10].Y / 1.8f) - 65);
            LabelKoef15.Location  = new Point(pictureBoxGraph.Location.X + 245, pictureBoxGraph.Location.Y + (int)(aptkoef[15].Y / 1.8f) - 65);
            LabelKoef20.Location  = new Point(pictureBoxGraph.Location.X + 320, pictureBoxGraph.Location.Y + (int)(aptkoef[20].Y / 1.8f) - 65);
            LabelKoef25.Location  = new Point(pictureBoxGraph.Location.X + 395, pictureBoxGraph.Location.Y + (int)(aptkoef[25].Y / 1.8f) - 65);
            LabelKoef31.Location  = new Point(pictureBoxGraph.Location.X + 470, pictureBoxGraph.Location.Y + (int)(aptkoef[31].Y / 1.8f) - 65);
            // Each label shows the matching numericUpDownArr value rounded to two decimals, so
            // labels and up-down controls must be indexed alike.
            LabelKoef0.Text   = Convert.ToString(Math.Round(numericUpDownArr[ 0].Value, 2));
            LabelKoef5.Text   = Convert.ToString(Math.Round(numericUpDownArr[ 5].Value, 2));
            LabelKoef10.Text  = Convert.ToString(Math.Round(numericUpDownArr[10].Value, 2));
            LabelKoef15.Text  = Convert.ToString(Math.Round(numericUpDownArr[15].Value, 2));
            LabelKoef20.Text  = Convert.ToString(Math.Round(numericUpDownArr[20].Value, 2));
            LabelKoef25.Text  = Convert.ToString(Math.Round(numericUpDownArr[25].Value, 2));
            LabelKoef31.Text  = Convert.ToString(Math.Round(numericUpDownArr[31].Value, 2));
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Picks the help folder by interface language, and any language not listed falls back
            // to the English folder.
            switch (SLanguage)
            {
                case "Български":
                    // Failures to start explorer are swallowed, so a missing folder gives no
                    // message to the user.
                    try
                    {
                        Process.Start("explorer.exe", Path.Combine(Application.StartupPath, "Docs\\Bg"));
                    }
                    catch
                    {
                    }
                    break;
                case "ภาษาไทย":
                    try
                    {
                        Process.Start("explorer.exe", Path.Combine(Application.StartupPath, "Docs\\Thai"));
                    }
                    catch
                    {
                    }
                    break;
                case "Ελληνικά":
                    try
                    {
                        Process.Start("explorer.exe", Path.Combine(Application.StartupPath, "Docs\\Greek"));
                    }
                    catch
                    {
                    }
                    break;
                default:
                    try
                    {
                        Process.Start("explorer.exe", Path.Combine(Application.StartupPath, "Docs\\Eng"));
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        private void buttonDemo_Click(object sender, System.EventArgs e)
        {
            // Each language first tries its own presentation and, if starting it throws, falls
            // back to the English one. The default case has no further fallback, and all failures
            // are silent.
            switch (SLanguage)
            {
                case "Български":
                    try
                    {
                        Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoBg.ppt"));
                    }
                    catch
                    {
                        try
                        {
                            Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoEng.ppt"));
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "ภาษาไทย":
                    try
                    {
                        Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoThai.ppt"));
                    }
                    catch
                    {
                        try
                        {
                            Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoEng.ppt"));
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "Ελληνικά":
                    try
                    {
                        Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoGreek.ppt"));
                    }
                    catch
                    {
                        try
                        {
                            Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoEng.ppt"));
                        }
                        catch
                        {
                        }
                    }
                    break;
                default:
                    try
                    {
                        Process.Start(Path.Combine(Application.StartupPath, "Demo\\DemoEng.ppt"));
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        private void RefreshTrackBarsTemp()
        {
            // The seven temperature-related group boxes and the P-to-G delay box are shown in
            // opposite states, so exactly one of the two sets is visible.
            if (FL_ReducerTemp)
            {
                groupBoxTempSwitch.Visible = true;
                groupBoxDcold.Visible = true;
                groupBoxDwarm.Visible = true;
                groupBoxIgnGAS.Visible = true;
                groupBoxTempGtoP.Visible = true;
                groupBoxMilSecPPH.Visible = true;
                groupBoxSecPPH.Visible = true;
                groupBoxPtoGdelay.Visible = false;
            }
            else
            {
                groupBoxTempSwitch.Visible = false;
                groupBoxDcold.Visible = false;
                groupBoxDwarm.Visible = false;
                groupBoxIgnGAS.Visible = false;
                groupBoxTempGtoP.Visible = false;
                groupBoxMilSecPPH.Visible = false;
                groupBoxSecPPH.Visible = false;
                groupBoxPtoGdelay.Visible = true;
            }
        }

        private void pictureBoxLambda_DoubleClick(object sender, System.EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Any exception while opening the link becomes a message box instead of escaping the
            // click handler.
            try
            {
                VisitLink();
            }
            catch
            {
                MessageBox.Show("Unable to open link that was clicked.");
            }
        }

        private void VisitLink()
        {
            // The link is marked visited before the process starts, so it shows as visited even if
            // starting fails.
            linkLabel1.LinkVisited = true;
            // Навигиране до посочения адрес
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void cButtonUsingCable_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            // Toggles between 0 and 1, and the button text shows language string 184 for 1 and 183
            // for 0.
            if (UsingCable == 0)
            {
                UsingCable = 1;
                cButtonUsingCable.Text = Languages[SelLang, 184];
            }
            else
            {
                UsingCable = 0;
                cButtonUsingCable.Text = Languages[SelLang, 183];
            }
            // Unlike the timed settings below, this command is sent at once, with byte 2 set to
            // 0x01 and byte 3 carrying the new state.
            Cmd2C[2] = 0x01;
            Cmd2C[3] = UsingCable;
            TX_ISR(Cmd2C);
        }

        private void radioButtonGPLowG_CheckedChanged(object sender, System.EventArgs e)
        {
            // The three GP-low radio buttons each write their own mode into Cmd2E[3]: 0 here, 1
            // for RtoP and 2 for P. CheckedChanged fires for both the button that lost the check
            // and the one that gained it, so the else branch only restores the colour.
            if (radioButtonGPLowG.Checked)
            {
                Cmd2E[3] = 0;
                radioButtonGPLowG.ForeColor = Color.Red;
                // The RPM input is hidden in mode 0 because only modes 1 and 2 use it.
                LabelGPLowRPM.Visible = false;
                numericUpDownGPLowRPM.Visible = false;
            }
            else
            {
                radioButtonGPLowG.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            // Mode changes set the timer to 5, while the RPM value sets it to 10.
            Timer_GPLow = 5;
        }

        private void radioButtonGPLowRtoP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGPLowRtoP.Checked)
            {
                Cmd2E[3] = 1;
                radioButtonGPLowRtoP.ForeColor = Color.Red;
                LabelGPLowRPM.Visible = true;
                numericUpDownGPLowRPM.Visible = true;
            }
            else
            {
                radioButtonGPLowRtoP.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPLow = 5;
        }

        private void radioButtonGPLowP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGPLowP.Checked)
            {
                Cmd2E[3] = 2;
                radioButtonGPLowP.ForeColor = Color.Red;
                LabelGPLowRPM.Visible = true;
                numericUpDownGPLowRPM.Visible = true;
            }
            else
            {
                radioButtonGPLowP.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPLow = 5;
        }

        private void numericUpDownGPLowRPM_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores RPM in tens, truncated: 1850 becomes 185. A decimal-to-byte cast throws when
            // the result is outside 0 to 255, so only values below 2560 fit.
            Cmd2E[4] = (byte)(numericUpDownGPLowRPM.Value/10);
            Timer_GPLow = 10;
        }

        private void checkBoxPAddNoGas_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxPAddNoGas.Checked)
            {
                // Cmd2D[3] holds the no-gas flag as 0 or 1, and the others in the GP-high group
                // share Cmd2D with different indexes.
                Cmd2D[3] = 1;
                checkBoxPAddNoGas.ForeColor = Color.Red;
            }
            else
            {
                Cmd2D[3] = 0;
                checkBoxPAddNoGas.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPHigh = 2;
        }

        private void radioButtonGPHighG_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mode 0 hides all the GP-high inputs. Mode 1 (PAdd) shows all of them, and mode 2 (P)
            // shows all but the PA value pair.
            if (radioButtonGPHighG.Checked)
            {
                Cmd2D[4] = 0;
                radioButtonGPHighG.ForeColor = Color.Red;
                LabelGPHighRPM.Visible = false;
                numericUpDownGPHighRPMfrom.Visible = false;
                numericUpDownGPHighRPMto.Visible = false;
                LabelGPHighRPMPtimePA.Visible = false;
                numericUpDownGPHighRPMPtimePA.Visible = false;
                LabelGPHighRPMPA.Visible = false;
                numericUpDownGPHighRPMPA.Visible = false;
            }
            else
            {
                radioButtonGPHighG.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPHigh = 5;
        }

        private void radioButtonGPHighPAdd_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGPHighPAdd.Checked)
            {
                Cmd2D[4] = 1;
                radioButtonGPHighPAdd.ForeColor = Color.Red;
                LabelGPHighRPM.Visible = true;
                numericUpDownGPHighRPMfrom.Visible = true;
                numericUpDownGPHighRPMto.Visible = true;
                LabelGPHighRPMPtimePA.Visible = true;
                numericUpDownGPHighRPMPtimePA.Visible = true;
                LabelGPHighRPMPA.Visible = true;
                numericUpDownGPHighRPMPA.Visible = true;
            }
            else
            {
                radioButtonGPHighPAdd.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPHigh = 5;
        }

        private void radioButtonGPHighP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonGPHighP.Checked)
            {
                Cmd2D[4] = 2;
                radioButtonGPHighP.ForeColor = Color.Red;
                LabelGPHighRPM.Visible = true;
                numericUpDownGPHighRPMfrom.Visible = true;
                numericUpDownGPHighRPMto.Visible = true;
                LabelGPHighRPMPtimePA.Visible = true;
                numericUpDownGPHighRPMPtimePA.Visible = true;
                LabelGPHighRPMPA.Visible = false;
                numericUpDownGPHighRPMPA.Visible = false;
            }
            else
            {
                radioButtonGPHighP.ForeColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            Timer_GPHigh = 5;
        }

        private void numericUpDownGPHighRPMPtimePA_ValueChanged(object sender, System.EventArgs e)
        {
            // Stored in tenths: 1.5 becomes 15. Finer digits are truncated, and the value must
            // stay below 25.6 or the decimal cast throws.
            Cmd2D[5] = (byte)(numericUpDownGPHighRPMPtimePA.Value * 10);
            Timer_GPHigh = 10;
        }

        private void numericUpDownGPHighRPMPA_ValueChanged(object sender, System.EventArgs e)
        {
            // Same tenths encoding as Cmd2D[5], kept in Cmd2D[6].
            Cmd2D[6] = (byte)(numericUpDownGPHighRPMPA.Value * 10);
            Timer_GPHigh = 10;
        }

        private void numericUpDownGPHighRPMfrom_ValueChanged(object sender, System.EventArgs e)
        {
            // Stored in steps of 50 RPM, truncated: 2525 becomes 50. Values must stay below 12800
            // to fit a byte.
            Cmd2D[7] = (byte)(numericUpDownGPHighRPMfrom.Value / 50);
            Timer_GPHigh = 10;
        }

        private void numericUpDownGPHighRPMto_ValueChanged(object sender, System.EventArgs e)
        {
            Cmd2D[8] = (byte)(numericUpDownGPHighRPMto.Value / 50);
            Timer_GPHigh = 10;
        }

        private void trackBarOBDRPM_ValueChanged(object sender, System.EventArgs e)
        {
            // The minimum position shows language string 95 instead of a number. Other positions
            // show ten times the raw value, so 250 is shown as 2500.
            if (trackBarOBDRPM.Value == trackBarOBDRPM.MinValue)
            {
                GlabelOBDRPM.Text = Languages[SelLang, 95];
            }
            else
            {
                GlabelOBDRPM.Text = Convert.ToString(trackBarOBDRPM.Value * 10);
            }
            // The raw track-bar value, not the displayed RPM, goes into Cmd2F[3].
            Cmd2F[3] = (byte)trackBarOBDRPM.Value;
            Timer_OBDRPM = 10;
        }

        private void checkBoxCarsNoVac_CheckedChanged(object sender, System.EventArgs e)
        {
            // FL_DonotSend_CarsNoVac suppresses sending for one change, so code can set Checked
            // without producing a command. The flag is cleared after every event, but if an
            // assignment does not change the state no event fires and the flag stays set for the
            // next real change.
            if (!FL_DonotSend_CarsNoVac)
            {
                // Byte 2 is set to 1 before byte 3 carries the checkbox state, and the command is
                // sent at once.
                Cmd30[2] = 1;
                if (checkBoxCarsNoVac.Checked)
                {
                    Cmd30[3] = 1;
                }
                else
                {
                    Cmd30[3] = 0;
                }
                TX_ISR(Cmd30);
            }
            FL_DonotSend_CarsNoVac = false;
        }

        private void checkBoxSwtoPOpenPI_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same one-shot suppression pattern as CarsNoVac, using Cmd31 and its own flag.
            if (!FL_DonotSend_SwtoPOpenPI)
            {
                Cmd31[2] = 1;
                if (checkBoxSwtoPOpenPI.Checked)
                {
                    Cmd31[3] = 1;
                }
                else
                {
                    Cmd31[3] = 0;
                }
                TX_ISR(Cmd31);
            }
            FL_DonotSend_SwtoPOpenPI = false;
        }

        private void checkBoxBSHtoS_CheckedChanged(object sender, EventArgs e)
        {
            // Same one-shot suppression pattern, using Cmd35 and FL_DonotSend_BSHtoS.
            if (!FL_DonotSend_BSHtoS)
            {
                Cmd35[2] = 1;
                if (checkBoxBSHtoS.Checked)
                {
                    Cmd35[3] = 1;
                }
                else
                {
                    Cmd35[3] = 0;
                }
                TX_ISR(Cmd35);
            }
            FL_DonotSend_BSHtoS = false;
        }

        private void checkBoxBSPtoG_CheckedChanged(object sender, EventArgs e)
        {
            // Same one-shot suppression pattern, using Cmd36 and FL_DonotSend_BSPtoG.
            if (!FL_DonotSend_BSPtoG)
            {
                Cmd36[2] = 1;
                if (checkBoxBSPtoG.Checked)
                {
                    Cmd36[3] = 1;
                }
                else
                {
                    Cmd36[3] = 0;
                }
                TX_ISR(Cmd36);
            }
            FL_DonotSend_BSPtoG = false;
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // The size is measured with the same Arial 16 font that toolTip1_Draw uses. If the two
            // fonts differ, the text will not fit the box.
            using (Font f = new Font("Arial", 16))
                e.ToolTipSize = TextRenderer.MeasureText(toolTip1.GetToolTip(e.AssociatedControl), f);
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            Font f = new Font("Arial", 16);
            e.DrawBackground();
            e.DrawBorder();
            // Keeps the last drawn tooltip text in Strtooltip before drawing it 2 pixels in from
            // the corner.
            Strtooltip = e.ToolTipText;
            e.Graphics.DrawString(e.ToolTipText, f,
                System.Drawing.Brushes.Black, new PointF(2, 2));
            f.Dispose();
        }

        private void button17_Click(object sender, System.EventArgs e)
        {
            // Overwrites ClearOBD.txt with an OFF line followed by the codes P0100 to P2999, 2900
            // lines in all.
            StreamWriter wr = new StreamWriter(Path.Combine(Application.StartupPath, "ClearOBD.txt"), false);
            wr.WriteLine("OFF");
            for (int i = 100; i < 3000; i++)
            {
                // Numbers below 1000 get a 0 after the P so every code has four digits, for
                // example P0100.
                if (i < 1000)
                {
                    wr.WriteLine("P0" + Convert.ToString(i));
                }
                else
                {
                    wr.WriteLine("P" + Convert.ToString(i));
                }
            }
            wr.Flush();
            wr.Close();
        }

        public ushort UshortToDec(byte ByteL, byte ByteH)
        {
            ushort Temp;
            // Reads four BCD digits, high byte first: ByteH = 0x01 and ByteL = 0x23 give 123.
            Temp = (ushort)((((ByteH >> 4) & 0xF)) * 1000);
            Temp += (ushort)((ByteH & 0xF) * 100);
            Temp += (ushort)((((ByteL >> 4) & 0xF)) * 10);
            Temp += (ushort)(ByteL & 0xF);
            // Codes of 100 and above map to index code - 99, so 123 becomes 24 and 100 becomes 1.
            // Anything lower, or any index beyond comboBoxOBDE1's item count, becomes 0.
            if (Temp >= 100)
            {
                Temp = (ushort)(Temp - 100 + 1);
            }
            else
            {
                Temp = 0;
            }
            if (Temp >= comboBoxOBDE1.Items.Count)
            {
                Temp = 0;
            }
            return Temp;
        }

        public ushort DecToUshort(ushort Dec)
        {
            ushort TempU = 0;
            ushort Temp = Dec;

            // Packs the low four decimal digits as BCD nibbles, lowest digit first: 123 becomes
            // 0x0123. A fifth digit would be dropped.
            for (int i = 0; i < 4; i++)
            {
                TempU += (ushort)((Temp % 10) << (i * 4));
                Temp = (ushort)(Temp / 10);
            }
            // Values below 100 encode as 0, which UshortToDec also maps back to index 0.
            if (Dec < 100)
                return 0;
            else
                return TempU;

        }

        private void checkBoxOBDEClearFT_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each clear option owns one bit of Cmd32[3]: 0x01 here, 0x02 Cat, 0x04 MF, 0x40 Sel
            // and 0x80 All. Clearing ANDs with the complement, so the other bits are kept.
            if (checkBoxOBDEClearFT.CheckState == CheckState.Checked)
            {
                Cmd32[3] |= 0x01;
            }
            else
            {
                Cmd32[3] &= 0xFE;
            }
            Timer_OBDEClear = 10;
        }

        private void checkBoxOBDEClearCat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxOBDEClearCat.CheckState == CheckState.Checked)
            {
                Cmd32[3] |= 0x02;
            }
            else
            {
                Cmd32[3] &= 0xFD;
            }
            Timer_OBDEClear = 10;
        }

        private void checkBoxOBDEClearMF_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxOBDEClearMF.CheckState == CheckState.Checked)
            {
                Cmd32[3] |= 0x04;
            }
            else
            {
                Cmd32[3] &= 0xFB;
            }
            Timer_OBDEClear = 10;
        }

        private void checkBoxOBDEClearSel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxOBDEClearSel.CheckState == CheckState.Checked)
            {
                Cmd32[3] |= 0x40;
            }
            else
            {
                Cmd32[3] &= 0xBF;
            }
            Timer_OBDEClear = 10;
        }

        private void checkBoxOBDEClearAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxOBDEClearAll.CheckState == CheckState.Checked)
            {
                Cmd32[3] |= 0x80;
                // Disables every clear control, then re-enables the All box so the user can still
                // uncheck it. The other bits stay as they were.
                OBDClearEDisabled();
                checkBoxOBDEClearAll.Enabled = true;
            }
            else
            {
                Cmd32[3] &= 0x7F;
                // Unchecking All re-enables every clear control.
                OBDClearEEnabled();
            }
            Timer_OBDEClear = 10;
        }                

        private void comboBoxOBDE1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index n maps to code n + 99, then to BCD: index 24 gives 123, which is 0x0123, so
            // Cmd32[5] = 0x23 and Cmd32[6] = 0x01. Index 0, or -1 for no selection, gives a code
            // below 100 and so 0.
            ushort TempU=DecToUshort((ushort)(comboBoxOBDE1.SelectedIndex + 100 - 1)) ;
            Cmd32[5] = (byte)(TempU);
            Cmd32[6] = (byte)(TempU / 256);
            Timer_OBDEClear = 10;
        }

        private void comboBoxOBDE2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same encoding as the first combo box, stored in Cmd32[7] and Cmd32[8].
            ushort TempU = DecToUshort((ushort)(comboBoxOBDE2.SelectedIndex + 100 - 1));
            Cmd32[7] = (byte)(TempU);
            Cmd32[8] = (byte)(TempU / 256);
            Timer_OBDEClear = 10;
        }

        private void comboBoxOBDE3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same encoding, stored in Cmd32[9] and Cmd32[10].
            ushort TempU = DecToUshort((ushort)(comboBoxOBDE3.SelectedIndex + 100 - 1));
            Cmd32[9] = (byte)(TempU);
            Cmd32[10] = (byte)(TempU / 256);
            Timer_OBDEClear = 10;
        }

        private void comboBoxOBDE4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same encoding, stored in Cmd32[11] and Cmd32[12].
            ushort TempU = DecToUshort((ushort)(comboBoxOBDE4.SelectedIndex + 100 - 1));
            Cmd32[11] = (byte)(TempU);
            Cmd32[12] = (byte)(TempU / 256);
            Timer_OBDEClear = 10;
        }

        public void OBDClearEVisible()
        {
            checkBoxOBDEClearFT.Visible = true;
            checkBoxOBDEClearCat.Visible = true;
            checkBoxOBDEClearMF.Visible = true;
            checkBoxOBDEClearSel.Visible = true;
            checkBoxOBDEClearAll.Visible = true;
            comboBoxOBDE1.Visible = true;
            comboBoxOBDE2.Visible = true;
            comboBoxOBDE3.Visible = true;
            comboBoxOBDE4.Visible = true;
        }

        public void OBDClearEUnvisible()
        {
            checkBoxOBDEClearFT.Visible = false;
            checkBoxOBDEClearCat.Visible = false;
            checkBoxOBDEClearMF.Visible = false;
            checkBoxOBDEClearSel.Visible = false;
            checkBoxOBDEClearAll.Visible = false;
            comboBoxOBDE1.Visible = false;
            comboBoxOBDE2.Visible = false;
            comboBoxOBDE3.Visible = false;
            comboBoxOBDE4.Visible = false;
        }

        public void OBDClearEEnabled()
        {
            checkBoxOBDEClearFT.Enabled = true;
            checkBoxOBDEClearCat.Enabled = true;
            checkBoxOBDEClearMF.Enabled = true;
            checkBoxOBDEClearSel.Enabled = true;
            checkBoxOBDEClearAll.Enabled = true;
            comboBoxOBDE1.Enabled = true;
            comboBoxOBDE2.Enabled = true;
            comboBoxOBDE3.Enabled = true;
            comboBoxOBDE4.Enabled = true;
        }

        public void OBDClearEDisabled()
        {
            checkBoxOBDEClearFT.Enabled = false;
            checkBoxOBDEClearCat.Enabled = false;
            checkBoxOBDEClearMF.Enabled = false;
            checkBoxOBDEClearSel.Enabled = false;
            checkBoxOBDEClearAll.Enabled = false;
            comboBoxOBDE1.Enabled = false;
            comboBoxOBDE2.Enabled = false;
            comboBoxOBDE3.Enabled = false;
            comboBoxOBDE4.Enabled = false;
        }

        private void ButtonOBDERead_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            // Both description boxes are emptied before the request, so text from an earlier read
            // is not shown while waiting. Cmd33[2] = 0x00 selects read.
            textBoxOBDErrorsDescription.Text = "";
            textBoxOBDErrorsDescription2.Text = "";
            Cmd33[2] = 0x00;
            TX_ISR(Cmd33);
        }
        private void ButtonOBDEClear_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            // Same as read, but Cmd33[2] = 0x01 selects clear.
            textBoxOBDErrorsDescription.Text = "";
            textBoxOBDErrorsDescription2.Text = "";
            Cmd33[2] = 0x01;
            TX_ISR(Cmd33);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }
    }
}
