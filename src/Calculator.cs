/*
 * Estimates a millimetre figure from cylinder count, engine power and reducer pressure. On load it
 * copies the selections held in Form1's static fields and sets localized captions. The change
 * handlers keep BrCylCalc, PowerCalc and the value labels current. The click handler divides power
 * by cylinders, looks up a base value, adjusts it for pressure, rounds it and optionally subtracts
 * 0.2.
 */
using System;
using System.Windows.Forms;

namespace Drabetra
{
    public partial class Calculator : Form
    {
        /// <summary>
        /// Divisor for power per cylinder; starts at 4 until the cylinder combo reports a
        /// selection.
        /// </summary>
        byte BrCylCalc = 4;

        public Calculator()
        {
            InitializeComponent();            
        }

        private void Calculator_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises comboBoxCylCalc_SelectedIndexChanged, which updates
            // BrCylCalc.
            if (Form1.CBC_SI >= 0)
            { comboBoxCylCalc.SelectedIndex = Form1.CBC_SI; }
            else
            { comboBoxCylCalc.SelectedIndex = 1; }

            if (Form1.CBR_SI >= 0)
            { comboBoxReducerCalc.SelectedIndex = Form1.CBR_SI; }
            else
            { comboBoxReducerCalc.SelectedIndex = 0; }

            // When non-negative, Form1.CBP_SI must be 0 to 6 to index this table.
            short[] CBP_Items = { 60, 80, 120, 180, 220, 280, 330 };
            // A negative index falls back to 100 HP.
            if (Form1.CBP_SI >= 0)
            { trackBarPowerCalcN.Value = CBP_Items[Form1.CBP_SI]; }
            else
            { trackBarPowerCalcN.Value = 100; }

            if (Form1.FL_RPM2)
            { checkBoxRPM2Calc.CheckState = CheckState.Checked; }
            else
            { checkBoxRPM2Calc.CheckState = CheckState.Unchecked; }

            if (Form1.FL_FG)
            { checkBoxFGCalc.CheckState = CheckState.Checked; }
            else
            { checkBoxFGCalc.CheckState = CheckState.Unchecked; }


            labelCalc.Text = "";


            groupBoxCylindersCalc.Text = Form1.Languages[Form1.SelLang, 23]; //Engine Cyl Number
            groupBoxPowerCalc.Text = Form1.Languages[Form1.SelLang, 22]; //Engine Power
            groupBoxReducerCalc.Text = Form1.Languages[Form1.SelLang, 173]; //Reducer Type
            buttonCalculateN.Text = Form1.Languages[Form1.SelLang, 174];
            checkBoxFGCalc.Text = Form1.Languages[Form1.SelLang, 92];
        }

        private void comboBoxCylCalc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the order of the combo items, so index 3 gives 6 cylinders.
            byte[] CYL = { 3, 4, 5, 6, 8 };
            if (comboBoxCylCalc.SelectedIndex >= 0)
            {
                BrCylCalc = CYL[(byte)comboBoxCylCalc.SelectedIndex];
            }
        }

        ushort PowerCalc = 0;
        ushort PowerCylCalc = 0;

        private void trackBarPowerCalcN_ValueChanged(object sender, EventArgs e)
        {
            PowerCalc = (ushort)trackBarPowerCalcN.Value;
            labelPowerCalc.Text = Convert.ToString(trackBarPowerCalcN.Value + " HP");
        }

        ushort PressureCalc = 0;
        String strTemp;
        int len;

        private void trackBarReducerCalcN_ValueChanged(object sender, EventArgs e)
        {
            PressureCalc = (ushort)trackBarReducerCalcN.Value;

            // A value of 100 gives "1", padded to "1.00 Bar"; 150 gives "1.5", padded to "1.50
            // Bar".
            strTemp = Convert.ToString(trackBarReducerCalcN.Value / 100F);
            len = strTemp.Length;
            if (len > 4)
            { len = 4; }
            if (len == 1) { len = 4; strTemp = strTemp + ".00"; }
            if (len == 3) { len = 4; strTemp = strTemp + "0"; }

            labelReducerCalc.Text = strTemp + " Bar";
        }
                
        private void comboBoxReducerCalc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the order of the combo items, so index 4 moves the slider to 180.
            int[] ReducerPressures = { 150, 130, 160, 150, 180, 140, 110, 120, 100, 130, 150 };
            if (comboBoxReducerCalc.SelectedIndex >= 0)
            {
                trackBarReducerCalcN.Value = ReducerPressures[(byte)comboBoxReducerCalc.SelectedIndex];
            }
        }

        private void buttonCalculateN_ClickButtonArea(Object Sender, MouseEventArgs e)
        {
            // PotDec holds the upper bound of each power-per-cylinder band and Valore the base
            // value for that band; the final bound of 200 ends the search.
            float[] PotDec = {15, 20, 25, 30, 35, 40, 45, 50, 200};
            float[] Valore = { 1.4F, 1.6F, 1.8F, 2.0F, 2.2F, 2.4F, 2.6F, 2.8F, 3.0F };
            float Pot_MM = 0;
            float Temp_MM = 0;
            byte i = 0;

            // Integer division: 120 HP on 4 cylinders gives 30, and the loop stops at i = 3
            // because 30 > 30 is false, so the base is 2.0.
            PowerCylCalc = (ushort)(PowerCalc / BrCylCalc);

            while (PowerCylCalc > PotDec[i])
            { i++; }

            Pot_MM = Valore[i];
            // Pressures below 150 raise the result: at 110, (40 / 100) * 0.67 = 0.268, so 2.0
            // becomes 2.268 and rounds to 2.3.
            Temp_MM = (150 - trackBarReducerCalcN.Value) / 100F;
            Temp_MM = Temp_MM * 0.67F;

            Pot_MM = Pot_MM + Temp_MM;
            Pot_MM = (float)Math.Round(Pot_MM, 1);            

            // Applied after rounding, and only when RPM/2 is checked and Full Group is not.
            if (checkBoxRPM2Calc.CheckState == CheckState.Checked && checkBoxFGCalc.CheckState == CheckState.Unchecked)
            {
                Pot_MM = Pot_MM - 0.2F;
            }

            labelCalc.Text = Form1.Languages[Form1.SelLang, 175] + (Convert.ToString(Pot_MM) + " mm");
        }

    }
}
