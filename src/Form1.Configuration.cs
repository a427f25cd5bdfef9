/*
 * Keeps the engine configuration and correction settings on the main form in step with a connected
 * unit. Each group of radio buttons is tied to a drop-down combo box. Checking a button stores its
 * position in a shared index field, turns the button red, copies its caption into the combo text
 * and closes the drop-down. The combo text-change handlers pack that index into the shared
 * five-byte Cmd05 buffer, hand it to TX_ISR unless a one-shot FL_DonotSend_* flag holds it back,
 * and then update derived values such as BrCyl, PowerHP, LowRange and the lambda graph range. The
 * temperature and pressure correction buttons send directly and switch their track bars, inputs
 * and grid colours between an active and a greyed look.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Drabetra
{
    /// <summary>
    /// Главная форма
    /// </summary>
    public partial class Form1 : Form
    {

        #region Корректировка
        /// <summary>
        /// Корректировка температуры - ручной режим
        /// </summary> 
        private void radioButtonTCC_hand_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button that gains the check and on the one that
            // loses it. Only the gaining side sends and enables controls; the losing side only
            // resets its colour.
            if (radioButtonTCC_hand.Checked)
            {
                // FL_DonotSend_TCC blocks only the transmission. The track bars and grid below are
                // still switched on, so the form shows the mode even when nothing is sent. Unlike
                // the combo handlers, this handler never clears the flag.
                if (FL_DonotSend_TCC == false)
                {
                    // Every send in this file overwrites all five Cmd05 bytes before calling
                    // TX_ISR. Bytes 0 to 2 are always 5, 3 and 0. Byte 3 selects the setting (0x49
                    // here) and byte 4 carries the value, which is 1 for this button.
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 0x49;
                    Cmd05[4] = 1;
                    // The shared buffer is passed straight to TX_ISR. A later handler reuses the
                    // same array, so the bytes stay valid only until the next send.
                    TX_ISR(Cmd05);
                }

                // Red marks the checked option. Every radio handler here uses Red for checked and
                // DarkBlue for unchecked, so a new option should follow the same pair.
                radioButtonTCC_hand.ForeColor = System.Drawing.Color.Red;
                // Manual mode makes both temperature correction track bars editable. Nothing in
                // this handler disables them again.
                TrackBarTempCorrLow.Enabled = true;
                TrackBarTempCorrHigh.Enabled = true;

                // Default, column-header, row-header and row styles each hold their own back
                // colour, so all four are set to give the grid its active Window and MenuHighlight
                // look.
                dataGridViewTempCorr.DefaultCellStyle.BackColor = SystemColors.Window;
                dataGridViewTempCorr.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.MenuHighlight;
                dataGridViewTempCorr.RowHeadersDefaultCellStyle.BackColor = SystemColors.MenuHighlight;
                dataGridViewTempCorr.RowsDefaultCellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                // Losing the check only restores DarkBlue. Controls enabled above stay enabled
                // until another handler changes them.
                radioButtonTCC_hand.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }
        /// <summary>
        /// Корректировка давления - выключена
        /// </summary> 
        private void radioButtonPCC_off_CheckedChanged(object sender, EventArgs e)
        {
            // Switching pressure correction off sends value 0 under selector 0x4A, disables the
            // pressure inputs and greys the pressure grid.
            if (radioButtonPCC_off.Checked)
            {
                // The same FL_DonotSend_PCC flag guards both pressure buttons, so setting it
                // suppresses the off send and the hand send alike. This handler does not clear it.
                if (FL_DonotSend_PCC == false)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 0x4A;
                    // The off and hand buttons share selector 0x4A and differ only in this byte: 0
                    // here, 1 in radioButtonPCC_hand_CheckedChanged.
                    Cmd05[4] = 0;
                    TX_ISR(Cmd05);
                }


                radioButtonPCC_off.ForeColor = System.Drawing.Color.Red;
                // Exactly these five controls (label, working-pressure input, its button and both
                // track bars) are disabled here and enabled again in the hand handler. A control
                // added to one list must be added to the other, or it will be left in the wrong
                // state.
                labelWVPress.Enabled = false;
                numericUpDownWorkPress.Enabled = false;
                ButtonDVPress.Enabled = false;
                TrackBarPressCorrLow.Enabled = false;
                TrackBarPressCorrHigh.Enabled = false;

                // All four grid styles get SystemColors.Control, the greyed look. The hand handler
                // restores Window for cells and MenuHighlight for headers.
                dataGridViewPressCorr.DefaultCellStyle.BackColor = SystemColors.Control;
                dataGridViewPressCorr.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dataGridViewPressCorr.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dataGridViewPressCorr.RowsDefaultCellStyle.BackColor = SystemColors.Control;
            }
            else
            {
                // Only the colour changes on uncheck. Which controls are enabled is decided by
                // whichever pressure button becomes checked.
                radioButtonPCC_off.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }
        /// <summary>
        /// Корректировка давления - ручной режим
        /// </summary> 
        private void radioButtonPCC_hand_CheckedChanged(object sender, EventArgs e)
        {
            // Manual pressure correction mirrors the off handler. It sends 1 under selector 0x4A
            // and re-enables the same controls the off handler disables.
            if (radioButtonPCC_hand.Checked)
            {
                // The send is skipped while FL_DonotSend_PCC is true, but the controls below are
                // still enabled, so the form follows the mode either way.
                if (FL_DonotSend_PCC == false)
                {
                    Cmd05[0] = 5;
                    Cmd05[1] = 3;
                    Cmd05[2] = 0x00;
                    Cmd05[3] = 0x4A;
                    // A value of 1 selects manual correction, matching the 1 that
                    // radioButtonTCC_hand sends under its own selector.
                    Cmd05[4] = 1;
                    TX_ISR(Cmd05);
                }


                radioButtonPCC_hand.ForeColor = System.Drawing.Color.Red;
                // The working-pressure label, input and its button become usable only in this
                // mode. The off handler disables them again.
                labelWVPress.Enabled = true;
                numericUpDownWorkPress.Enabled = true;
                ButtonDVPress.Enabled = true;
                TrackBarPressCorrLow.Enabled = true;
                TrackBarPressCorrHigh.Enabled = true;

                // Cells go back to Window and headers to MenuHighlight, the same active look the
                // temperature grid gets in manual mode.
                dataGridViewPressCorr.DefaultCellStyle.BackColor = SystemColors.Window;
                dataGridViewPressCorr.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.MenuHighlight;
                dataGridViewPressCorr.RowHeadersDefaultCellStyle.BackColor = SystemColors.MenuHighlight;
                dataGridViewPressCorr.RowsDefaultCellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                // Losing the check only resets the colour to DarkBlue.
                radioButtonPCC_hand.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }
        #endregion

        #region Конфигурация
        #region Конфигурация - зона Топливо
        /// <summary>
        /// Конфигурация - Топливо
        /// </summary> 
        private void comboBoxFuelType_TextBoxChanged(object sender)
        {
            // Fuel type is sent under selector 0x50 with CBFT_SI in byte 4. The index must already
            // be set, because this handler only reads it.
            if (FL_DonotSend_Fuel == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x50;
                // CBFT_SI is cast to a byte. The fuel buttons store only 0 (LPG) or 1 (CNG), so
                // the cast never truncates a value set by them.
                Cmd05[4] = (byte)(CBFT_SI);
                TX_ISR(Cmd05);
            }
            // The flag is cleared whether or not a send happened. Setting it before a text change
            // therefore skips exactly one transmission, and the next change the user makes is sent
            // again.
            FL_DonotSend_Fuel = false;
        }
        /// <summary>
        /// Топливо - LPG
        /// </summary> 
        private void radioButtonLPG_CheckedChanged(object sender, EventArgs e)
        {
            // LPG is fuel index 0. Checking it feeds the combo, and the combo's text handler sends
            // the index.
            if (radioButtonLPG.Checked)
            {
                radioButtonLPG.ForeColor = System.Drawing.Color.Red;

                // The index is stored before the text is assigned.
                // comboBoxFuelType_TextBoxChanged, which sends CBFT_SI, then sees the new value if
                // the text change raises it.
                CBFT_SI = 0;
                comboBoxFuelType.Text = radioButtonLPG.Text;
            }
            else
            {
                radioButtonLPG.ForeColor = System.Drawing.Color.DarkBlue;
            }
            // CloseDropDown runs on both check and uncheck. When the user switches buttons, both
            // handlers call it, which keeps the drop-down shut either way.
            comboBoxFuelType.CloseDropDown();
        }
        /// <summary>
        /// Топливо - CNG
        /// </summary> 
        private void radioButtonCNG_CheckedChanged(object sender, EventArgs e)
        {
            // CNG is fuel index 1, handled exactly like LPG.
            if (radioButtonCNG.Checked)
            {
                radioButtonCNG.ForeColor = System.Drawing.Color.Red;

                // Index 1 is what the fuel text handler sends in byte 4 when CNG is chosen.
                CBFT_SI = 1;
                comboBoxFuelType.Text = radioButtonCNG.Text;
            }
            else
            {
                radioButtonCNG.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxFuelType.CloseDropDown();
        }
        /// <summary>
        /// Топливо - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLPG_Click(object sender, EventArgs e)
        {
            // Clicking a radio button that is already checked raises no CheckedChanged. This Click
            // handler is what closes the drop-down in that case.
            comboBoxFuelType.CloseDropDown();
        }
        /// <summary>
        /// Топливо - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCNG_Click(object sender, EventArgs e)
        {
            // Same as the LPG click handler: it closes the drop-down when CNG is clicked again
            // while already checked.
            comboBoxFuelType.CloseDropDown();
        }
        #endregion

        #region Конфигурация - зона RPM2
        /// <summary>
        /// Конфигурация - RPM2 изменение состояния
        /// </summary> 
        private void checkBoxRPM2_CheckedChanged(object sender, EventArgs e)
        {
            // FL_RPM2 is copied from the checkbox before the flag test, so the stored state
            // follows the checkbox even when the send is suppressed.
            FL_RPM2 = checkBoxRPM2.Checked;
            if (FL_DonotSend_RPM2 == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                // The second-RPM-input setting uses selector 0x51. Unlike the combo settings, its
                // value comes straight from the checkbox and not from an index field.
                Cmd05[3] = 0x51;
                // The boolean is sent as 1 for checked and 0 for unchecked.
                if (FL_RPM2) Cmd05[4] = 1; else Cmd05[4] = 0;
                TX_ISR(Cmd05);
            }
            // As with the combos, the suppress flag lasts for one change only and is cleared here.
            FL_DonotSend_RPM2 = false;
        }
        #endregion

        #region Конфигурация - зона Лама сенсор
        /// <summary>
        /// Конфигурация - Лямбда сенсор
        /// </summary> 
        private void comboBoxLambdaType_TextBoxChanged(object sender)
        {
            // Lambda type is sent under selector 0x52 with CBLT_SI in byte 4, then the graph scale
            // is adjusted whether or not anything was sent.
            if (FL_DonotSend_LambdaType == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x52;
                Cmd05[4] = (byte)(CBLT_SI);
                TX_ISR(Cmd05);
            }
            // Cleared unconditionally, so a suppressed load still leaves later user changes
            // transmitting.
            FL_DonotSend_LambdaType = false;

            // Data source 6 of the display is rescaled to suit the lambda type: index 0 gives 0 to
            // 1.1, indices 1 and 2 give 0 to 6, and index 3 gives 0 to 2.2. Index 4 matches no
            // branch, so the range stays as it was.
            if (CBLT_SI == 0)
            {
                // Refresh follows each range change so the graph is redrawn at once with the new Y
                // scale.
                display.DataSources[6].SetDisplayRangeY(0, (float)1.1);
                display.Refresh();
            }
            // Types 1 and 2 share one branch and therefore the same 0 to 6 scale.
            if ((CBLT_SI == 1) || (CBLT_SI == 2))
            {
                display.DataSources[6].SetDisplayRangeY(0, 6);
                display.Refresh();
            }
            if (CBLT_SI == 3)
            {
                // The float cast is needed because 2.2 is a double literal and SetDisplayRangeY is
                // given floats here.
                display.DataSources[6].SetDisplayRangeY(0, (float)2.2);
                display.Refresh();
            }

        }
        /// <summary>
        /// Лямбда сенсор - тип 0
        /// </summary> 
        private void radioButtonLambda0_CheckedChanged(object sender, EventArgs e)
        {
            // Lambda buttons 0 to 4 store their own number as CBLT_SI, so the button name, the
            // index sent and the graph branch all line up.
            if (radioButtonLambda0.Checked)
            {
                radioButtonLambda0.ForeColor = System.Drawing.Color.Red;

                // Set before the text changes, so the lambda text handler reads this index.
                CBLT_SI = 0;
                comboBoxLambdaType.Text = radioButtonLambda0.Text;
            }
            else
            {
                radioButtonLambda0.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 1
        /// </summary> 
        private void radioButtonLambda1_CheckedChanged(object sender, EventArgs e)
        {
            // Type 1 uses the same pattern as type 0 and gets the 0 to 6 graph range in the text
            // handler.
            if (radioButtonLambda1.Checked)
            {
                radioButtonLambda1.ForeColor = System.Drawing.Color.Red;

                CBLT_SI = 1;
                comboBoxLambdaType.Text = radioButtonLambda1.Text;
            }
            else
            {
                radioButtonLambda1.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 2
        /// </summary> 
        private void radioButtonLambda2_CheckedChanged(object sender, EventArgs e)
        {
            // Type 2 shares the 0 to 6 range with type 1 but is still sent as its own index, 2.
            if (radioButtonLambda2.Checked)
            {
                radioButtonLambda2.ForeColor = System.Drawing.Color.Red;

                CBLT_SI = 2;
                comboBoxLambdaType.Text = radioButtonLambda2.Text;
            }
            else
            {
                radioButtonLambda2.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 3
        /// </summary> 
        private void radioButtonLambda3_CheckedChanged(object sender, EventArgs e)
        {
            // Type 3 leads to the 0 to 2.2 graph range.
            if (radioButtonLambda3.Checked)
            {
                radioButtonLambda3.ForeColor = System.Drawing.Color.Red;

                CBLT_SI = 3;
                comboBoxLambdaType.Text = radioButtonLambda3.Text;
            }
            else
            {
                radioButtonLambda3.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 4
        /// </summary> 
        private void radioButtonLambda4_CheckedChanged(object sender, EventArgs e)
        {
            // Type 4 is sent as index 4, but the text handler has no range branch for it, so the
            // graph keeps its previous scale.
            if (radioButtonLambda4.Checked)
            {
                radioButtonLambda4.ForeColor = System.Drawing.Color.Red;

                CBLT_SI = 4;
                comboBoxLambdaType.Text = radioButtonLambda4.Text;
            }
            else
            {
                radioButtonLambda4.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 0 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLambda0_Click(object sender, EventArgs e)
        {
            // Re-clicking a checked lambda button raises no CheckedChanged, so this Click handler
            // closes the drop-down instead.
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 1 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLambda1_Click(object sender, EventArgs e)
        {
            // Same pattern as type 0: it closes the drop-down when the button is clicked while
            // already checked.
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 2 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLambda2_Click(object sender, EventArgs e)
        {
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 3 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLambda3_Click(object sender, EventArgs e)
        {
            comboBoxLambdaType.CloseDropDown();
        }
        /// <summary>
        /// Лямбда сенсор - тип 4 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonLambda4_Click(object sender, EventArgs e)
        {
            // This is the last of the five lambda click handlers, one per button.
            comboBoxLambdaType.CloseDropDown();
        }
        #endregion

        #region Конфигурация - зона цилиндры
        /// <summary>
        /// Конфигурация - число цилиндров
        /// </summary> 
        private void comboBoxCyl_TextBoxChanged(object sender)
        {
            // The cylinder count is sent under selector 0x53 with the index CBC_SI, and the count
            // itself is then looked up locally.
            if (FL_DonotSend_Cyl == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x53;
                Cmd05[4] = (byte)(CBC_SI);
                TX_ISR(Cmd05);
            }
            // A one-shot suppress flag, cleared here in the same way as the other combo settings.
            FL_DonotSend_Cyl = false;

            // The guard skips the lookup while CBC_SI is negative, meaning no button has been
            // chosen yet. The table maps index to count: radioButtonCyl8 stores 4, so BrCyl
            // becomes t_arr[4] = 8. An index above 4 would throw IndexOutOfRangeException.
            if (CBC_SI >= 0)
            {
                // The table order must match the indices the buttons store: 3, 4, 5, 6 and 8 for
                // indices 0 to 4.
                byte[] t_arr = { 3, 4, 5, 6, 8 };
                BrCyl = t_arr[CBC_SI];
            }
        }
        /// <summary>
        /// Конфигурация цилиндры - 3
        /// </summary> 
        private void radioButtonCyl3_CheckedChanged(object sender, EventArgs e)
        {
            // Each cylinder button stores its position in the table, not the cylinder count. Cyl3
            // stores 0 and Cyl8 stores 4.
            if (radioButtonCyl3.Checked)
            {
                radioButtonCyl3.ForeColor = System.Drawing.Color.Red;

                // Storing index 0 gives BrCyl = 3 once the cylinder text handler runs.
                CBC_SI = 0;
                comboBoxCyl.Text = radioButtonCyl3.Text;
            }
            else
            {
                radioButtonCyl3.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 4
        /// </summary> 
        private void radioButtonCyl4_CheckedChanged(object sender, EventArgs e)
        {
            // Cyl4 stores index 1, so BrCyl becomes 4.
            if (radioButtonCyl4.Checked)
            {
                radioButtonCyl4.ForeColor = System.Drawing.Color.Red;

                CBC_SI = 1;
                comboBoxCyl.Text = radioButtonCyl4.Text;
            }
            else
            {
                radioButtonCyl4.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 5
        /// </summary> 
        private void radioButtonCyl5_CheckedChanged(object sender, EventArgs e)
        {
            // Cyl5 stores index 2, so BrCyl becomes 5.
            if (radioButtonCyl5.Checked)
            {
                radioButtonCyl5.ForeColor = System.Drawing.Color.Red;

                CBC_SI = 2;
                comboBoxCyl.Text = radioButtonCyl5.Text;
            }
            else
            {
                radioButtonCyl5.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 6
        /// </summary> 
        private void radioButtonCyl6_CheckedChanged(object sender, EventArgs e)
        {
            // Cyl6 stores index 3, so BrCyl becomes 6.
            if (radioButtonCyl6.Checked)
            {
                radioButtonCyl6.ForeColor = System.Drawing.Color.Red;

                CBC_SI = 3;
                comboBoxCyl.Text = radioButtonCyl6.Text;
            }
            else
            {
                radioButtonCyl6.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 8
        /// </summary> 
        private void radioButtonCyl8_CheckedChanged(object sender, EventArgs e)
        {
            // Cyl8 stores index 4, the last table slot, which skips 7 cylinders.
            if (radioButtonCyl8.Checked)
            {
                radioButtonCyl8.ForeColor = System.Drawing.Color.Red;

                CBC_SI = 4;
                comboBoxCyl.Text = radioButtonCyl8.Text;
            }
            else
            {
                radioButtonCyl8.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 3 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCyl3_Click(object sender, EventArgs e)
        {
            // Closes the drop-down when an already checked cylinder button is clicked and
            // CheckedChanged does not fire.
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 4 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCyl4_Click(object sender, EventArgs e)
        {
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 5 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCyl5_Click(object sender, EventArgs e)
        {
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 6 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCyl6_Click(object sender, EventArgs e)
        {
            comboBoxCyl.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация цилиндры - 8 - дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButtonCyl8_Click(object sender, EventArgs e)
        {
            // This is the last cylinder click handler, with one handler per button as in the other
            // groups.
            comboBoxCyl.CloseDropDown();
        }
        #endregion

        #region Конфигурация - зона Лошадиные силы
        /// <summary>
        /// Конфигурация - Лошадиные силы
        /// </summary> 
        private void comboBoxPower_TextBoxChanged(object sender)
        {
            // The power setting is sent under selector 0x54 with CBP_SI, and PowerHP is then taken
            // from a table.
            if (FL_DonotSend_HP == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x54;
                Cmd05[4] = (byte)(CBP_SI);
                TX_ISR(Cmd05);
            }

            // As with the other combos, the suppress flag is cleared after every text change.
            FL_DonotSend_HP = false;

            // CBP_SI indexes a seven-entry table, covering indices 0 to 6 as stored by the seven
            // power buttons. For example, radioButton150hp stores 2, so PowerHP becomes t_arr[2] =
            // 120. A negative index skips the lookup and leaves PowerHP unchanged.
            if (CBP_SI >= 0)
            {
                // The entries are shorts, so PowerHP receives them without a cast.
                short[] t_arr = { 60, 80, 120, 180, 220, 280, 330 };
                PowerHP = t_arr[CBP_SI];
            }
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 70
        /// </summary> 
        private void radioButton70hp_CheckedChanged(object sender, EventArgs e)
        {
            // Power buttons store indices 0 to 6 in on-screen order, starting with index 0 here.
            if (radioButton70hp.Checked)
            {
                radioButton70hp.ForeColor = System.Drawing.Color.Red;

                // Index 0 selects t_arr[0] = 60 in the power text handler.
                CBP_SI = 0;
                comboBoxPower.Text = radioButton70hp.Text;
            }
            else
            {
                radioButton70hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 100
        /// </summary> 
        private void radioButton100hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton100hp.Checked)
            {
                radioButton100hp.ForeColor = System.Drawing.Color.Red;

                // Index 1 selects t_arr[1] = 80 in the power text handler.
                CBP_SI = 1;
                comboBoxPower.Text = radioButton100hp.Text;
            }
            else
            {
                radioButton100hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 150
        /// </summary> 
        private void radioButton150hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton150hp.Checked)
            {
                radioButton150hp.ForeColor = System.Drawing.Color.Red;

                // Index 2 selects t_arr[2] = 120.
                CBP_SI = 2;
                comboBoxPower.Text = radioButton150hp.Text;
            }
            else
            {
                radioButton150hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 200
        /// </summary> 
        private void radioButton200hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton200hp.Checked)
            {
                radioButton200hp.ForeColor = System.Drawing.Color.Red;

                // Index 3 selects t_arr[3] = 180.
                CBP_SI = 3;
                comboBoxPower.Text = radioButton200hp.Text;
            }
            else
            {
                radioButton200hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 250
        /// </summary> 
        private void radioButton250hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton250hp.Checked)
            {
                radioButton250hp.ForeColor = System.Drawing.Color.Red;

                // Index 4 selects t_arr[4] = 220.
                CBP_SI = 4;
                comboBoxPower.Text = radioButton250hp.Text;
            }
            else
            {
                radioButton250hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 300
        /// </summary> 
        private void radioButton300hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton300hp.Checked)
            {
                radioButton300hp.ForeColor = System.Drawing.Color.Red;

                // Index 5 selects t_arr[5] = 280.
                CBP_SI = 5;
                comboBoxPower.Text = radioButton300hp.Text;
            }
            else
            {
                radioButton300hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 350
        /// </summary> 
        private void radioButton350hp_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton350hp.Checked)
            {
                radioButton350hp.ForeColor = System.Drawing.Color.Red;

                // Index 6 is the last table slot and selects t_arr[6] = 330.
                CBP_SI = 6;
                comboBoxPower.Text = radioButton350hp.Text;
            }
            else
            {
                radioButton350hp.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 70 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton70hp_Click(object sender, EventArgs e)
        {
            // Closes the drop-down on a click that does not change the check state.
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 100 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton100hp_Click(object sender, EventArgs e)
        {
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 150 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton150hp_Click(object sender, EventArgs e)
        {
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 200 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton200hp_Click(object sender, EventArgs e)
        {
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 250 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton250hp_Click(object sender, EventArgs e)
        {
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 300 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton300hp_Click(object sender, EventArgs e)
        {
            comboBoxPower.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация лошадиные силы - 350 - Дополнительное закрытие дроп-дауна
        /// </summary> 
        private void radioButton350hp_Click(object sender, EventArgs e)
        {
            // This is the last power click handler, one of seven.
            comboBoxPower.CloseDropDown();
        }
        #endregion

        #region Конфигурация - зона Редуктор
        /// <summary>
        /// Конфигурация - Редуктор
        /// </summary> 
        private void comboBoxReducer_TextBoxChanged(object sender)
        {
            // The reducer choice is sent under selector 0x55 with CBR_SI. Unlike the cylinder and
            // power settings, no local value is derived from it.
            if (FL_DonotSend_Reducer == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x55;
                // The eleven reducer buttons store indices 0 to 10, all of which fit in byte 4
                // unchanged.
                Cmd05[4] = (byte)(CBR_SI);
                TX_ISR(Cmd05);
            }
            // A one-shot suppress flag, cleared after each text change.
            FL_DonotSend_Reducer = false;
        }
        /// <summary>
        /// Reducer buttons follow the same pattern as the other groups: a checked button stores its
        /// position (0 here), turns red and writes its caption into the combo.
        /// </summary>
        private void radioButtonGAMA01_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonGAMA01.Checked)
            {
                radioButtonGAMA01.ForeColor = System.Drawing.Color.Red;

                // The index is set before the text so the reducer text handler sends this value.
                CBR_SI = 0;
                comboBoxReducer.Text = radioButtonGAMA01.Text;
            }
            else
            {
                radioButtonGAMA01.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 1 in the reducer list.
        /// </summary>
        private void radioButtonTOMASSETO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTOMASSETO.Checked)
            {
                radioButtonTOMASSETO.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 1;
                comboBoxReducer.Text = radioButtonTOMASSETO.Text;
            }
            else
            {
                radioButtonTOMASSETO.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 2 in the reducer list.
        /// </summary>
        private void radioButtonMOTOR_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMOTOR.Checked)
            {
                radioButtonMOTOR.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 2;
                comboBoxReducer.Text = radioButtonMOTOR.Text;
            }
            else
            {
                radioButtonMOTOR.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 3 in the reducer list.
        /// </summary>
        private void radioButtonBRC_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBRC.Checked)
            {
                radioButtonBRC.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 3;
                comboBoxReducer.Text = radioButtonBRC.Text;
            }
            else
            {
                radioButtonBRC.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 4 in the reducer list.
        /// </summary>
        private void radioButtonROMANO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonROMANO.Checked)
            {
                radioButtonROMANO.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 4;
                comboBoxReducer.Text = radioButtonROMANO.Text;
            }
            else
            {
                radioButtonROMANO.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 5 in the reducer list.
        /// </summary>
        private void radioButtonZAVOLI_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonZAVOLI.Checked)
            {
                radioButtonZAVOLI.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 5;
                comboBoxReducer.Text = radioButtonZAVOLI.Text;
            }
            else
            {
                radioButtonZAVOLI.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 6 in the reducer list.
        /// </summary>
        private void radioButtonVIKARS_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVIKARS.Checked)
            {
                radioButtonVIKARS.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 6;
                comboBoxReducer.Text = radioButtonVIKARS.Text;
            }
            else
            {
                radioButtonVIKARS.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 7 in the reducer list.
        /// </summary>
        private void radioButtonREG_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonREG.Checked)
            {
                radioButtonREG.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 7;
                comboBoxReducer.Text = radioButtonREG.Text;
            }
            else
            {
                radioButtonREG.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 8 in the reducer list.
        /// </summary>
        private void radioButtonAGI_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAGI.Checked)
            {
                radioButtonAGI.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 8;
                comboBoxReducer.Text = radioButtonAGI.Text;
            }
            else
            {
                radioButtonAGI.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 9 in the reducer list.
        /// </summary>
        private void radioButtonRUNO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRUNO.Checked)
            {
                radioButtonRUNO.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 9;
                comboBoxReducer.Text = radioButtonRUNO.Text;
            }
            else
            {
                radioButtonRUNO.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }
        /// <summary>
        /// Index 10, the highest value the reducer text handler sends.
        /// </summary>
        private void radioButtonRDUE_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRDUE.Checked)
            {
                radioButtonRDUE.ForeColor = System.Drawing.Color.Red;

                CBR_SI = 10;
                comboBoxReducer.Text = radioButtonRDUE.Text;
            }
            else
            {
                radioButtonRDUE.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxReducer.CloseDropDown();
        }

        /// <summary>
        /// Each reducer button also closes the drop-down on Click, because clicking an already
        /// checked button raises no CheckedChanged.
        /// </summary>
        private void radioButtonGAMA01_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonTOMASSETO_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonMOTOR_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonBRC_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonROMANO_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonZAVOLI_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonVIKARS_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonREG_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonAGI_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonRUNO_Click(object sender, EventArgs e)
        {
            comboBoxReducer.CloseDropDown();
        }
        private void radioButtonRDUE_Click(object sender, EventArgs e)
        {
            // This is the last of the eleven reducer click handlers.
            comboBoxReducer.CloseDropDown();
        }

        #endregion

        #region Конфигурация - зона Рейл
        /// <summary>
        /// Конфигурация - Рейл
        /// </summary> 
        private void comboBoxRail_TextBoxChanged(object sender)
        {
            // The rail type is sent under selector 0x56 with CBRa_SI. The start-pulse track bar is
            // moved only when a send happens, while LowRange is always updated.
            if (FL_DonotSend_Rail == false)
            {
                Cmd05[0] = 5;
                Cmd05[1] = 3;
                Cmd05[2] = 0x00;
                Cmd05[3] = 0x56;
                Cmd05[4] = (byte)(CBRa_SI);
                TX_ISR(Cmd05);

                // Indexed by rail index; for example, A-S 2.0 stores 12, so
                // trackBarStartPulse.Value becomes t_arr[12] = 35. TrackBar.Value throws
                // ArgumentOutOfRangeException outside Minimum to Maximum, so each entry used must
                // fit the track bar range.
                byte[] t_arr = { 42, 38, 35, 32, 30, 30, 30, 32, 35, 38, 32, 30, 35, 32, 35 };
                // Because this line sits inside the send branch, a suppressed change leaves the
                // track bar at whatever value it already had.
                trackBarStartPulse.Value = t_arr[CBRa_SI];
            }
            // Cleared after every rail text change, so suppression covers one change only.
            FL_DonotSend_Rail = false;

            // The float casts are needed because literals such as 3.8 are doubles. The table is
            // indexed the same way as the start-pulse table.
            float[] sk_arr = { 4, (float)3.8, (float)3.6, (float)3.4, 3, 3, (float)3.2, (float)2.8, (float)3.7, 4, (float)3.7, (float)3.4, (float)3.6, (float)3.4, (float)3.6 };
            // For example, RAIL 1 stores index 3, so LowRange becomes sk_arr[3] = 3.4. An index
            // past the table end would throw IndexOutOfRangeException.
            LowRange = sk_arr[CBRa_SI];
        }
        /// <summary>
        /// Конфигурация Рейл - RAIL 3 
        /// </summary>
        private void radioButtonRAIL3_CheckedChanged(object sender, EventArgs e)
        {
            // Rail buttons store indices 0 to 12 in on-screen order. RAIL 3 is index 0, giving a
            // start pulse of 42 and a LowRange of 4 when sent.
            if (radioButtonRAIL3.Checked)
            {
                radioButtonRAIL3.ForeColor = System.Drawing.Color.Red;

                // Set before the text so the rail text handler reads index 0.
                CBRa_SI = 0;
                comboBoxRail.Text = radioButtonRAIL3.Text;
            }
            else
            {
                radioButtonRAIL3.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - RAIL 2 
        /// </summary>
        private void radioButtonRAIL2_CheckedChanged(object sender, EventArgs e)
        {
            // RAIL 2 is index 1, giving a start pulse of 38 and a LowRange of 3.8.
            if (radioButtonRAIL2.Checked)
            {
                radioButtonRAIL2.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 1;
                comboBoxRail.Text = radioButtonRAIL2.Text;
            }
            else
            {
                radioButtonRAIL2.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - RAIL 1.5 
        /// </summary>
        private void radioButtonRAIL15_CheckedChanged(object sender, EventArgs e)
        {
            // RAIL 1.5 is index 2, giving a start pulse of 35 and a LowRange of 3.6.
            if (radioButtonRAIL15.Checked)
            {
                radioButtonRAIL15.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 2;
                comboBoxRail.Text = radioButtonRAIL15.Text;
            }
            else
            {
                radioButtonRAIL15.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - RAIL 1 
        /// </summary>
        private void radioButtonRAIL1_CheckedChanged(object sender, EventArgs e)
        {
            // RAIL 1 is index 3, giving a start pulse of 32 and a LowRange of 3.4.
            if (radioButtonRAIL1.Checked)
            {
                radioButtonRAIL1.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 3;
                comboBoxRail.Text = radioButtonRAIL1.Text;
            }
            else
            {
                radioButtonRAIL1.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - MATRIX 
        /// </summary>
        private void radioButtonMATRIX_CheckedChanged(object sender, EventArgs e)
        {
            // MATRIX is index 4, giving a start pulse of 30 and a LowRange of 3.
            if (radioButtonMATRIX.Checked)
            {
                radioButtonMATRIX.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 4;
                comboBoxRail.Text = radioButtonMATRIX.Text;
            }
            else
            {
                radioButtonMATRIX.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - SIGMA3 
        /// </summary>
        private void radioButtonSIGMA3_CheckedChanged(object sender, EventArgs e)
        {
            // SIGMA3 is index 5, with the same start pulse (30) and LowRange (3) as index 4.
            if (radioButtonSIGMA3.Checked)
            {
                radioButtonSIGMA3.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 5;
                comboBoxRail.Text = radioButtonSIGMA3.Text;
            }
            else
            {
                radioButtonSIGMA3.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - HORIZON 
        /// </summary>
        private void radioButtonHORIZON_CheckedChanged(object sender, EventArgs e)
        {
            // HORIZON is index 6, giving a start pulse of 30 and a LowRange of 3.2.
            if (radioButtonHORIZON.Checked)
            {
                radioButtonHORIZON.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 6;
                comboBoxRail.Text = radioButtonHORIZON.Text;
            }
            else
            {
                radioButtonHORIZON.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - DELTA3 
        /// </summary>
        private void radioButtonDELTA3_CheckedChanged(object sender, EventArgs e)
        {
            // DELTA3 is index 7, giving a start pulse of 32 and a LowRange of 2.8.
            if (radioButtonDELTA3.Checked)
            {
                radioButtonDELTA3.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 7;
                comboBoxRail.Text = radioButtonDELTA3.Text;
            }
            else
            {
                radioButtonDELTA3.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - NIGS4 
        /// </summary>
        private void radioButtonNIGS4_CheckedChanged(object sender, EventArgs e)
        {
            // NIGS4 is index 8, giving a start pulse of 35 and a LowRange of 3.7.
            if (radioButtonNIGS4.Checked)
            {
                radioButtonNIGS4.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 8;
                comboBoxRail.Text = radioButtonNIGS4.Text;
            }
            else
            {
                radioButtonNIGS4.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - H2000 
        /// </summary>
        private void radioButtonH2000_CheckedChanged(object sender, EventArgs e)
        {
            // H2000 is index 9, giving a start pulse of 38 and a LowRange of 4.
            if (radioButtonH2000.Checked)
            {
                radioButtonH2000.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 9;
                comboBoxRail.Text = radioButtonH2000.Text;
            }
            else
            {
                radioButtonH2000.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - H2002 
        /// </summary>
        private void radioButtonH2002_CheckedChanged(object sender, EventArgs e)
        {
            // H2002 is index 10, giving a start pulse of 32 and a LowRange of 3.7.
            if (radioButtonH2002.Checked)
            {
                radioButtonH2002.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 10;
                comboBoxRail.Text = radioButtonH2002.Text;
            }
            else
            {
                radioButtonH2002.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - H2003 
        /// </summary>
        private void radioButtonH2003_CheckedChanged(object sender, EventArgs e)
        {
            // H2003 is index 11, giving a start pulse of 30 and a LowRange of 3.4.
            if (radioButtonH2003.Checked)
            {
                radioButtonH2003.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 11;
                comboBoxRail.Text = radioButtonH2003.Text;
            }
            else
            {
                radioButtonH2003.ForeColor = System.Drawing.Color.DarkBlue;
            }
            comboBoxRail.CloseDropDown();
        }
        /// <summary>
        /// Конфигурация Рейл - A-S 2.0 
        /// </summary>
        private void radioButtonAS20_CheckedChanged(object sender, EventArgs e)
        {
            // A-S 2.0 is index 12, the highest any rail button stores, giving a start pulse of 35
            // and a LowRange of 3.6.
            if (radioButtonAS20.Checked)
            {
                radioButtonAS20.ForeColor = System.Drawing.Color.Red;

                CBRa_SI = 12;
                comboBoxRail.Text = radioButtonAS20.Text;
            }
            else
            {
                radioButtonAS20.ForeColor = System.Drawing.Color.DarkBlue;
            }
            // As in every group, the drop-down is closed whether this button gained or lost its
            // check.
            comboBoxRail.CloseDropDown();
        }
        #endregion
        #endregion
    }
}
