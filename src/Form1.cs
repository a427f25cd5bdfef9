/*
 * Event handlers for one partial form that turn control input into outgoing command buffers sent
 * through TX_ISR. Each control carries its array index in Tag. Clicks on the injector-style
 * buttons flip one bit of ST1Cyl_Old into Cmd0F. Numeric edits store a coefficient for the current
 * DrivingMode, can derive the other two modes from ModeTable offsets, can send Cmd14, and rebuild
 * the graph points. The OBD handlers keep Mask_OBD_config and OBD_AV_SET_Mask in step with button
 * colours and label visibility, then pack every set mask bit into Cmd64. The Cmd arrays are shared
 * buffers: each handler overwrites only its own bytes before sending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using Microsoft.Win32;

namespace Drabetra
{
    public partial class Form1 : Form
    {
        public void buttonArrInj_Click(object sender, EventArgs e)
        {
            byte s;

            // For an int Tag, GetHashCode returns the int itself, so the Tag value becomes the bit
            // index here.
            s = (byte)((Button)sender).Tag.GetHashCode();

            // XOR flips only bit s of the last known state and keeps the other bits. For example,
            // state 0x05 with s = 1 sends 0x07. ST1Cyl_Old itself is not changed here.
            Cmd0F[2] = (byte)(this.ST1Cyl_Old ^ (0x01 << s));
            Cmd0F[3] = this.ST2Cyl_Old;
            this.TX_ISR(Cmd0F);
        }

        public void roundButtonArr_ClickButtonArea(object sender, EventArgs e)
        {
            byte s;

            // Same toggle-and-send as buttonArrInj_Click, for the round button array.
            s = (byte)((CButtonLib.CButton)sender).Tag.GetHashCode();

            Cmd0F[2] = (byte)(this.ST1Cyl_Old ^ (0x01 << s));
            Cmd0F[3] = this.ST2Cyl_Old;
            this.TX_ISR(Cmd0F);
        }

        public void roundButtonArr2_ClickButtonArea(object sender, EventArgs e)
        {
            byte s;

            // Same toggle-and-send as buttonArrInj_Click, for the second round button array.
            s = (byte)((CButtonLib.CButton)sender).Tag.GetHashCode();

            Cmd0F[2] = (byte)(this.ST1Cyl_Old ^ (0x01 << s));
            Cmd0F[3] = this.ST2Cyl_Old;
            this.TX_ISR(Cmd0F);
        }

        private void numericUpDownArr_ValueChanged(object sender, System.EventArgs e)
        {
            double tmpCalc;

            byte s;

            s = (byte)((NumericUpDown)sender).Tag.GetHashCode();

            // Each edit writes both the working value and the row of the active mode, so
            // akoefArr[DrivingMode, s] always matches akoefWork[s] after this line.
            akoefWork[s] = OnetoHex(numericUpDownArr[s].Value);
            akoefArr[DrivingMode, s] = akoefWork[s];

            // The other two mode rows are chained through ModeTable: row1 = row0 + ModeTable[0,s]
            // and row2 = row1 + ModeTable[1,s]. Each case solves that chain from the edited row.
            // Every result is clamped to 0..0xBF in a double before the byte cast, so it cannot
            // wrap. For example, in mode 0 with a value of 176 and both offsets 10, row1 = 186 and
            // row2 = 196, which is clamped to 191.
            if (FL_MustCalcKoef)
            {
                switch (DrivingMode)
                {
                    case 0:
                        tmpCalc = akoefWork[s] + ModeTable[0, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[1, s] = (byte)tmpCalc;
                        tmpCalc = akoefArr[1, s] + ModeTable[1, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[2, s] = (byte)tmpCalc;
                        break;
                    case 1:
                        tmpCalc = akoefWork[s] - ModeTable[0, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[0, s] = (byte)tmpCalc;
                        tmpCalc = akoefWork[s] + ModeTable[1, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[2, s] = (byte)tmpCalc;
                        break;
                    case 2:
                        tmpCalc = akoefWork[s] - ModeTable[1, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[1, s] = (byte)tmpCalc;
                        tmpCalc = akoefArr[1, s] - ModeTable[0, s];
                        if (tmpCalc > 0xBF) { tmpCalc = 0xBF; }
                        if (tmpCalc < 0) { tmpCalc = 0; }
                        akoefArr[0, s] = (byte)tmpCalc;
                        break;
                }
            }

            // Only the edited index and its new value are sent; the derived rows are not sent.
            if (FL_MustSendKoef)
            {
                Cmd14[2] = s;
                Cmd14[3] = akoefWork[s];
                this.TX_ISR(Cmd14);
            }


            // All 32 points are rebuilt at double scale. X steps by 9.8 from 34, and Y is inverted
            // so larger values plot higher. For example, j = 0 with value 0 gives (68, 510).
            for (int j = 0; j < 32; j++)
            {
                aptkoef[j].X = (34 + j * 9.8F) * 2;
                aptkoef[j].Y = (255 - akoefWork[j]) * 2;
            }

            // While FL_ReadEE_Koef is set, the arrays and points are still updated but nothing is
            // redrawn.
            if (!FL_ReadEE_Koef)
            {
                SetLabelKoefLocation();
                DrawGraphKoef();
                DrawOBDGraphCorrBoth();
            }
        }


        void numericUpDownArr_GotFocus(object sender, EventArgs e)
        {
            byte s;

            s = (byte)((NumericUpDown)sender).Tag.GetHashCode();


            // A focused box shows as black on yellow. LostFocus restores yellow on black.
            numericUpDownArr[s].BackColor = System.Drawing.Color.Yellow;
            numericUpDownArr[s].ForeColor = System.Drawing.Color.Black;

        }

        private void numericUpDownArr_LostFocus(object sender, EventArgs e)
        {
            byte s;

            s = (byte)((NumericUpDown)sender).Tag.GetHashCode();

            numericUpDownArr[s].BackColor = System.Drawing.Color.Black;
            numericUpDownArr[s].ForeColor = System.Drawing.Color.Yellow;

        }

        /// <summary>
        /// Mirrors bits 0..9 of Mask_OBD_config into both OBD_AV_SET_Mask copies and shows or hides
        /// the extra controls tied to bits 0, 1 and 8. Only enabled entries get their button
        /// recoloured and relabelled; buttons for disabled bits keep their current look.
        /// </summary>
        public void Set_OBD_Param()
        {
            byte i, j, k;

            for (i = 0; i < 10; i++)
            {
                if ((Mask_OBD_config & (0x01 << i)) == 0x00)
                {
                    OBD_AV_SET_Mask &= (UInt16)(~(0x01 << i));
                    OBD_AV_SET_Mask_Old &= (UInt16)(~(0x01 << i));
                    if (i == 0)
                    {
                        labelOBD_STFT.Visible = false;
                        labelShort.Visible = false;
                        checkBoxG10.Visible = false;
                    }
                    if (i == 1)
                    {
                        labelOBD_LTFT.Visible = false;
                        labelLong.Visible = false;
                        checkBoxG11.Visible = false;
                    }
                    if (i == 8)
                    {
                        labelOBD_Lambda.Visible = false;
                    }
                }
                else
                {

                    this.buttonArrOBD[i].ColorFillBlend = new CButtonLib.cBlendItems(GreenColor, new float[] { 0F, 0.5F, 1F });
                    buttonArrOBD[i].Text = Languages[SelLang, 166];

                    OBD_AV_SET_Mask |= (UInt16)(0x01 << i);
                    OBD_AV_SET_Mask_Old |= (UInt16)(0x01 << i);
                    if (i == 0)
                    {
                        labelOBD_STFT.Visible = true;
                        labelShort.Visible = true;
                        checkBoxG10.Visible = true;
                    }
                    if (i == 1)
                    {
                        labelOBD_LTFT.Visible = true;
                        labelLong.Visible = true;
                        checkBoxG11.Visible = true;
                    }
                    if (i == 8)
                    {
                        labelOBD_Lambda.Visible = true;
                    }

                }
            }

            // The packing loop covers bits 0..14, so mask bits 10..14, which the loop above never
            // touches, are still encoded. Each set bit k adds one byte from Cmd64[5] onward,
            // holding k+1 in the high nibble. Bit 8 also sets the low bit. For example, bits 0, 1
            // and 8 give 0x10, 0x20 and 0x91, with j = 3.
            j = 0x00;
            for (k = 0; k < 15; k++)
            {
                if ((OBD_AV_SET_Mask & (0x01 << k)) != 0x00)
                {
                    j++;
                    Cmd64[j + 4] = (byte)((k + 1) * 16);
                    if (k == 8)
                    {
                        Cmd64[j + 4] |= (0x01);
                    }
                }
            }

            // Both count bytes follow the number of packed entries. With j = 3, Cmd64[1] = 6 and
            // Cmd64[3] = 4.
            Cmd64[1] = (byte)(j + 3);
            Cmd64[3] = (byte)(j + 1);

            this.TX_ISR(this.Cmd64);
        }


        public void buttonArrOBD_ClickButtonArea(object sender, EventArgs e)
        {
            byte i;

            i = (byte)((CButtonLib.CButton)sender).Tag.GetHashCode();

            // The XOR decides the new state of bit i. The branches below then force that same
            // state into all four masks.
            OBD_AV_SET_Mask ^= (UInt16)(0x01 << i);

            byte j, k;

            // Disabling marks the value label "N/A" and clears the bit in Mask_OBD_config and
            // Mask_OBD_config_W too. The selection therefore persists in the config masks, unlike
            // in Set_OBD_Param, which only reads them.
            if ((OBD_AV_SET_Mask & (0x01 << i)) == 0x00)
            {
                this.buttonArrOBD[i].ColorFillBlend = new CButtonLib.cBlendItems(RedColor, new float[] { 0F, 0.5F, 1F });
              
                buttonArrOBD[i].Text = Languages[SelLang, 167];

                labelArrOBDVal[i].Text = "N/A";

                OBD_AV_SET_Mask &= (UInt16)(~(0x01 << i));
                OBD_AV_SET_Mask_Old &= (UInt16)(~(0x01 << i));

                Mask_OBD_config &= (UInt16)(~(0x01 << i));
                Mask_OBD_config_W &= (UInt16)(~(0x01 << i));

                if (i == 0)
                {
                    labelOBD_STFT.Visible = false;
                    labelShort.Visible = false;
                    checkBoxG10.Visible = false;
                }
                if (i == 1)
                {
                    labelOBD_LTFT.Visible = false;
                    labelLong.Visible = false;
                    checkBoxG11.Visible = false;
                }
                if (i == 8)
                {
                    labelOBD_Lambda.Visible = false;
                }
            }
            else
            {
                this.buttonArrOBD[i].ColorFillBlend = new CButtonLib.cBlendItems(GreenColor, new float[] { 0F, 0.5F, 1F });
                buttonArrOBD[i].Text = Languages[SelLang, 166];

                OBD_AV_SET_Mask |= (UInt16)(0x01 << i);
                OBD_AV_SET_Mask_Old |= (UInt16)(0x01 << i);

                Mask_OBD_config |= (UInt16)(0x01 << i);
                Mask_OBD_config_W |= (UInt16)(0x01 << i);

                if (i == 0)
                {
                    labelOBD_STFT.Visible = true;
                    labelShort.Visible = true;
                    checkBoxG10.Visible = true;
                }
                if (i == 1)
                {
                    labelOBD_LTFT.Visible = true;
                    labelLong.Visible = true;
                    checkBoxG11.Visible = true;
                }
                if (i == 8)
                {
                    labelOBD_Lambda.Visible = true;
                }
            }

            // Same Cmd64 packing as in Set_OBD_Param. It runs on every click, so the device
            // receives the full updated list, not just the toggled entry.
            j = 0x00;
            for (k = 0; k < 15; k++)
            {
                if ((OBD_AV_SET_Mask & (0x01 << k)) != 0x00)
                {
                    j++;
                    Cmd64[j + 4] = (byte)((k + 1) * 16);
                    if (k == 8)
                    {
                        Cmd64[j + 4] |= (0x01);
                    }
                }
            }

            Cmd64[1] = (byte)(j + 3);
            Cmd64[3] = (byte)(j + 1);

            this.TX_ISR(this.Cmd64);
        }


    }
}
