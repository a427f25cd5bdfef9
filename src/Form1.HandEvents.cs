/*
 * Event handlers for a WinForms form that turn button clicks, list selections, grid edits and
 * slider moves into writes to shared command byte arrays (Cmd05, Cmd09, Cmd0B, Cmd19, Cmd1A, Cmd2B
 * and others), and pass each filled array to TX_ISR. Byte 2 or 3 onward of an array is filled
 * first and the array is sent right after, so each array's contents at the moment of the TX_ISR
 * call are what goes out. Flags such as FL_ReadEE_Koef, FL_DonotSend_Map and FL_DonotSend_NUDPPH
 * let code outside these handlers change controls without triggering a send. The map and
 * temperature tables are edited through the mt dialog, with mt.modeI choosing between setting a
 * value, adding to it or scaling it by a percentage. Small formatters near the end turn raw 16-bit
 * readings into labelled text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;                          

namespace Drabetra
{
    partial class Form1 : Form
    {
        #region EventHandlers

        #region DropDowns&Buttons
        /// <summary>
        /// When AS15 becomes checked, it turns red, sets CBRa_SI to 13 and copies its caption into
        /// comboBoxRail. When it is unchecked it goes back to dark blue. The drop-down is closed in
        /// both cases.
        /// </summary>
        private void radioButtonAS15_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAS15.Checked)
            {
                radioButtonAS15.ForeColor = Color.Red;
                // CBRa_SI is written only on the checked branch, so unchecking this button leaves
                // the value it set.
                CBRa_SI = 13;
                comboBoxRail.Text = radioButtonAS15.Text;
            }
            else
            {                
                radioButtonAS15.ForeColor = Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }

        /// <summary>
        /// Same pattern as the AS15 handler, with CBRa_SI set to 14.
        /// </summary>
        private void radioButtonBarracuda_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBarracuda.Checked)
            {
                radioButtonBarracuda.ForeColor = Color.Red;
                CBRa_SI = 14;
                comboBoxRail.Text = radioButtonBarracuda.Text;
            }
            else
            {
                radioButtonBarracuda.ForeColor = Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// This Click handler and the others down to radioButtonBarracuda_Click only close the
        /// comboBoxRail drop-down. Any state change for a button is left to its CheckedChanged
        /// handler.
        /// </summary>
        private void radioButtonRAIL3_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonRAIL2_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonRAIL15_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonRAIL1_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonMATRIX_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonSIGMA3_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonHORIZON_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonDELTA3_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonNIGS4_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonH2000_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonH2002_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonH2003_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonAS20_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonAS15_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        private void radioButtonBarracuda_Click(object sender, EventArgs e)
        {
            comboBoxRail.CloseDropDown();
        }

        /// <summary>
        /// The three fuel buttons differ only in the byte written to Cmd0B[2] before the send: 2
        /// for FGAS, 1 for GAS and 0 for Petrol.
        /// </summary>
        private void ButtonFGAS_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd0B[2] = 2;
            TX_ISR(Cmd0B);
        }
        private void ButtonGAS_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd0B[2] = 1;
            TX_ISR(Cmd0B);
        }
        private void ButtonPetrol_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd0B[2] = 0;
            TX_ISR(Cmd0B);
        }
        

        

        
        /// <summary>
        /// ps.ShowDialog runs first, then sp.Close, then the port and language names from ps are
        /// copied in. After that the names are refreshed and TrytoOpenSP reopens sp with the new
        /// port name.
        /// </summary>
        private void ButtonCOMLang_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            ps.ShowDialog();
            sp.Close();
            SPort = ps.pName;
            SLanguage = ps.lName;
            SetNames();
            // Both flags are reset before the attempt, so FL_PortBusy ends true only if
            // TrytoOpenSP's catch runs.
            FL_Valid_COM = true;
            FL_PortBusy = false;
            TrytoOpenSP();            
        }
        /// <summary>
        /// Assigns the port name from SPort and fixed line settings (19200, 8 data bits, no parity,
        /// one stop bit, DTR and RTS on), then opens sp. Any exception anywhere in the try block
        /// sets FL_PortBusy and shows the same message box.
        /// </summary>
        public void TrytoOpenSP()
        {
            try
            {
                sp.PortName = SPort;
                sp.BaudRate = 19200;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                sp.DtrEnable = true;
                sp.RtsEnable = true;
                sp.Open();
                // ReadTimeout is set only after Open returns, so when opening fails it keeps
                // whatever value it had before.
                sp.ReadTimeout = 500;
            }
            catch
            {
               FL_PortBusy = true;
               MessageBox.Show("COM Port Busy");
            }
        }


        /// <summary>
        /// Cmd0F byte 2 repeats ST1Cyl_Old, and byte 3 is ST2Cyl_Old with its lowest bit flipped.
        /// For example, 0 becomes 1, 1 becomes 0, and 3 becomes 2.
        /// </summary>
        private void ButtonGASValve_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd0F[2] = ST1Cyl_Old;
            Cmd0F[3] = (byte)(ST2Cyl_Old ^ 1);
            TX_ISR(Cmd0F);                    
        }


        
        #endregion

        #region ManPage

        /// <summary>
        /// Cmd09 layout used throughout: byte 3 holds DrivingMode and bytes 4..35 hold
        /// akoefWork[0..31], so akoefWork must have at least 32 entries.
        /// </summary>
        private void buttonSaveN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd09[3] = DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                Cmd09[i + 4] = akoefWork[i];
            }
            TX_ISR(Cmd09);
        }

        /// <summary>
        /// Identical to buttonSaveN. Both buttons send the current akoefWork for the current
        /// DrivingMode.
        /// </summary>
        private void buttonSave2N_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd09[3] = DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                Cmd09[i + 4] = akoefWork[i];
            }
            TX_ISR(Cmd09);
        }

        /// <summary>
        /// Acts as a toggle on Alg_Step. From 0 it unchecks checkBoxUseMap and moves to step 1.
        /// From any other step it calls SwitchtoPetrol and returns to 0, with the button text
        /// changing between Languages entries 30 and 31.
        /// </summary>
        private void buttonSAutoTuningN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            if (Alg_Step == 0)
            {
                checkBoxUseMap.CheckState = CheckState.Unchecked;
                Alg_Step = 1;
                buttonSAutoTuningN.Text = Languages[SelLang, 31];               
            }
            else
            {
                buttonSAutoTuningN.Text = Languages[SelLang, 30];
                SwitchtoPetrol();                
                Alg_Step = 0;
                labelKoef2.Text = Languages[SelLang, 56];
            }
                        
        }       

        /// <summary>
        /// Each click advances Alg_Step by one, and only the click that reaches exactly 5 acts.
        /// Started from step 1, that is the fourth click.
        /// </summary>
        private void buttonATNextN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Alg_Step++;
            if (Alg_Step == 5)
            {
                buttonATNextN.Visible = false;
                labelKoef2.Text = Languages[SelLang, 51];
                labelKoef.Text = "-";
                radioButtonPCC_off.Checked = true;                             
                // SwitchtoLPG runs before Cmd0B is sent, so Cmd0B goes out with whatever byte 2
                // holds after that call.
                SwitchtoLPG();                
                TX_ISR(Cmd0B);
                // Alg_Timeout and Alg_Delay are set here only at step 5.
                Alg_Timeout = 50;
                Alg_Delay = 20;
            }
        }
        #endregion

        #region PredPage

        /// <summary>
        /// Nothing is changed unless the user answers Yes. On Yes, the trackbars and timer are
        /// reset, then a fixed series of command arrays is filled and sent in order, the map table
        /// is refilled, and FL_Set_Def is raised.
        /// </summary>
        private void ButtonDefault_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            DialogResult result =
                MessageBox.Show(Languages[SelLang, 41],
                                Languages[SelLang, 9],
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly,
                                false);

            if (result == DialogResult.Yes)
            {
                #region settings
                TrackBarPressCorrLow.Value = 30;
                TrackBarPressCorrHigh.Value = 0;
                TrackBarTempCorrLow.Value = 0;
                TrackBarTempCorrHigh.Value = 0;
                trackBarTempCorrSumLow.Value = -15;
                trackBarTempCorrSumHigh.Value = 15;
                Timer_TempCorrSum = 2;

                //Koefficients
                Cmd09[3] = 1;
                // Cmd09 byte 3 was set to 1 just above, so the defaults are sent for mode 1 and
                // not for the current DrivingMode. All 32 coefficient bytes become 0x33.
                for (int i = 0; i < 32; i++)
                {
                    Cmd09[i + 4] = 0x33;
                }                
                TX_ISR(Cmd09);

                //Cmds 0x05:0x07
                //№0
                Cmd05[0] = 5;
                Cmd05[1] = 0x33;
                Cmd05[2] = 0;
                Cmd05[3] = 0x10;
                Cmd05[4] = 0xFF;
                Cmd05[5] = 0xFF;
                Cmd05[6] = 0xFF;
                Cmd05[7] = 0xFF;
                Cmd05[8] = 0xFF;
                Cmd05[9] = 0xFF;
                Cmd05[10] = 0;
                Cmd05[11] = 0;
                Cmd05[12] = 0x4C;
                Cmd05[13] = 0x1D;
                Cmd05[14] = 0x1A;
                Cmd05[15] = 0x04;
                Cmd05[16] = 0x00;
                Cmd05[17] = 0x00;
                Cmd05[18] = 0x00;
                Cmd05[19] = 0x00;
                Cmd05[34] = 0x28;
                Cmd05[35] = 0xFF;
                Cmd05[36] = 0x05;
                Cmd05[37] = 0x02;
                Cmd05[38] = 0x1d;
                Cmd05[39] = 0x03;
                Cmd05[40] = 0x00;
                Cmd05[41] = 0x28;
                Cmd05[42] = 0xFF;
                Cmd05[43] = 0x04;
                // Bytes 44 and 46 come from Support_TSensor and Support_PSensor, so the default
                // frame follows those fields and is not fully fixed.
                Cmd05[44] = Support_TSensor;
                Cmd05[45] = 1;
                Cmd05[46] = Support_PSensor;
                Cmd05[47] = 1;
                Cmd05[48] = 0x02;
                Cmd05[49] = 19;
                Cmd05[50] = 42;
                Cmd05[51] = 76;
                Cmd05[52] = 92;
                TX_ISR(Cmd05);
                //№1
                Cmd05[0] = 5;
                // Cmd05 is refilled in place for the second send, but only bytes 0..25 are
                // written. Bytes 26 onward, including 34..52 from the first block, keep the values
                // they had when the first TX_ISR call ran.
                Cmd05[1] = 24;
                Cmd05[2] = 0;
                Cmd05[3] = 0x41;
                Cmd05[4] = 0;
                Cmd05[5] = 0;
                Cmd05[6] = 0;
                Cmd05[7] = 0;
                Cmd05[8] = 0;
                Cmd05[9] = Volt_Call;
                Cmd05[10] = 1;
                Cmd05[11] = 0;
                Cmd05[12] = 0;
                Cmd05[13] = 0;
                Cmd05[14] = 0x02;
                Cmd05[15] = 0xFF;
                Cmd05[16] = 0xFF;
                Cmd05[17] = 0xFF;
                Cmd05[18] = 0xFF;
                Cmd05[19] = 0x00;
                Cmd05[20] = 0x00;
                Cmd05[21] = 0x00;
                Cmd05[22] = 0xFF;
                Cmd05[23] = 0xFF;
                Cmd05[24] = 0x00;
                Cmd05[25] = 0x00;                
                TX_ISR(Cmd05);
                // ResetOBDCorr runs only after both Cmd05 frames have been passed to TX_ISR.
                ResetOBDCorr();

                //Cmd 0x22
                Cmd22[2] = 0x02;
                Cmd22[3] = 0x01;
                Cmd22[4] = 0x02;
                Cmd22[5] = 0x00;
                TX_ISR(Cmd22);
                
                //MAP table temperatures
                TempTable[0] = 220;
                TempTable[1] = 120;
                TempTable[2] = 70;
                TempTable[3] = 40;
                TempTable[4] = 10;
                FilldataGridViewTemp();
                // TempTable entries 0..4 go into Cmd2B bytes 3..7, with byte 2 set to 1. The same
                // packing is used in ShowEditWindow.
                for (int i = 0; i < 5; i++)
                    Cmd2B[3 + i] = TempTable[i];
                Cmd2B[2] = 0x01;
                TX_ISR(Cmd2B);

                //Special functions
                Cmd2C[2] = 0x01;
                Cmd2C[3] = 0x00;
                TX_ISR(Cmd2C);
                Cmd2D[2] = 0x01;
                Cmd2D[3] = 0x01;
                Cmd2D[4] = 0x00;
                Cmd2D[5] = 0x64;
                Cmd2D[6] = 0x14;
                Cmd2D[7] = 0x5A;
                Cmd2D[8] = 0xB4;
                TX_ISR(Cmd2D);
                Cmd2E[2] = 0x01;
                Cmd2E[3] = 0x00;
                Cmd2E[4] = 0x6E;
                TX_ISR(Cmd2E);
                Cmd2F[2] = 0x01;
                Cmd2F[3] = 0x00;
                TX_ISR(Cmd2F);
                Cmd30[2] = 0x01;
                Cmd30[3] = 0x00;
                TX_ISR(Cmd30);
                Cmd31[2] = 0x01;
                Cmd31[3] = 0x01;
                TX_ISR(Cmd31);
                // Cmd32 is the only array here whose byte 1 is also assigned, to 11. Ten zero
                // bytes follow, at bytes 3..12.
                Cmd32[1] = 11;
                Cmd32[2] = 0x01;
                Cmd32[3] = 0x00;
                Cmd32[4] = 0x00;
                Cmd32[5] = 0x00;
                Cmd32[6] = 0x00;
                Cmd32[7] = 0x00;
                Cmd32[8] = 0x00;
                Cmd32[9] = 0x00;
                Cmd32[10] = 0x00;
                Cmd32[11] = 0x00;
                Cmd32[12] = 0x00;
                TX_ISR(Cmd32);
                Cmd35[2] = 0x01;
                Cmd35[3] = 0x00;
                Cmd35[4] = 0x05;
                TX_ISR(Cmd35);
                Cmd36[2] = 0x01;
                Cmd36[3] = 0x00;
                TX_ISR(Cmd36);
                #endregion
                #region MAP
                // Every MAPTable cell in the 16 by 12 grid is set to 0x33, but only column 0 is
                // sent below: Cmd1A byte 2 holds the column index 0 and bytes 3..18 hold its 16
                // rows.
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        MAPTable[i, j] = 0x33;
                    }
                }
                Cmd1A[2] = 0;
                for (int i = 0; i < 16; i++)
                {
                    Cmd1A[i+3] = MAPTable[i,0];
                }
                TX_ISR(Cmd1A);
                #endregion
                // FL_Set_Def is raised only after all the sends above have been issued.
                FL_Set_Def = true;
                Activate();
            }
        }

        #endregion

        #region KoefPage
        /// <summary>
        /// Selections made while FL_ReadEE_Koef is true are ignored, so reloading the lists from
        /// stored values does not send anything.
        /// </summary>
        private void checkedListBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FL_ReadEE_Koef == false)
                EvHandChLB4();
        }

        /// <summary>
        /// Makes checkedListBox4's selected index the driving mode. It checks that index in both
        /// lists and unchecks the other two, loads that mode's 32 coefficients into the numeric
        /// fields, and sends Cmd09. An index outside 0..2 matches no case and leaves the check
        /// marks unchanged.
        /// </summary>
        public void EvHandChLB4()
        {
            DrivingMode = (byte)checkedListBox4.SelectedIndex;
            switch (checkedListBox4.SelectedIndex)
            {
                case 0:
                    {
                        checkedListBox4.SetItemCheckState(0, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(0, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(2, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(2, CheckState.Unchecked);
                    } break;
                case 1:
                    {
                        checkedListBox4.SetItemCheckState(1, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(1, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(2, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(2, CheckState.Unchecked);
                    } break;
                case 2:
                    {
                        checkedListBox4.SetItemCheckState(2, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(2, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(1, CheckState.Unchecked);
                    } break;
            }
            // FL_MustCalcKoef is false only while numericUpDownArr is loaded from akoefArr row
            // DrivingMode through HextoOne. It is set back to true right after.
            FL_MustCalcKoef = false;
            for (int i = 0; i < 32; i++)
            {
                numericUpDownArr[i].Value = (decimal)HextoOne(akoefArr[DrivingMode, i]);               
            }
            FL_MustCalcKoef = true;
            FL_MustSendKoef = true;
            // Cmd09 is packed from akoefWork, not from akoefArr, so it carries akoefWork's
            // contents as they stand once the numeric fields have been loaded.
            Cmd09[3] = DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                Cmd09[i + 4] = akoefWork[i];
            }
            TX_ISR(Cmd09);
            // When FL_DonotSend_Map is false, MakeMAPTable runs after every mode change.
            if (FL_DonotSend_Map == false) MakeMAPTable();
        }

        private void checkedListBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FL_ReadEE_Koef == false)
                EvHandChLB3();
        }

        /// <summary>
        /// Mirror image of EvHandChLB4, driven by checkedListBox3. The two lists always end with
        /// the same single index checked.
        /// </summary>
        public void EvHandChLB3()
        {      
            DrivingMode = (byte)checkedListBox3.SelectedIndex;                        
            switch (checkedListBox3.SelectedIndex)
            {
                case 0:
                    {
                        checkedListBox3.SetItemCheckState(0, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(0, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(2, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(2, CheckState.Unchecked);

                    } break;
                case 1:
                    {
                        checkedListBox3.SetItemCheckState(1, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(1, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(2, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(2, CheckState.Unchecked);
                    } break;
                case 2:
                    {
                        checkedListBox3.SetItemCheckState(2, CheckState.Checked);
                        checkedListBox4.SetItemCheckState(2, CheckState.Checked);
                        checkedListBox3.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox3.SetItemCheckState(1, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(0, CheckState.Unchecked);
                        checkedListBox4.SetItemCheckState(1, CheckState.Unchecked);
                    } break;
            }
            FL_MustCalcKoef = false;
            for (int i = 0; i < 32; i++)
            {
                numericUpDownArr[i].Value = (decimal)HextoOne(akoefArr[DrivingMode, i]);
            }            
            FL_MustCalcKoef = true;
            FL_MustSendKoef = true;
            Cmd09[3] = DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                Cmd09[i + 4] = akoefWork[i];
            }
            TX_ISR(Cmd09);
            if(FL_DonotSend_Map == false)  MakeMAPTable();
        }

        #endregion

        #region MapPage

        /// <summary>
        /// Writes the five TempTable entries as text into row 0, columns 0..4 of dataGridViewTemp.
        /// </summary>
        public void FilldataGridViewTemp1()
        {
            for (int j = 0; j < 5; j++)
            {
                dataGridViewTemp.Rows[0].Cells[j].Value = Convert.ToString(TempTable[j]);                
            }
        }

        /// <summary>
        /// The grid must have at least 16 rows and 12 columns. Each cell shows the HextoOne value
        /// in F8 form, cut to its first four characters: 1.2567 becomes "1.25670000" and then
        /// "1.25", so extra digits are cut off rather than rounded.
        /// </summary>
        public void FillMyGrid()
        {
            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 12; y++)
                {
                    dataGridView1.Rows[x].Cells[y].Value = HextoOne(MAPTable[x, y]).ToString("F8").Substring(0, 4);                    
                }
            }            
        }
        

        /// <summary>
        /// Each repaint draws a filled ellipse from the current MBX, MBY and MBsz values, so the
        /// marker appears wherever those fields point at paint time. The next two handlers do the
        /// same with their own fields and brushes.
        /// </summary>
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillEllipse(myBrush, MBX, MBY, MBsz.Height, MBsz.Width);
        }

        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillEllipse(myBrush, MBXn, MBYn, MBszn.Height, MBszn.Width);
        }

        private void pictureBoxStat_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillEllipse(BrushS, MBXS, MBYS, MBszS.Height, MBszS.Width);
        }
        
        /// <summary>
        /// Sends column 0 of MAPTable in the same Cmd1A layout that ButtonDefault uses.
        /// </summary>
        private void buttonRecordMAPN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            Cmd1A[2] = 0;
            for (int i = 0; i < 16; i++)
            {
                Cmd1A[i + 3] = MAPTable[i, 0];
            }
            TX_ISR(Cmd1A);
        }

        /// <summary>
        /// Enter on the map grid opens mt and applies the chosen operation to every selected cell.
        /// The grid is then redrawn and one column is sent as Cmd19.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {                
                // FL_TempTable is cleared here and set in ShowEditWindow, so it records which
                // table the shared mt dialog is editing.
                FL_TempTable = false;
                int numcells = dataGridView1.GetCellCount(DataGridViewElementStates.Selected);
                // The first and last selected cells bound the columns (.NET lists the last-selected
                // cell first, Mono the grid order). With no selected cell, numcells-1 is -1 and the index throws.
                MinSelColumn = (byte)Math.Min(dataGridView1.SelectedCells[numcells - 1].ColumnIndex, dataGridView1.SelectedCells[0].ColumnIndex);
                MaxSelColumn = (byte)Math.Max(dataGridView1.SelectedCells[numcells - 1].ColumnIndex, dataGridView1.SelectedCells[0].ColumnIndex);                
                mt.ShowDialog();
                if (mt.returnB)
                {
                    switch (mt.modeI)
                    {
                        // Mode 0 stores mt.returnV divided by 100, so 150 is stored as
                        // OnetoHex(1.5).
                        case 0: 
                            {
                                for (int i = 0; i < numcells; i++)
                                {
                                    MAPTable[dataGridView1.SelectedCells[i].RowIndex, dataGridView1.SelectedCells[i].ColumnIndex] = OnetoHex((decimal)mt.returnV / 100);
                                }
                            } break;
                        // Mode 1 adds mt.returnV/100 and clamps the result to 1.0..2.5. For
                        // example, 1.40 plus 20 gives 1.60, and 2.40 plus 20 gives 2.60, which is
                        // clamped to 2.5.
                        case 1: 
                            {
                                for (int i = 0; i < numcells; i++)
                                {
                                    float temp = HextoOne(MAPTable[dataGridView1.SelectedCells[i].RowIndex, dataGridView1.SelectedCells[i].ColumnIndex]);
                                    temp += (float)mt.returnV / 100;
                                    if (temp < 1.0f) temp = 1;
                                    if (temp > 2.5f) temp = 2.5f;
                                    MAPTable[dataGridView1.SelectedCells[i].RowIndex, dataGridView1.SelectedCells[i].ColumnIndex] = OnetoHex((decimal)temp);
                                }
                            } break;
                        // Mode 2 scales by a percentage in floating point. For example, 1.50 with
                        // mt.returnV of 10 gives 1.65, before the same 1.0..2.5 clamp.
                        case 2: 
                            {
                                for (int i = 0; i < numcells; i++)
                                {
                                    float temp = HextoOne(MAPTable[dataGridView1.SelectedCells[i].RowIndex, dataGridView1.SelectedCells[i].ColumnIndex]);
                                    temp += temp * mt.returnV / 100;
                                    if (temp < 1.0f) temp = 1;
                                    if (temp > 2.5f) temp = 2.5f;
                                    MAPTable[dataGridView1.SelectedCells[i].RowIndex, dataGridView1.SelectedCells[i].ColumnIndex] = OnetoHex((decimal)temp);
                                }
                            } break;
                    }
                    FillMyGrid();
                    // Cmd19 carries only column MinSelColumn: its index in byte 2 and its 16 rows
                    // in bytes 3..18. A selection spanning columns 3 to 5 sends column 3.
                    Cmd19[2] = MinSelColumn;
                    for (int i = 0; i < 16; i++)
                    {
                        Cmd19[i + 3] = MAPTable[i, MinSelColumn];
                    }
                    TX_ISR(Cmd19);
                }
            }
        }
        #endregion

        #region TempPage
        /// <summary>
        /// Opened by Enter or a double-click on dataGridViewTemp. Each selected cell's column index
        /// picks the TempTable entry to change, and row 0 is then redrawn and the table sent as
        /// Cmd2B.
        /// </summary>
        public void ShowEditWindow()
        {
            FL_TempTable = true;
            // numcells is read before the dialog opens. With no cells selected the loops do
            // nothing, but Cmd2B is still sent once the dialog returns true.
            int numcells = dataGridViewTemp.GetCellCount(DataGridViewElementStates.Selected);           
            mt.ShowDialog();
            if (mt.returnB)
            {                
                switch (mt.modeI)
                {
                    case 0:
                        {
                            for (int i = 0; i < numcells; i++)
                            {
                                TempTable[dataGridViewTemp.SelectedCells[i].ColumnIndex] = (byte)mt.returnV;
                            }
                        } break;
                    case 1:
                        {
                            for (int i = 0; i < numcells; i++)
                            {
                                int temp = TempTable[dataGridViewTemp.SelectedCells[i].ColumnIndex];                                
                                // The sum is signed, so for example 10 + (-20) comes to -10. The
                                // clamp to 1..255 applies only after that.
                                temp += mt.returnV;
                                // Entries are kept in 1..255, so a result below 1 is stored as 1.
                                if (temp < 1) temp = 1;
                                if (temp > 255) temp = 255;
                                TempTable[dataGridViewTemp.SelectedCells[i].ColumnIndex] = (byte)temp;
                            }
                        } break;
                    case 2:
                        {
                            for (int i = 0; i < numcells; i++)
                            {
                                int temp = TempTable[dataGridViewTemp.SelectedCells[i].ColumnIndex];
                                // The percentage is computed as an integer. For example 120 with
                                // 10 gives 12, so the new value is 132.
                                temp += temp * (mt.returnV) / 100;
                                if (temp < 1) temp = 1;
                                if (temp > 255) temp = 255;
                                TempTable[dataGridViewTemp.SelectedCells[i].ColumnIndex] = (byte)temp;
                            }
                        } break;
                }                
                FilldataGridViewTemp1();                
                for (int i = 0; i < 5; i++)
                    Cmd2B[3 + i] = TempTable[i];
                Cmd2B[2] = 1;
                TX_ISR(Cmd2B);
            }
        }

        private void dataGridViewTemp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ShowEditWindow();
            }
        }

        private void dataGridViewTemp_DoubleClick(object sender, EventArgs e)
        {
            ShowEditWindow();
        }
        #endregion

        #region CurvePage
        /// <summary>
        /// Checking the box shows the manual tuning controls and hides the auto-tuning ones. It
        /// also loads the slider from akoefWork[Benzin_CK], switches to petrol and unchecks
        /// checkBoxUseMap.
        /// </summary>
        private void checkBoxHandTune_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHandTune.CheckState == CheckState.Checked)
            {
                trackBarKoefN.Visible = true;
                labelOldPetrol.Visible = true;
                labelNewPetrol.Visible = true;
                buttonSaveHTN.Visible = true;
                labelPTonP.Visible = true;
                labelPTonG.Visible = true;
                labelMinPT.Visible = true;
                labelMaxPT.Visible = true;
                numericUpDownMinPT.Visible = true;
                numericUpDownMaxPT.Visible = true;
                buttonATNextN.Visible = false;
                buttonSave2N.Visible = false;
                buttonSAutoTuningN.Visible = false;
                labelMaxPetrolTime.Visible = false;
                // If the new slider value differs from the old one, setting it raises
                // trackBarKoefN_ValueChanged, which sets Timer_Koef to 5. The next line then
                // resets Timer_Koef to 0, so loading the slider does not restart the countdown.
                trackBarKoefN.Value = akoefWork[Benzin_CK];
                Timer_Koef = 0;
                SwitchtoPetrol();
                checkBoxUseMap.CheckState = CheckState.Unchecked;                
                labelKoef2.Text = Languages[SelLang, 93];
                labelOldPetrol.Text = "-";
                labelNewPetrol.Text = "-";
            }
            else
            {
                // The unchecked branch does not make buttonATNextN or labelMaxPetrolTime visible
                // again, so they keep whatever visibility other code gives them.
                trackBarKoefN.Visible = false;
                labelOldPetrol.Visible = false;
                labelNewPetrol.Visible = false;
                buttonSaveHTN.Visible = false;
                labelPTonP.Visible = false;
                labelPTonG.Visible = false;
                labelMinPT.Visible = false;
                labelMaxPT.Visible = false;
                numericUpDownMinPT.Visible = false;
                numericUpDownMaxPT.Visible = false;
                buttonSave2N.Visible = true;
                buttonSAutoTuningN.Visible = true;
                labelKoef2.Text = Languages[SelLang, 52];
            }
        }

        /// <summary>
        /// Every slider move restarts Timer_Koef at 5 and shows the HextoOne value in labelKoef.
        /// </summary>
        private void trackBarKoefN_ValueChanged(object sender, EventArgs e)
        {
            Timer_Koef = 5;
            labelKoef.Text = Convert.ToString(HextoOne((byte)trackBarKoefN.Value));
            // Pads short texts to two decimals: "1" becomes "1.00" and "1.5" becomes "1.50". Texts
            // of any other length are left as they are.
            if (labelKoef.Text.Length == 1) labelKoef.Text = labelKoef.Text + ".00";
            if (labelKoef.Text.Length == 3) labelKoef.Text = labelKoef.Text + "0";
        }

        /// <summary>
        /// Stops early through Fail if BrCyl or PowerHP is zero, before anything is sent. Otherwise
        /// it reads the two time limits and runs MakeCurve, then sends Cmd09 and rebuilds the map.
        /// </summary>
        private void buttonSaveHTN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            if(BrCyl == 0)
            {
                Fail(Languages[SelLang, 47]);
                return;
            }
            if (PowerHP == 0)
            {
                Fail(Languages[SelLang, 48]);
                return;
            }            
            MinPetrolTime = (float)numericUpDownMinPT.Value;
            MaxPetrolTime = (float)numericUpDownMaxPT.Value;
            MakeCurve();            
            // akoefWork is packed after MakeCurve has run, so Cmd09 carries its contents as they
            // stand after that call.
            Cmd09[3] = DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                Cmd09[i + 4] = akoefWork[i];  
            }            
            TX_ISR(Cmd09);
            MakeMAPTable();
        }

        /// <summary>
        /// The value goes into Cmd17 byte 2 every time. It is sent only when FL_DonotSend_NUDPPH is
        /// false.
        /// </summary>
        private void numericUpDownPPH_ValueChanged(object sender, EventArgs e)
        {
            Cmd17[2] = (byte)numericUpDownPPH.Value;
            if(FL_DonotSend_NUDPPH == false)  TX_ISR(Cmd17);
            // The flag is cleared after each change, so setting it to true suppresses the send for
            // exactly one value change.
            FL_DonotSend_NUDPPH = false;
        }

        /// <summary>
        /// Both map buttons only run MakeMAPTable.
        /// </summary>
        private void buttonCalculateMAP_Click(object sender, EventArgs e)
        {
            MakeMAPTable();
        }

        private void buttonCalculateMAPN_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            MakeMAPTable();
        }
        /// <summary>
        /// These two handlers keep MinPetrolTime and MaxPetrolTime in step with their numeric
        /// fields. buttonSaveHTN also re-reads them before MakeCurve.
        /// </summary>
        private void numericUpDownMinPT_ValueChanged(object sender, EventArgs e)
        {
            MinPetrolTime = (float)numericUpDownMinPT.Value;
        }

        private void numericUpDownMaxPT_ValueChanged(object sender, EventArgs e)
        {
            MaxPetrolTime = (float)numericUpDownMaxPT.Value;
        }
        #endregion

        #region Diag

       

        private void ButtonNozzlesCalc_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            calc.ShowDialog();            
        }
        #endregion

        #region OBD
        /// <summary>
        /// Same steps as Start_OBD_CONNECT. Both send Cmd63, set CounterOBDConnect to 3 and
        /// TimeoutOBDConnect to 40, and show Languages entry 135.
        /// </summary>
        private void ButtonOBD_CONNECT_ClickButtonArea(object Sender, MouseEventArgs e)
        {
                TX_ISR(Cmd63);
                CounterOBDConnect = 3;
                TimeoutOBDConnect = 40;
                labelOBD.Text = Languages[SelLang, 135];
        }

        public void Start_OBD_CONNECT()
        {            
                TX_ISR(Cmd63);
                CounterOBDConnect = 3;
                TimeoutOBDConnect = 40;
                labelOBD.Text = Languages[SelLang, 135];           
        }

        /// <summary>
        /// Maps 0..255 onto about -100..+100 using integer division, which truncates before
        /// Math.Round runs. For example, 192 gives 64*100/128 = 50 and produces "50  %", 0 gives
        /// -100, and 129 gives 0.
        /// </summary>
        public string UStoStrPM100P(UInt16 raw)
        {
            return Convert.ToString(Math.Round((double)(((raw - 128) * 100 / 128))) + "  %");
        }

        /// <summary>
        /// Subtracts 40 before the unit is appended, so 100 gives "60 °C".
        /// </summary>
        public string UStoStr0to215GC(UInt16 raw)
        {
            return Convert.ToString(raw - 40 + " °C");
        }

        /// <summary>
        /// Scales 0..255 to a rounded percentage, so 128 gives 50.196 and produces "50  %".
        /// </summary>
        public string UStoStr0to100P(UInt16 raw)
        {
            return Convert.ToString(Math.Round((double)((raw) / 255f * 100f)) + "  %");
        }

        /// <summary>
        /// Passes the raw value through unchanged and adds the unit text.
        /// </summary>
        public string UStoStr0to255kPa(UInt16 raw)
        {
            return Convert.ToString(raw + " kPa");
        }

        /// <summary>
        /// raw/2 is integer division, so 131 gives 65 - 64 and produces "1   °".
        /// </summary>
        public string UStoStrPM64G(UInt16 raw)
        {
            return Convert.ToString((raw / 2 - 64) + "   °");
        }

        /// <summary>
        /// Multiplies by 0.005 and rounds to two places, so 200 gives "1  V" and 255 gives "1.28
        /// V".
        /// </summary>
        public string UStoStr0to1p275(UInt16 raw)
        {
            return Convert.ToString(Math.Round(raw * 0.005, 2) + "  V");
        }

        /// <summary>
        /// Scales the full 16-bit range onto 0..8, so 32768 gives 4.00006, which rounds to "4  V".
        /// </summary>
        public string UStoStr0to8V(UInt16 raw)
        {
            return Convert.ToString(Math.Round((double)(raw * 8.0f / 65535.0f), 2) + "  V");
        }

        private void buttonCLRVariant_Click(object sender, EventArgs e)
        {
            TX_ISR(Cmd62Clr);
        }
        

        /// <summary>
        /// The first click saves OBD_AV_SET_Mask into OBD_AV_SET_Mask_Old. Later clicks made while
        /// FL_OBD_READ_ERS is still true keep that first saved mask. ShowOBDReadOff runs between
        /// the Cmd65 and Cmd67 sends.
        /// </summary>
        private void ButtonOBD_READ_ERS_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            if(!FL_OBD_READ_ERS)
            {
                FL_OBD_READ_ERS = true;
                OBD_AV_SET_Mask_Old = OBD_AV_SET_Mask;
            }
            TX_ISR(Cmd65);
            ShowOBDReadOff();
            TX_ISR(Cmd67);
        }

        private void ButtonOBD_CLEAR_ERS_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            TX_ISR(Cmd68);
        }

        /// <summary>
        /// Compares the selected item with the first five characters of each entry in row 1 of
        /// LanguagesOBD. Because the loop does not stop at a match, the last matching entry's full
        /// text is the one shown.
        /// </summary>
        private void listBoxOBDErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool found = false;
            for (int i = 0; i < LanguagesOBD.GetLength(1); i++)
            {
                if(string.Equals(listBoxOBDErrors.SelectedItem.ToString(), LanguagesOBD[1,i].Substring(0,5)))
                {textBoxOBDErrorsDescription.Text = LanguagesOBD[1, i];  found = true;}
            }
            // Runs only when no entry's first five characters equal the selected item.
            if (!found) textBoxOBDErrorsDescription.Text = "Unknown Error";
        }
        #endregion

        #endregion 

    }
}
