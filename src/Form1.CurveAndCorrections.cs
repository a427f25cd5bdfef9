/*
 * Drives the form's OBD status panel, the 32-point coefficient curve editor, the pressure and
 * temperature correction tables, and keyboard shortcuts. The curve buttons first nudge one anchor
 * point of numericUpDownArr and then re-interpolate the segments on either side, so a single
 * anchor change reshapes its neighbours. vScrollBar1 shifts all 32 points together, bounded by the
 * current minimum and maximum. The correction trackbars rebuild linear ramps in PressCorrTable and
 * TempCorrTable, refresh the grids and set a timer counter. Several handlers send a prepared
 * command buffer (Cmd0F, Cmd0B, Cmd09, Cmd2A, Cmd61) through TX_ISR after patching some of its
 * bytes.
 */
namespace Drabetra
{
    using CButtonLib;
    using DropDownContainer;
    using gLabel;
    using gTrackBar;
    using GraphLib;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts all ten OBD parameter rows back into the disconnected state. It also clears
        /// OBD_AV_SET_Mask, FL_OBD_Connected and FL_OBD_VARIANT_Scan, and empties the error list
        /// and both description boxes.
        /// </summary>
        public void ShowOBDDisconnected()
        {
            byte i;
            // The loop assumes labelArrOBDVal, labelArrOBD and buttonArrOBD each hold at least ten
            // entries.
            for (i = 0; i < 10; i++)
            {
                labelArrOBDVal[i].Enabled = false;
                labelArrOBD[i].Enabled = false;
                ((System.Windows.Forms.Control)buttonArrOBD[i]).Enabled = false;
                ((System.Windows.Forms.Control)buttonArrOBD[i]).BackColor = System.Drawing.SystemColors.Control;
                buttonArrOBD[i].Text = Languages[SelLang, 167];
                labelArrOBDVal[i].Text = "N/A";
            }
            labelOBD.Text = Languages[SelLang, 139];
            labelOBD.ForeColor = System.Drawing.Color.Red;
            ButtonOBD_CONNECT.ColorFillBlend = new cBlendItems(RedColor, new float[] { 0f, 0.5f, 1f });
            labelOBDVariant.Text = "-";
            // Clearing the active-parameter mask here means that no parameter is left marked as
            // selected once the link is reported as down.
            OBD_AV_SET_Mask = 0;
            FL_OBD_Connected = false;
            FL_OBD_VARIANT_Scan = false;
            ((System.Windows.Forms.Control)ButtonOBD_CLEAR_ERS).Visible = false;
            ((System.Windows.Forms.Control)ButtonOBD_READ_ERS).Visible = false;
            this.listBoxOBDErrors.Items.Clear();
            this.textBoxOBDErrorsDescription.Text = "";
            this.textBoxOBDErrorsDescription2.Text = "";
            this.labelOBD_STFT.Visible = false;
            this.labelShort.Visible = false;
            this.labelOBD_LTFT.Visible = false;
            this.labelLong.Visible = false;
            this.checkBoxG10.Visible = false;
            this.checkBoxG11.Visible = false;
            this.labelOBD_Lambda.Visible = false;
            this.labelLambda.Visible = false;
        }

        /// <summary>
        /// Used when reading stops but the connection stays up. Unlike ShowOBDDisconnected, it
        /// leaves the controls enabled and the connection flags unchanged. It resets only the
        /// texts, the fills and the selection mask.
        /// </summary>
        public void ShowOBDReadOff()
        {
            for (byte i = 0; i < 10; i++)
            {
                buttonArrOBD[i].Text = Languages[SelLang, 167];
                labelArrOBDVal[i].Text = "N/A";
                // Only parameters whose bit is set in Mask_OBD_support get the red fill. For
                // example, a mask of 0b101 recolours buttons 0 and 2 and leaves the others as they
                // were.
                if ((Mask_OBD_support & (1 << i)) != 0)
                {
                    buttonArrOBD[i].ColorFillBlend = new cBlendItems(RedColor, new float[] { 0f, 0.5f, 1f });
                }
            }
            OBD_AV_SET_Mask = 0;
            this.labelOBD_STFT.Visible = false;
            this.labelShort.Visible = false;
            this.labelOBD_LTFT.Visible = false;
            this.labelLong.Visible = false;
            this.checkBoxG10.Visible = false;
            this.checkBoxG11.Visible = false;
            this.labelOBD_Lambda.Visible = false;
            this.labelLambda.Visible = false;
        }

        /// <summary>
        /// Zeroes only bytes 13..15 of Cmd2A before sending it. Bytes 3..12 go out with whatever
        /// values they already held.
        /// </summary>
        private void buttonEraseWTInj_Click(object sender, System.EventArgs e)
        {
            Cmd2A[13] = 0;
            Cmd2A[14] = 0;
            Cmd2A[15] = 0;
            TX_ISR(Cmd2A);
        }

        /// <summary>
        /// Zeroes the whole 13-byte span Cmd2A[3..15], a superset of the three bytes cleared by
        /// buttonEraseWTInj_Click, and then sends it.
        /// </summary>
        private void buttonEraseAllWTInj_Click(object sender, System.EventArgs e)
        {
            for (byte i = 0; i < 13; i++)
            {
                Cmd2A[i + 3] = 0;
            }
            TX_ISR(Cmd2A);
        }

        private void buttonOBD_Test_Click(object sender, System.EventArgs e)
        {
            textBoxOBDTestInfo.Text = "Testing...";
            // Timer_OBDTest is loaded before the command goes out, so the counter is already
            // running when a reply to Cmd61 can arrive.
            Timer_OBDTest = 100;
            TX_ISR(Cmd61);
        }

        /// <summary>
        /// Restores the OBD parameter selection that was saved before error reading, but only when
        /// the user leaves the OBD errors tab while FL_OBD_READ_ERS is set.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((this.tabControl1.SelectedTab != this.tabPageOBD_Errors) && FL_OBD_READ_ERS)
            {
                // The saved mask becomes both the active mask and Mask_OBD_config before
                // Set_OBD_Param runs, so that call sees the restored selection.
                OBD_AV_SET_Mask = OBD_AV_SET_Mask_Old;
                Mask_OBD_config = OBD_AV_SET_Mask;
                Set_OBD_Param();
                // Clearing the flag makes the restore run once; later tab changes do nothing until
                // error reading sets the flag again.
                FL_OBD_READ_ERS = false;
            }
        }

        private void buttonPressTypeN_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Press_Type toggles between 0 and 1. Any nonzero value falls to the else branch and
            // becomes 0.
            if (Press_Type == 0)
            {
                Press_Type = 1;
                this.buttonPressTypeN.Text = Languages[SelLang, 179];
            }
            else
            {
                Press_Type = 0;
                this.buttonPressTypeN.Text = Languages[SelLang, 178];
            }
        }

        /// <summary>
        /// Same logic as Dec_NUD: it steps one point down by 0.02 and never goes below the
        /// control's Minimum.
        /// </summary>
        public void Dec_NUD_T(byte index)
        {
            decimal tmp = (decimal)0.02;
            // Assigning a Value below Minimum makes NumericUpDown throw, so values within one step
            // of the floor snap to Minimum instead. For example, with Minimum 1.0 and Value 1.01,
            // the test 1.01 > 1.02 fails and the value becomes 1.0.
            if (numericUpDownArr[index].Value > (numericUpDownArr[index].Minimum + tmp))
            {
                numericUpDownArr[index].Value -= tmp;
            }
            else
            {
                numericUpDownArr[index].Value = numericUpDownArr[index].Minimum;
            }
        }

        /// <summary>
        /// Refills the points strictly between Start_ind and Stop_ind from the two end values,
        /// bending the straight line by a per-position factor. The interior count is Stop_ind -
        /// Start_ind - 1, which must be at most 5 because shape0 and shape1 have five entries; the
        /// callers use spans of 5 and 6.
        /// </summary>
        public void Middle_Curve_T(byte Start_ind, byte Stop_ind, byte Shape)
        {
            // shape0 pushes interior points past the straight line (factors above 1), and shape1
            // keeps them short of it (factors below 1).
            decimal[] shape0 = new decimal[] { (decimal)1.1, (decimal)1.2, (decimal)1.2, (decimal)1.1, (decimal)1.1 };
            decimal[] shape1 = new decimal[] { (decimal)0.9, (decimal)0.8, (decimal)0.8, (decimal)0.9, (decimal)0.9 };
            // delta is the signed step per index from start to end, and point n is Start -
            // n*delta*factor. For example, with Start=1.0, Stop=1.5 and span 5, delta is -0.1.
            // Shape 0 then gives 1.11, 1.24, 1.36, 1.44, and shape 1 gives 1.09, 1.16, 1.24, 1.36.
            decimal delta = (numericUpDownArr[Start_ind].Value - numericUpDownArr[Stop_ind].Value) / (Stop_ind - Start_ind);
            int i, j, k, l;
            // The rising and falling branches apply the same formula; the sign of delta alone sets
            // the direction.
            if (numericUpDownArr[Start_ind].Value < numericUpDownArr[Stop_ind].Value)
            {
                if (Shape == 0)
                {
                    for (i = 0; i < (Stop_ind - Start_ind - 1); i++)
                    {
                        numericUpDownArr[Start_ind + i + 1].Value = numericUpDownArr[Start_ind].Value - (i + 1) * (delta * shape0[i]);
                    }
                }
                if (Shape == 1)
                {
                    for (j = 0; j < (Stop_ind - Start_ind - 1); j++)
                    {
                        numericUpDownArr[Start_ind + j + 1].Value = numericUpDownArr[Start_ind].Value - (j + 1) * (delta * shape1[j]);
                    }
                }
            }
            else
            {
                if (Shape == 0)
                {
                    for (k = 0; k < (Stop_ind - Start_ind - 1); k++)
                    {
                        numericUpDownArr[Start_ind + k + 1].Value = numericUpDownArr[Start_ind].Value - (k + 1) * (delta * shape0[k]);
                    }
                }
                if (Shape == 1)
                {
                    for (l = 0; l < (Stop_ind - Start_ind - 1); l++)
                    {
                        numericUpDownArr[Start_ind + l + 1].Value = numericUpDownArr[Start_ind].Value - (l + 1) * (delta * shape1[l]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills points 1..4 between anchors 0 and 5 using factors 1.0, 0.9, 0.9, 1.0. For example,
        /// with [0]=1.0 and [5]=1.5, delta is -0.1 and the points become 1.1, 1.18, 1.27, 1.4.
        /// </summary>
        public void Left_Curve()
        {
            decimal delta = (numericUpDownArr[0].Value - numericUpDownArr[5].Value) / 5;
            if (numericUpDownArr[0].Value < numericUpDownArr[5].Value)
            {
                numericUpDownArr[1].Value = numericUpDownArr[0].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[2].Value = numericUpDownArr[0].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[3].Value = numericUpDownArr[0].Value - 3 * delta * (decimal)0.9;
                numericUpDownArr[4].Value = numericUpDownArr[0].Value - 4 * delta * (decimal)1.0;
            }
            else
            {
                numericUpDownArr[1].Value = numericUpDownArr[0].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[2].Value = numericUpDownArr[0].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[3].Value = numericUpDownArr[0].Value - 3 * delta * (decimal)0.9;
                numericUpDownArr[4].Value = numericUpDownArr[0].Value - 4 * delta * (decimal)1.0;
            }
        }

        /// <summary>
        /// Fills points 6..9 between anchors 5 and 10 with factors 1.0, 0.9, 1.0, 1.0, so only the
        /// second interior point is pulled toward the start value.
        /// </summary>
        public void Middle_Curve1()
        {
            decimal delta = (numericUpDownArr[5].Value - numericUpDownArr[10].Value) / 5;
            if (numericUpDownArr[5].Value < numericUpDownArr[10].Value)
            {
                numericUpDownArr[6].Value = numericUpDownArr[5].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[7].Value = numericUpDownArr[5].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[8].Value = numericUpDownArr[5].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[9].Value = numericUpDownArr[5].Value - 4 * delta * (decimal)1.0;
            }
            else
            {
                numericUpDownArr[6].Value = numericUpDownArr[5].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[7].Value = numericUpDownArr[5].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[8].Value = numericUpDownArr[5].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[9].Value = numericUpDownArr[5].Value - 4 * delta * (decimal)1.0;
            }
        }

        /// <summary>
        /// Same interpolation as Middle_Curve1, shifted to anchors 10 and 15 for points 11..14.
        /// </summary>
        public void Middle_Curve2()
        {
            decimal delta = (numericUpDownArr[10].Value - numericUpDownArr[15].Value) / 5;
            if (numericUpDownArr[10].Value < numericUpDownArr[15].Value)
            {
                numericUpDownArr[11].Value = numericUpDownArr[10].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[12].Value = numericUpDownArr[10].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[13].Value = numericUpDownArr[10].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[14].Value = numericUpDownArr[10].Value - 4 * delta * (decimal)1.0;
            }
            else
            {
                numericUpDownArr[11].Value = numericUpDownArr[10].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[12].Value = numericUpDownArr[10].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[13].Value = numericUpDownArr[10].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[14].Value = numericUpDownArr[10].Value - 4 * delta * (decimal)1.0;
            }
        }

        /// <summary>
        /// Same interpolation as Middle_Curve1, shifted to anchors 15 and 20 for points 16..19.
        /// </summary>
        public void Middle_Curve3()
        {
            decimal delta = (numericUpDownArr[15].Value - numericUpDownArr[20].Value) / 5;
            if (numericUpDownArr[15].Value < numericUpDownArr[20].Value)
            {
                numericUpDownArr[16].Value = numericUpDownArr[15].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[17].Value = numericUpDownArr[15].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[18].Value = numericUpDownArr[15].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[19].Value = numericUpDownArr[15].Value - 4 * delta * (decimal)1.0;
            }
            else
            {
                numericUpDownArr[16].Value = numericUpDownArr[15].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[17].Value = numericUpDownArr[15].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[18].Value = numericUpDownArr[15].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[19].Value = numericUpDownArr[15].Value - 4 * delta * (decimal)1.0;
            }
        }

        /// <summary>
        /// Same interpolation as Middle_Curve1, shifted to anchors 20 and 25 for points 21..24.
        /// </summary>
        public void Middle_Curve4()
        {
            decimal delta = (numericUpDownArr[20].Value - numericUpDownArr[25].Value) / 5;
            if (numericUpDownArr[20].Value < numericUpDownArr[25].Value)
            {
                numericUpDownArr[21].Value = numericUpDownArr[20].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[22].Value = numericUpDownArr[20].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[23].Value = numericUpDownArr[20].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[24].Value = numericUpDownArr[20].Value - 4 * delta * (decimal)1.0;
            }
            else
            {
                numericUpDownArr[21].Value = numericUpDownArr[20].Value - 1 * delta * (decimal)1.0;
                numericUpDownArr[22].Value = numericUpDownArr[20].Value - 2 * delta * (decimal)0.9;
                numericUpDownArr[23].Value = numericUpDownArr[20].Value - 3 * delta * (decimal)1.0;
                numericUpDownArr[24].Value = numericUpDownArr[20].Value - 4 * delta * (decimal)1.0;
            }
        }

        /// <summary>
        /// Works backwards from the last point 31 toward anchor 25 over six steps and fills points
        /// 30..26 with factors 1.3, 1.2, 1.1, 1.1, 1.1. For example, with [31]=1.0 and [25]=1.6,
        /// delta is -0.1 and points 30..26 become 1.13, 1.24, 1.33, 1.44, 1.55.
        /// </summary>
        public void Right_Curve()
        {
            decimal delta = (numericUpDownArr[31].Value - numericUpDownArr[25].Value) / 6;
            if (numericUpDownArr[31].Value < numericUpDownArr[25].Value)
            {
                numericUpDownArr[30].Value = numericUpDownArr[31].Value - 1 * delta * (decimal)1.3;
                numericUpDownArr[29].Value = numericUpDownArr[31].Value - 2 * delta * (decimal)1.2;
                numericUpDownArr[28].Value = numericUpDownArr[31].Value - 3 * delta * (decimal)1.1;
                numericUpDownArr[27].Value = numericUpDownArr[31].Value - 4 * delta * (decimal)1.1;
                numericUpDownArr[26].Value = numericUpDownArr[31].Value - 5 * delta * (decimal)1.1;
            }
            else
            {
                numericUpDownArr[30].Value = numericUpDownArr[31].Value - 1 * delta * (decimal)1.3;
                numericUpDownArr[29].Value = numericUpDownArr[31].Value - 2 * delta * (decimal)1.2;
                numericUpDownArr[28].Value = numericUpDownArr[31].Value - 3 * delta * (decimal)1.1;
                numericUpDownArr[27].Value = numericUpDownArr[31].Value - 4 * delta * (decimal)1.1;
                numericUpDownArr[26].Value = numericUpDownArr[31].Value - 5 * delta * (decimal)1.1;
            }
        }

        /// <summary>
        /// Steps one curve point down by 0.02 and clamps it at the control's Minimum, so the
        /// assignment never falls outside the NumericUpDown range.
        /// </summary>
        public void Dec_NUD(byte index)
        {
            decimal tmp = (decimal)0.02;
            if (numericUpDownArr[index].Value > (numericUpDownArr[index].Minimum + tmp))
            {
                numericUpDownArr[index].Value -= tmp;
            }
            else
            {
                numericUpDownArr[index].Value = numericUpDownArr[index].Minimum;
            }
        }

        /// <summary>
        /// Each minus button lowers one anchor (0, 5, 10, 15, 20, 25 or 31) and then redraws the
        /// segments that touch it. The anchor must change first, because Middle_Curve_T reads the
        /// end values as it computes delta.
        /// </summary>
        private void buttonSloadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(0);
            Middle_Curve_T(0, 5, 0);
            // Realigns the scrollbar with akoefWork[0], using the same 255-minus relation that
            // vScrollBar1_ValueChanged uses to compute its offset j.
            vScrollBar1.Value = (byte)(255 - akoefWork[0]);
        }

        private void buttonM1loadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            // An inner anchor touches two segments, so both the one ending at it and the one
            // starting at it are recomputed.
            Dec_NUD(5);
            Middle_Curve_T(0, 5, 0);
            Middle_Curve_T(5, 10, 0);
        }

        private void buttonM2loadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(10);
            Middle_Curve_T(5, 10, 0);
            Middle_Curve_T(10, 15, 1);
        }

        private void buttonM3loadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(15);
            Middle_Curve_T(10, 15, 1);
            Middle_Curve_T(15, 20, 1);
        }

        private void buttonM4loadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(20);
            Middle_Curve_T(15, 20, 1);
            Middle_Curve_T(20, 25, 1);
        }

        private void buttonM5loadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(25);
            Middle_Curve_T(20, 25, 1);
            // The last segment runs from 25 to 31 and has five interior points, which uses every
            // entry of the shape array.
            Middle_Curve_T(25, 31, 1);
        }

        /// <summary>
        /// Point 31 is the end anchor of only one segment, so only the 25..31 segment is redrawn.
        /// </summary>
        private void buttonLloadM_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dec_NUD(31);
            Middle_Curve_T(25, 31, 1);
        }

        /// <summary>
        /// Mirror of Dec_NUD: it steps up by 0.02 and snaps to Maximum when within one step of it.
        /// </summary>
        public void Inc_NUD(byte index)
        {
            decimal tmp = (decimal)0.02;
            if (numericUpDownArr[index].Value < (numericUpDownArr[index].Maximum - tmp))
            {
                numericUpDownArr[index].Value += tmp;
            }
            else
            {
                numericUpDownArr[index].Value = numericUpDownArr[index].Maximum;
            }
        }

        /// <summary>
        /// The plus buttons follow the same anchor-then-neighbouring-segments order as the minus
        /// buttons, with Inc_NUD in place of Dec_NUD.
        /// </summary>
        private void buttonSloadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(0);
            Middle_Curve_T(0, 5, 0);
            vScrollBar1.Value = (byte)(255 - akoefWork[0]);
        }

        private void buttonM1loadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(5);
            Middle_Curve_T(0, 5, 0);
            Middle_Curve_T(5, 10, 0);
        }

        private void buttonM2loadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(10);
            Middle_Curve_T(5, 10, 0);
            Middle_Curve_T(10, 15, 1);
        }

        private void buttonM3loadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(15);
            Middle_Curve_T(10, 15, 1);
            Middle_Curve_T(15, 20, 1);
        }

        private void buttonM4loadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(20);
            Middle_Curve_T(15, 20, 1);
            Middle_Curve_T(20, 25, 1);
        }

        private void buttonM5loadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(25);
            Middle_Curve_T(20, 25, 1);
            Middle_Curve_T(25, 31, 1);
        }

        private void buttonLloadP_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            Inc_NUD(31);
            Middle_Curve_T(25, 31, 1);
        }

        /// <summary>
        /// Shifts all 32 curve points by one common amount taken from the scrollbar position,
        /// bounded so the shift does not push the highest point above 2.5 or the lowest below 1.0.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            // min and max are taken over all 32 points first, so the shift can be limited to keep
            // every point inside 1.0..2.5.
            decimal min = numericUpDownArr[0].Value, max = numericUpDownArr[0].Value, tmp;
            int i, j, k;
            for (i = 0; i < 32; i++)
            {
                if (min > numericUpDownArr[i].Value)
                {
                    min = numericUpDownArr[i].Value;
                }
                if (max < numericUpDownArr[i].Value)
                {
                    max = numericUpDownArr[i].Value;
                }
            }
            // j is how far the scrollbar position, read inverted as 255 minus Value, now lies from
            // akoefWork[0]. A positive j raises the curve and a negative j lowers it.
            j = (byte)(255 - vScrollBar1.Value) - akoefWork[0];
            if (j >= 0)
            {
                // The shift amount is HextoOne of the offset minus 1.
                tmp = (decimal)HextoOne((byte)j) - 1;
                // If raising by tmp would carry the maximum past 2.5, the shift is cut to exactly
                // the remaining headroom.
                if ((tmp + max) > (decimal)2.5)
                {
                    tmp = (decimal)2.5 - max;
                    // With no headroom left, the scrollbar is pushed back to the position matching
                    // akoefWork[0]. Changing Value raises ValueChanged again, this time with j
                    // equal to 0.
                    if (tmp == 0)
                    {
                        vScrollBar1.Value = (byte)(255 - akoefWork[0]);
                    }
                }
            }
            else
            {
                // For downward moves the magnitude comes from |j|, and the sign is applied after
                // clamping.
                tmp = (decimal)HextoOne((byte)Math.Abs(j)) - 1;
                if ((min - tmp) < 1)
                {
                    // The pre-decrement lowers min by 1 and assigns that result, so tmp becomes
                    // min - 1, the distance from the lowest point to the 1.0 floor.
                    tmp = --min;
                    if (tmp == 0)
                    {
                        vScrollBar1.Value = (byte)(255 - akoefWork[0]);
                    }
                }
                // The downward amount is negated here so the shared loop below can simply add tmp.
                tmp = -1 * tmp;
            }
            // While FL_ReadEE_Koef is set, the bounds and the scrollbar reset above still run but
            // the points are left untouched.
            if (!FL_ReadEE_Koef)
            {
                for (k = 0; k < 32; k++)
                {
                    decimal tmp2 = numericUpDownArr[k].Value + tmp;
                    // Each shifted point is clamped again to 0.1..2.5 before assignment,
                    // independent of the 1.0..2.5 limit applied to the shift.
                    if (tmp2 < (decimal)0.1)
                    {
                        tmp2 = (decimal)0.1;
                    }
                    if (tmp2 > (decimal)2.5)
                    {
                        tmp2 = (decimal)2.5;
                    }
                    numericUpDownArr[k].Value = tmp2;
                }
            }
        }

        /// <summary>
        /// A double-click on the graph is what enables vScrollBar1 and shows buttonRefreshOBDCorr;
        /// nothing in these handlers hides them again.
        /// </summary>
        private void pictureBoxGraph_DoubleClick(object sender, System.EventArgs e)
        {
            vScrollBar1.Enabled = true;
            buttonRefreshOBDCorr.Visible = true;
        }

        private void cButtonUpdate_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            up.ShowDialog();
        }

        /// <summary>
        /// Converts a raw byte to a text value with one decimal.
        /// </summary>
        public string StrPressCorr(byte value)
        {
            double v;
            // The scale is value/255*6.375, which is 0.025 per unit. For example, 60 gives 1.5 and
            // 100 gives 2.5.
            v = value * 6.375 / 255;
            // Rounding is to one decimal with MidpointRounding.ToEven, so exact halves go to the
            // even neighbour.
            v = Math.Round(v, 1, MidpointRounding.ToEven);
            return Convert.ToString(v);
        }

        /// <summary>
        /// Adds the single data row of dataGridViewTemp and sets its header texts from the
        /// Languages table.
        /// </summary>
        public void InitdataGridViewTemp1()
        {
            dataGridViewTemp.Rows.Add(1);
            dataGridViewTemp.TopLeftHeaderCell.Value = Languages[SelLang, 202] + " [°C]";
            dataGridViewTemp.Rows[0].HeaderCell.Value = Languages[SelLang, 247];
            dataGridViewTemp.Rows[0].Cells[0].Selected = false;
        }

        /// <summary>
        /// Builds an 11-entry pressure axis centred at index 5 on the raw value 60, with PressStep
        /// between neighbours. It also zeroes every correction except the centre one.
        /// </summary>
        public void InitdataGridViewPress()
        {
            PressRangeTable[5] = 60;
            for (int i = 1; i < 6; i++)
            {
                // Entries 5-i and 5+i are set together, so one pass of five iterations fills both
                // halves around the centre.
                PressRangeTable[5 - i] = (byte)(PressRangeTable[5] - (i * PressStep));
                PressRangeTable[5 + i] = (byte)(PressRangeTable[5] + (i * PressStep));
                PressCorrTable[5 - i] = 0;
                PressCorrTable[5 + i] = 0;
            }
            // Column headers show the raw axis values converted by StrPressCorr.
            for (int i = 0; i < 11; i++)
            {
                dataGridViewPressCorr.Columns[i].HeaderText = StrPressCorr(PressRangeTable[i]);
            }
            // The grid gets its one row only here, and FilldataGridViewPress writes into Rows[0],
            // so this method must run before any fill.
            dataGridViewPressCorr.Rows.Add(1);
            dataGridViewPressCorr.TopLeftHeaderCell.Value = Languages[SelLang, 202] + " [bar]";
            dataGridViewPressCorr.Rows[0].HeaderCell.Value = Languages[SelLang, 203];
            // Column 5 is coloured differently because it is the centre of the axis, where the
            // correction is held at zero.
            dataGridViewPressCorr.Columns[5].DefaultCellStyle.SelectionBackColor = Color.Red;
            dataGridViewPressCorr.Columns[5].DefaultCellStyle.BackColor = Color.Yellow;
            dataGridViewPressCorr.Columns[5].HeaderCell.Style.BackColor = Color.Green;
            dataGridViewPressCorr.Rows[0].Cells[0].Selected = false;
        }

        /// <summary>
        /// Copies the pressure axis into the headers and the halved corrections into the single
        /// row. It forces the centre entry to 0 first.
        /// </summary>
        public void FilldataGridViewPress()
        {
            PressCorrTable[5] = 0;
            for (int i = 0; i < 11; i++)
            {
                dataGridViewPressCorr.Columns[i].HeaderText = StrPressCorr(PressRangeTable[i]);
                // PressCorrTable[i] / 2 is integer division, which truncates toward zero. For
                // example, -7 is shown as -3 and 7 as 3.
                dataGridViewPressCorr.Rows[0].Cells[i].Value = PressCorrTable[i] / 2;
            }
        }

        /// <summary>
        /// Rebuilds the pressure axis around the new working pressure, PressWork = Value *
        /// PressStep * 10, cast to byte.
        /// </summary>
        private void numericUpDownWorkPress_ValueChanged(object sender, System.EventArgs e)
        {
            int i;
            PressWork = (byte)(numericUpDownWorkPress.Value * PressStep * 10);
            PressRangeTable[5] = PressWork;
            for (i = 1; i < 6; i++)
            {
                // Lower entries are floored at 0: if the centre is smaller than i*PressStep, the
                // entry becomes 0 instead of a negative number.
                if (PressRangeTable[5] >= (i * PressStep))
                {
                    PressRangeTable[5 - i] = (byte)(PressRangeTable[5] - (i * PressStep));
                }
                else
                {
                    PressRangeTable[5 - i] = 0;
                }
                PressRangeTable[5 + i] = (byte)(PressRangeTable[5] + (i * PressStep));
            }
            // The grid headers are refreshed, and then Timer_PressCorr is set to 10.
            FilldataGridViewPress();
            Timer_PressCorr = 10;
        }

        /// <summary>
        /// Makes the low half of the pressure corrections a straight ramp from the trackbar value
        /// at index 0 down to 0 at the centre.
        /// </summary>
        private void TrackBarPressCorrLow_ValueChanged(object sender, System.EventArgs e)
        {
            PressCorrTable[0] = (sbyte)TrackBarPressCorrLow.Value;
            for (int i = 1; i < 5; i++)
            {
                // Entry i gets (5-i)/5 of the low value. For example, a low value of 30 gives 30,
                // 24, 18, 12, 6, with 0 at index 5, and the grid shows half of each.
                PressCorrTable[i] = (sbyte)(((5 - i) * PressCorrTable[0]) / 5);
            }
            FilldataGridViewPress();
            Timer_PressCorr = 10;
        }

        /// <summary>
        /// Mirror ramp for the high half: index 5+i gets i/5 of the value at index 10. For example,
        /// -10 gives -2, -4, -6, -8 at indices 6..9 and -10 at index 10.
        /// </summary>
        private void TrackBarPressCorrHigh_ValueChanged(object sender, System.EventArgs e)
        {
            PressCorrTable[10] = (sbyte)TrackBarPressCorrHigh.Value;
            for (int i = 1; i < 5; i++)
            {
                PressCorrTable[5 + i] = (sbyte)((i * PressCorrTable[10]) / 5);
            }
            FilldataGridViewPress();
            Timer_PressCorr = 10;
        }

        /// <summary>
        /// Puts both pressure trackbars back to their default positions: low 30 and high 0.
        /// </summary>
        private void ButtonDVPress_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            TrackBarPressCorrLow.Value = 30;
            TrackBarPressCorrHigh.Value = 0;
        }

        /// <summary>
        /// Adds the single row of the temperature correction grid and highlights column 10, the
        /// entry that FilldataGridViewTemp holds at zero.
        /// </summary>
        public void InitdataGridViewTemp()
        {
            dataGridViewTempCorr.Rows.Add(1);
            dataGridViewTempCorr.TopLeftHeaderCell.Value = Languages[SelLang, 202] + " [°C]";
            dataGridViewTempCorr.Rows[0].HeaderCell.Value = Languages[SelLang, 203];
            dataGridViewTempCorr.Columns[10].DefaultCellStyle.SelectionBackColor = Color.Red;
            dataGridViewTempCorr.Columns[10].DefaultCellStyle.BackColor = Color.Yellow;
            dataGridViewTempCorr.Columns[10].HeaderCell.Style.BackColor = Color.Green;
            dataGridViewTempCorr.Rows[0].Cells[0].Selected = false;
        }

        /// <summary>
        /// Shows all 23 temperature corrections, halved with integer division, after forcing index
        /// 10 to 0.
        /// </summary>
        public void FilldataGridViewTemp()
        {
            TempCorrTable[10] = 0;
            for (int i = 0; i < 23; i++)
            {
                dataGridViewTempCorr.Rows[0].Cells[i].Value = TempCorrTable[i] / 2;
            }
        }

        /// <summary>
        /// Ramps indices 1..10 from the low trackbar value toward zero, with index i receiving
        /// (11-i)/11 of it. For example, -22 gives -20, -18, …, -4 at indices 1..9; index 10 is
        /// computed as -2 but FilldataGridViewTemp then writes 0 there.
        /// </summary>
        private void TrackBarTempCorrLow_ValueChanged(object sender, System.EventArgs e)
        {
            TempCorrTable[0] = (sbyte)TrackBarTempCorrLow.Value;
            for (int i = 1; i < 11; i++)
            {
                TempCorrTable[i] = (sbyte)(((11 - i) * TempCorrTable[0]) / 11);
            }
            FilldataGridViewTemp();
            Timer_TempCorr = 10;
        }

        /// <summary>
        /// Ramps indices 12..21 from the high value, with index 11+i receiving i/11 of it. For
        /// example, 22 gives 2, 4, …, 20, with 22 at index 22. Index 11 is not written here.
        /// </summary>
        private void TrackBarTempCorrHigh_ValueChanged(object sender, System.EventArgs e)
        {
            TempCorrTable[22] = (sbyte)TrackBarTempCorrHigh.Value;
            for (int i = 1; i < 11; i++)
            {
                TempCorrTable[11 + i] = (sbyte)((i * TempCorrTable[22]) / 11);
            }
            FilldataGridViewTemp();
            Timer_TempCorr = 10;
        }

        /// <summary>
        /// Restores the temperature defaults: both correction trackbars at 0, and the sum limits at
        /// -15 and 15.
        /// </summary>
        private void ButtonDVTemp_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            TrackBarTempCorrLow.Value = 0;
            TrackBarTempCorrHigh.Value = 0;
            trackBarTempCorrSumLow.Value = -15;
            trackBarTempCorrSumHigh.Value = 15;
        }

        /// <summary>
        /// At its maximum the low sum trackbar shows a fixed language string instead of a number;
        /// every other position is formatted by StrMS01S.
        /// </summary>
        private void trackBarTempCorrSumLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (trackBarTempCorrSumLow.Value == trackBarTempCorrSumLow.MaxValue)
            {
                ((System.Windows.Forms.Control)GlabelTempCorrSumLow).Text = Languages[SelLang, 95];
            }
            else
            {
                ((System.Windows.Forms.Control)GlabelTempCorrSumLow).Text = StrMS01S((short)trackBarTempCorrSumLow.Value);
            }
            Timer_TempCorrSum = 10;
        }

        private void trackBarTempCorrSumHigh_ValueChanged(object sender, System.EventArgs e)
        {
            // The high sum trackbar uses its minimum, not its maximum, as the position that shows
            // the fixed string.
            if (trackBarTempCorrSumHigh.Value == trackBarTempCorrSumHigh.MinValue)
            {
                ((System.Windows.Forms.Control)GlabelTempCorrSumHigh).Text = Languages[SelLang, 95];
            }
            else
            {
                ((System.Windows.Forms.Control)GlabelTempCorrSumHigh).Text = StrMS01S((short)trackBarTempCorrSumHigh.Value);
            }
            Timer_TempCorrSum = 10;
        }

        /// <summary>
        /// Keyboard handler. The command keys act only away from the DB tab and while none of the
        /// listed numeric fields has focus, so typing digits into those fields sends nothing. The
        /// F1..F12 tab switches work everywhere.
        /// </summary>
        private void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((this.tabControl1.SelectedTab != this.tabPageDB) && !this.numericUpDownGPLowRPM.Focused && !this.numericUpDownGPHighRPMPtimePA.Focused
                && !this.numericUpDownGPHighRPMPA.Focused && !this.numericUpDownGPHighRPMfrom.Focused && !this.numericUpDownGPHighRPMto.Focused
                && !this.numericUpDownGPLowRPM.Focused)
            {
                // Key codes 49..56 are the top-row digits 1..8, each toggling one bit of the first
                // cylinder byte. For example, '3' (51) XORs 0x04 into the copy of ST1Cyl_Old.
                if ((e.KeyValue >= 49) && (e.KeyValue <= 56))
                {
                    // The toggle works on the stored ST1Cyl_Old without changing it, so the sent
                    // byte differs from the last known state only in the chosen bit.
                    Cmd0F[2] = (byte)(ST1Cyl_Old ^ (1 << (e.KeyValue - 49)));
                    Cmd0F[3] = ST2Cyl_Old;
                    TX_ISR(Cmd0F);
                }
                // Digit 0 toggles bit 0 of the second cylinder byte and keeps the first byte
                // unchanged.
                if (e.KeyValue == 48)
                {
                    Cmd0F[2] = ST1Cyl_Old;
                    Cmd0F[3] = (byte)(ST2Cyl_Old ^ (1 << 0));
                    TX_ISR(Cmd0F);
                }

                // Key codes 97..104 are numpad 1..8, giving the same bit toggles as the top-row
                // digits.
                if ((e.KeyValue >= 97) && (e.KeyValue <= 104))
                {
                    Cmd0F[2] = (byte)(ST1Cyl_Old ^ (1 << (e.KeyValue - 97)));
                    Cmd0F[3] = ST2Cyl_Old;
                    TX_ISR(Cmd0F);
                }
                if (e.KeyValue == 96)
                {
                    Cmd0F[2] = ST1Cyl_Old;
                    Cmd0F[3] = (byte)(ST2Cyl_Old ^ (1 << 0));
                    TX_ISR(Cmd0F);
                }

                // The 'G' and 'P' keys send the same Cmd0B buffer, with byte 2 set to 0x02 and
                // 0x00 respectively.
                if (e.KeyValue == 71)// 'G'
                {
                    Cmd0B[2] = 0x02;
                    TX_ISR(Cmd0B);
                }

                if (e.KeyValue == 80)// 'P'
                {
                    Cmd0B[2] = 0x00;
                    TX_ISR(Cmd0B);
                }
                if (e.KeyValue == 83)// 'S' - запись 32 точек и текущего режима на контроллер адаптации
                {
                    // Cmd09 carries DrivingMode in byte 3 and akoefWork[0..31] in bytes 4..35, so
                    // the buffer must hold at least 36 bytes.
                    Cmd09[3] = DrivingMode;
                    for (int i = 0; i < 32; i++)
                    {
                        Cmd09[i + 4] = akoefWork[i];
                    }
                    TX_ISR(Cmd09);
                }
            }

            // The function keys are checked outside the guard above, so they switch tabs even
            // while a numeric field has focus or the DB tab is shown.
            if (e.KeyValue == 112)// 'F1'
            {
                tabControl1.SelectedTab = tabPageSetup;
            }
            if (e.KeyValue == 113)// 'F2'
            {
                tabControl1.SelectedTab = tabPageSwitchover;
            }
            if (e.KeyValue == 114)// 'F3'
            {
                tabControl1.SelectedTab = tabPageAT;
            }
            if (e.KeyValue == 115)// 'F4'
            {
                tabControl1.SelectedTab = tabPageFT;
            }
            if (e.KeyValue == 116)// 'F5'
            {
                tabControl1.SelectedTab = tabPageMap;
            }
            if (e.KeyValue == 117)// 'F6'
            {
                tabControl1.SelectedTab = tabPageDiagnostics;
            }
            if (e.KeyValue == 118)// 'F7'
            {
                tabControl1.SelectedTab = tabPageSys_Errors;
            }
            if (e.KeyValue == 119)// 'F8'
            {
                tabControl1.SelectedTab = tabPageOBD_Errors;
            }
            if (e.KeyValue == 120)// 'F9'
            {
                tabControl1.SelectedTab = tabPageАdvanced;
            }
            if (e.KeyValue == 121)// 'F10'
            {
                tabControl1.SelectedTab = tabPageАdvanced2;
                e.Handled = true;
            }
            if (e.KeyValue == 122)// 'F11'
            {
                tabControl1.SelectedTab = tabPageDB;
            }
            if (e.KeyValue == 123)// 'F12'
            {
                tabControl1.SelectedTab = tabPageCorrections;
            }
        }
    }
}
