/*
 * Saves the form's vehicle settings and client records as plain text files with one value per
 * line. Each click handler picks a folder under the application's startup path, asks for a file
 * name through the shared saveFileDialogAD, and passes an open StreamWriter to Write_AD. Write_AD
 * writes text fields, control values, sensor bytes, the numeric settings and the map and
 * correction tables in a fixed order. The client handler appends a "ClientData" marker and the
 * customer fields after that same block. The file has no keys, so its layout is only the order of
 * the writes: moving or adding a write shifts the position of every later value.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using DropDownContainer;
using CButtonLib;
using gTrackBar;
using GraphLib;
using gLabel;

#pragma warning disable IDE0060

namespace Drabetra
{
    public partial class Form1 : Form
    {
        #region Variables

        #region AD

        private CheckBox checkBoxRPM2;

        /// <summary>
        /// Saves only the automobile settings block, into AutomobileData under a subfolder named
        /// after the make text.
        /// </summary>
        private void buttonSaveAD_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            // The base folder is created before Check_Entered runs, so it exists even when the
            // save is refused.
            string autDataPath = Path.Combine(Application.StartupPath, "AutomobileData");
            if (!Directory.Exists(autDataPath))
            {
                Directory.CreateDirectory(autDataPath);
            }
            if (!Check_Entered())
            {
                return;
            }


            // CBFT_SI of 0 selects the .lpg filter and extension. Any other value selects .cng.
            if (CBFT_SI == 0)
            {
                saveFileDialogAD.Filter = "LPG File|*.lpg";
                saveFileDialogAD.DefaultExt = "lpg";
            }
            else
            {
                saveFileDialogAD.Filter = "CNG File|*.cng";
                saveFileDialogAD.DefaultExt = "cng";
            }
            // The make text becomes a subfolder name. Characters that are not allowed in a path
            // throw here, inside the try block, so the "Bad File Name" message reports them.
            try
            {
                autDataPath = Path.Combine(autDataPath, textBoxAutomobile.Text);
                if (!Directory.Exists(autDataPath))
                {
                    Directory.CreateDirectory(autDataPath);
                }
                saveFileDialogAD.InitialDirectory = Path.GetFullPath(autDataPath);
                // The suggested name is model and engine type joined by an underscore; for
                // example, "X" and "Y" give "X_Y", and the dialog adds the extension from
                // DefaultExt.
                saveFileDialogAD.FileName = textBoxModel.Text + "_" + textBoxEngineType.Text;

                // Cancelling the dialog writes nothing, but the make subfolder created above stays
                // on disk.
                if (saveFileDialogAD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // false overwrites any existing file. The file is closed even when Write_AD
                    // throws.
                    using (StreamWriter SW = new StreamWriter(saveFileDialogAD.FileName, false))
                    {
                        Write_AD(SW);
                        SW.Flush();
                        SW.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Bad File Name");
            }
        }

        /// <summary>
        /// Saves the automobile block followed by customer data into ClientData. A file is written
        /// only when Check_Entered passes and a car number is entered.
        /// </summary>
        private void buttonSaveCD_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            string cliDataPath = Path.Combine(Application.StartupPath, "ClientData");
            if (!Directory.Exists(cliDataPath))
            {
                Directory.CreateDirectory(cliDataPath);
            }
            if (!Check_Entered())
            {
                return;
            }
            if (textBoxCarNumber.Text == "")
            {
                // The warning text is the entry at column 80 of the row that SelLang selects in
                // Languages.
                _ = MessageBox.Show(Languages[SelLang, 80]);
                return;
            }
            // The dialog is shared with the automobile save, so its folder, filter and extension
            // are set again here on every click.
            saveFileDialogAD.InitialDirectory = Path.GetFullPath(cliDataPath);
            saveFileDialogAD.Filter = "Client File|*.cnt";
            saveFileDialogAD.DefaultExt = "cnt";
            // For example, make "X", model "Y" and car number "Z" suggest "X_Y_Z.cnt".
            saveFileDialogAD.FileName = textBoxAutomobile.Text + "_" + textBoxModel.Text + "_" + textBoxCarNumber.Text;

            try
            {
                if (saveFileDialogAD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (StreamWriter SW = new StreamWriter(saveFileDialogAD.FileName, false))
                    {
                        // The client file starts with exactly the same lines as an automobile
                        // file. The "ClientData" line marks where the customer fields begin.
                        Write_AD(SW);

                        SW.WriteLine("ClientData");
                        SW.WriteLine(textBoxCustomerName.Text);
                        SW.WriteLine(textBoxCarNumber.Text);
                        SW.WriteLine(textBoxEngineNumber.Text);
                        SW.WriteLine(textBoxKm.Text);
                        // The date is saved as the picker's displayed text, so its form follows
                        // the picker's format setting.
                        SW.WriteLine(dateTimePicker1.Text);
                        SW.WriteLine(textBoxAddInfoC.Text);

                        SW.Flush();
                        SW.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Bad File Name");
            }
        }

        // AD
        byte[] SLArr = new byte[5];
        /// <summary>
        /// Write_AD reads entries 0 to 4, so this must hold at least five bytes before any save.
        /// </summary>
        byte[] TempTable;
        /// <summary>
        /// Every element is written as two hex digits on a single line, so this must be assigned
        /// before a save.
        /// </summary>
        byte[] akoefWork;
        private byte DrivingMode;
        /// <summary>
        /// Writes the whole settings block in a fixed order to a writer that the caller owns, opens
        /// and closes. It neither flushes nor closes the writer, so the client handler can keep
        /// writing after it.
        /// </summary>
        public void Write_AD(StreamWriter SW)
        {
            SW.WriteLine(textBoxAutomobile.Text);
            SW.WriteLine(textBoxModel.Text);
            SW.WriteLine(textBoxEngineType.Text);
            SW.WriteLine(comboBoxYear.Text);
            SW.WriteLine(comboBoxNozzles.Text);
            SW.WriteLine(textBoxAddInfoA.Text);

            // Eighteen track bar values are written in decimal, one per line, in this exact order.
            SW.WriteLine(trackBarRPMPtoG.Value);
            SW.WriteLine(trackBarRPMGtoP.Value);
            SW.WriteLine(trackBarRPMGtoPIdle.Value);
            SW.WriteLine(trackBarMinGASTime.Value);
            SW.WriteLine(trackBarMaxGASTime.Value);
            SW.WriteLine(trackBarStartPulse.Value);
            SW.WriteLine(trackBarMilSecPPH.Value);
            SW.WriteLine(trackBarHtoS.Value);
            SW.WriteLine(trackBarTempSwitch.Value);
            SW.WriteLine(trackBarIgnGAS.Value);
            SW.WriteLine(trackBarDcold.Value);
            SW.WriteLine(trackBarDwarm.Value);
            SW.WriteLine(trackBarPressSwitch.Value);
            SW.WriteLine(trackBarTimeCyl.Value);
            SW.WriteLine(trackBarSecPPH.Value);
            SW.WriteLine(trackBarPWM.Value);
            SW.WriteLine(trackBarOverlap.Value);
            SW.WriteLine(trackBarSLDelay.Value);

            SW.WriteLine(Support_TSensor);
            SW.WriteLine(Curr_TSensor);
            SW.WriteLine(Support_PSensor);
            SW.WriteLine(Curr_PSensor);
            for (int i = 0; i < 5; i++)
                SW.WriteLine(SLArr[i]);
            // Each check box is saved as 1 or 0. The number 1 and the string "1" produce the same
            // text.
            if (checkBoxFG.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                SW.WriteLine(1);
            }
            else
            {
                SW.WriteLine(0);
            }
            SW.WriteLine(RPMGtoPLed);
            SW.WriteLine(trackBarSelfCleaning.Value);
            if (checkBoxUseMap.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }
            if (checkBoxTogether.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }
            SW.WriteLine(Volt_Call);
            if (checkBoxLowRes.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }


            SW.WriteLine(trackBarTempGtoP.Value);
            // Each radio button is saved as 1 when the hand option is checked and as 0 otherwise.
            if (radioButtonTCC_hand.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }
            if (radioButtonPCC_hand.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }

            // New Data
            SW.WriteLine(255);
            SW.WriteLine(255);
            SW.WriteLine(255);
            SW.WriteLine(255);
            SW.WriteLine(255);
            // Five constant 255 lines come first and keep their positions whatever the form shows.
            // CBFT_SI follows, the same value that chose the LPG or CNG extension.
            SW.WriteLine(CBFT_SI);
            if (checkBoxRPM2.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                SW.WriteLine("1");
            }
            else
            {
                SW.WriteLine("0");
            }
            SW.WriteLine(CBLT_SI);
            SW.WriteLine(CBC_SI);// CV Count
            SW.WriteLine(CBP_SI);// Phase
            SW.WriteLine(CBR_SI);// Stroke
            SW.WriteLine(CBRa_SI);// RPM Count

            SW.WriteLine(DrivingMode);


            // Each byte is widened to int and formatted as two uppercase hex digits, for example
            // 10 as "0A" and 255 as "FF". All of them go on one line, so the line is twice as long
            // as the array.
            foreach (int i in akoefWork)
            {
                SW.Write(i.ToString("X2"));
            }
            SW.WriteLine();

            // Each of the 16 map rows becomes one line of 12 bytes in hex, 24 characters long.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    SW.Write(MAPTable[i, j].ToString("X2"));
                }
                SW.WriteLine();
            }
            SW.WriteLine(PressWork);
            SW.WriteLine(PressStep);

            // Correction entries are signed bytes written in decimal, so negative values appear
            // with a minus sign, for example "-3".
            for (int i = 0; i < 11; i++)
                SW.WriteLine(PressCorrTable[i]);
            for (int i = 0; i < 23; i++)
                SW.WriteLine(TempCorrTable[i]);
            SW.WriteLine(trackBarTempCorrSumLow.Value);
            SW.WriteLine(trackBarTempCorrSumHigh.Value);

            // Only the first five bytes go out, as one 10-character hex line.
            for (int i = 0; i < 5; i++)
                SW.Write(TempTable[i].ToString("X2"));
            SW.WriteLine();

            SW.WriteLine(UsingCable);

            if (checkBoxPAddNoGas.CheckState == System.Windows.Forms.CheckState.Checked)
                SW.WriteLine("1");
            else
                SW.WriteLine("0");
            // The three high-RPM options map to 0, 1 or 2. When none is checked, 0 is written, the
            // same as the first option.
            if (radioButtonGPHighG.Checked == true)
                SW.WriteLine(0);
            else if (radioButtonGPHighPAdd.Checked == true)
                SW.WriteLine(1);
            else if (radioButtonGPHighP.Checked == true)
                SW.WriteLine(2);
            else
                SW.WriteLine(0);
            // These are decimal values. StreamWriter formats them with the current culture, so the
            // decimal separator depends on the machine's settings.
            SW.WriteLine(numericUpDownGPHighRPMPtimePA.Value);
            SW.WriteLine(numericUpDownGPHighRPMPA.Value);
            SW.WriteLine(numericUpDownGPHighRPMfrom.Value);
            SW.WriteLine(numericUpDownGPHighRPMto.Value);
            // Same 0/1/2 mapping as the high-RPM group, again falling back to 0 when nothing is
            // checked.
            if (radioButtonGPLowG.Checked == true)
                SW.WriteLine(0);
            else if (radioButtonGPLowRtoP.Checked == true)
                SW.WriteLine(1);
            else if (radioButtonGPLowP.Checked == true)
                SW.WriteLine(2);
            else
                SW.WriteLine(0);
            SW.WriteLine(numericUpDownGPLowRPM.Value);

            SW.WriteLine(trackBarOBDRPM.Value);
            // The last four flags end the automobile block. The client handler writes its marker
            // line right after them.
            if (checkBoxCarsNoVac.CheckState == System.Windows.Forms.CheckState.Checked)
                SW.WriteLine("1");
            else
                SW.WriteLine("0");
            if (checkBoxSwtoPOpenPI.CheckState == System.Windows.Forms.CheckState.Checked)
                SW.WriteLine("1");
            else
                SW.WriteLine("0");
            if (checkBoxBSHtoS.CheckState == System.Windows.Forms.CheckState.Checked)
                SW.WriteLine("1");
            else
                SW.WriteLine("0");
            if (checkBoxBSPtoG.CheckState == System.Windows.Forms.CheckState.Checked)
                SW.WriteLine("1");
            else
                SW.WriteLine("0");
        }


        #endregion AD

        /// <summary>
        /// Row index into Languages, used to pick message text in the selected language.
        /// </summary>
        public static byte SelLang = 0;
        private byte Support_TSensor;
        private byte Curr_TSensor;
        private byte Support_PSensor;
        private byte Curr_PSensor;

        private byte Volt_Call;

        private byte RPMGtoPLed;

        private byte UsingCable;

        #region FT_SI -> Ref

        /// <summary>
        /// Static values shared by all Form1 instances. Write_AD saves all six, and CBFT_SI also
        /// picks the automobile file type.
        /// </summary>
        public static int CBFT_SI = 0;
        public static int CBLT_SI = 0;
        public static int CBC_SI = 0;
        public static int CBP_SI = 0;
        public static int CBR_SI = 0;
        public static int CBRa_SI = 0;

        #endregion FT_SI -> Ref

        #region MAPs

        /// <summary>
        /// A 16 by 12 byte map, saved row by row as hex lines.
        /// </summary>
        byte[,] MAPTable = new byte[16, 12];
        /// <summary>
        /// Eleven signed pressure corrections, saved one per line.
        /// </summary>
        sbyte[] PressCorrTable = new sbyte[11];
        byte PressStep;
        byte PressWork;
        /// <summary>
        /// Twenty-three signed temperature corrections, saved one per line.
        /// </summary>
        sbyte[] TempCorrTable = new sbyte[23];

        private NumericUpDown numericUpDownGPHighRPMfrom;
        #endregion MAPs

        /// <summary>
        /// Message table indexed by language row and message number. It must be filled before a
        /// missing car number warning can be shown.
        /// </summary>
        public static string[,] Languages;


        #endregion Variables

        private CheckBox checkBoxUseMap;
        private CheckBox checkBoxFG;
        private CheckBox checkBoxTogether;
        private TextBox textBoxAddInfoA;
        internal gTrackBar.gTrackBar trackBarRPMGtoP;
        internal gTrackBar.gTrackBar trackBarRPMPtoG;
        internal gTrackBar.gTrackBar trackBarRPMGtoPIdle;
        internal gTrackBar.gTrackBar trackBarDcold;
        internal gTrackBar.gTrackBar trackBarDwarm;
        internal gTrackBar.gTrackBar trackBarTempSwitch;
        internal gTrackBar.gTrackBar trackBarPressSwitch;
        internal gTrackBar.gTrackBar trackBarTimeCyl;
        internal gTrackBar.gTrackBar trackBarSelfCleaning;
        internal gTrackBar.gTrackBar trackBarHtoS;
        internal gTrackBar.gTrackBar trackBarIgnGAS;
        internal gTrackBar.gTrackBar trackBarStartPulse;
        internal gTrackBar.gTrackBar trackBarMinGASTime;
        internal gTrackBar.gTrackBar trackBarSecPPH;
        internal gTrackBar.gTrackBar trackBarMilSecPPH;
        internal gTrackBar.gTrackBar trackBarPWM;
        internal gTrackBar.gTrackBar trackBarOverlap;
        internal gTrackBar.gTrackBar trackBarSLDelay;
        internal gTrackBar.gTrackBar trackBarMaxGASTime;
        private CheckBox checkBoxLowRes;
        internal gTrackBar.gTrackBar trackBarTempGtoP;
        internal System.Windows.Forms.RadioButton radioButtonPCC_hand;
        internal System.Windows.Forms.RadioButton radioButtonTCC_hand;
        internal gTrackBar.gTrackBar trackBarTempCorrSumLow;
        internal gTrackBar.gTrackBar trackBarTempCorrSumHigh;
        internal System.Windows.Forms.RadioButton radioButtonGPLowG;
        private NumericUpDown numericUpDownGPLowRPM;
        internal System.Windows.Forms.RadioButton radioButtonGPLowP;
        internal System.Windows.Forms.RadioButton radioButtonGPLowRtoP;
        private NumericUpDown numericUpDownGPHighRPMto;
        internal System.Windows.Forms.RadioButton radioButtonGPHighP;
        internal System.Windows.Forms.RadioButton radioButtonGPHighPAdd;
        internal System.Windows.Forms.RadioButton radioButtonGPHighG;
        private NumericUpDown numericUpDownGPHighRPMPA;
        private NumericUpDown numericUpDownGPHighRPMPtimePA;
        private CheckBox checkBoxPAddNoGas;
        internal gTrackBar.gTrackBar trackBarOBDRPM;
        private CheckBox checkBoxCarsNoVac;
        private CheckBox checkBoxSwtoPOpenPI;
        private CheckBox checkBoxBSHtoS;
        private CheckBox checkBoxBSPtoG;
        /// <summary>
        /// A single dialog used by both save handlers. Each handler sets its own filter, extension,
        /// folder and file name before showing it.
        /// </summary>
        private SaveFileDialog saveFileDialogAD;
        private DateTimePicker dateTimePicker1;
        private ComboBox comboBoxNozzles;
        private ComboBox comboBoxYear;
        private TextBox textBoxEngineType;
        private TextBox textBoxModel;
        private TextBox textBoxAutomobile;
        private TextBox textBoxKm;
        private TextBox textBoxEngineNumber;
        private TextBox textBoxCarNumber;
        private TextBox textBoxCustomerName;
        private TextBox textBoxAddInfoC;
    }
}
