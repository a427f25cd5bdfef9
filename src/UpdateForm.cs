/*
 * Lets the user pick a firmware text file, parses it into shared Form1 buffers, and arms a boot
 * transfer. Update_Load sets the captions and hides the file details.
 * buttonUpdateOpen_ClickButtonArea fills Form1.brarr, Form1.brarrAdr and the HW/FW version bytes,
 * and uses the file's column checksums to find its cylinder count. It shows buttonSend only when
 * the file passes these checks and, if a device is connected, matches that device.
 * buttonSend_ClickButtonArea then clears Form1.Verifyarr and sets Form1 flags, counters and
 * timeouts. Opening must come first, because sending relies on the buffers and the PacketNumber
 * set while opening.
 */
using System;
using System.Windows.Forms;

namespace Drabetra
{
    public partial class UpdateForm : Form
    {
        // ================================
        // Constructor
        // ================================
        public UpdateForm()
        {
            InitializeComponent();
        }

        // ================================
        // Form Load
        // ================================
        private void Update_Load(object sender, EventArgs e)
        {
            // Captions come from the shared Form1.Languages table, indexed by the selected
            // language and a fixed message number.
            labelFileVers.Text = Form1.Languages[Form1.SelLang, 213];
            labelFileCyl.Text = Form1.Languages[Form1.SelLang, 23];
            labelFileFw.Text = Form1.Languages[Form1.SelLang, 15];
            labelFileHw.Text = Form1.Languages[Form1.SelLang, 16];

            Text = Form1.Languages[Form1.SelLang, 134];

            // Send and all file details stay hidden until a file has been opened and has passed
            // its checks.
            buttonSend.Visible = false;
            progressBarBoot.Value = 0;
            labelUpdate.Text = "";

            labelFileVers.Visible = false;
            labelFileCyl.Visible = false;
            labelFileHw.Visible = false;
            labelFileFw.Visible = false;

            labelFileCylVal.Visible = false;
            labelFileHwVal.Visible = false;
            labelFileFwVal.Visible = false;
        }

        // ================================
        // Open firmware file
        // ================================
        private void buttonUpdateOpen_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            byte b = 0;

            var checksum = new byte[16];
            var versions = new byte[16];

            // The filter is reset here, so the dialog accepts only .frw files whatever filter the
            // form was built with.
            openFileDialogUECU.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            openFileDialogUECU.FileName = "";
            openFileDialogUECU.Filter = "Firmware Files(*.frw)|*.frw";

            if (openFileDialogUECU.ShowDialog() == DialogResult.OK)
            {
                // The first 384*1024 bytes of both buffers are set to 0xFF, so addresses the file
                // doesn't cover read as 0xFF. This runs before parsing, so a file that later fails
                // still leaves brarr cleared and partly refilled.
                for (int number = 0; number < 384 * 1024; number++)
                {
                    Form1.Verifyarr[number] = 0xFF;
                    Form1.brarr[number] = 0xFF;
                }

                try
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(openFileDialogUECU.FileName))
                    {
                        // Each flag stays true only if every byte of the checksum line matches the
                        // expected sum for that cylinder count.
                        bool fl4 = true;
                        bool fl6 = true;
                        bool fl8 = true;

                        // All lines but the last two are data. The second-to-last line holds
                        // checksums and the last holds version bytes.
                        string[] read_txs = System.IO.File.ReadAllLines(openFileDialogUECU.FileName);

                        for (int i = 0; i < read_txs.Length; i++)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                // Each line holds 16 hex bytes starting at column 7, three
                                // characters apart, so byte j sits at 7+3j and byte 15 ends at
                                // column 54. A shorter line or bad hex throws and lands in the
                                // catch.
                                b = byte.Parse(read_txs[i].Substring(7 + (j * 3), 2),
                                               System.Globalization.NumberStyles.HexNumber);

                                if (i < (read_txs.Length - 2))
                                {
                                    Form1.brarr[i * 16 + j] = b;
                                    // checksum and versions receive the same additions, so each
                                    // holds a per-column byte total that wraps modulo 256.
                                    checksum[j] += b;
                                    versions[j] += b;
                                }
                                else if (i < (read_txs.Length - 1))
                                {
                                    // The expected byte is 0xFF minus the column sum plus the
                                    // cylinder count, cut to a byte. Example: a column sum of 0x10
                                    // gives 0xEF+4 = 0xF3 for four cylinders and 0xF5 for six. One
                                    // byte can't match two values, so a checked line leaves at
                                    // most one flag true.
                                    if (((byte)(0xFF - checksum[j] + 0x04)) != b) fl4 = false;
                                    if (((byte)(0xFF - checksum[j] + 0x06)) != b) fl6 = false;
                                    if (((byte)(0xFF - checksum[j] + 0x08)) != b) fl8 = false;
                                }
                                else
                                {
                                    switch (j)
                                    {
                                        // Only the first eight bytes of the last line are used.
                                        // Each version byte is (0xFF - column sum) XOR (0xFF - b).
                                        // Example: a sum of 0x10 and b = 0xED give 0xEF ^ 0x12 =
                                        // 0xFD.
                                        case 0: Form1.HW4 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 1: Form1.HW3 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 2: Form1.HW2 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 3: Form1.HW1 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 4: Form1.FW4 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 5: Form1.FW3 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 6: Form1.FW2 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                        case 7: Form1.FW1 = (byte)((0xFF - versions[j]) ^ (0xFF - b)); break;
                                    }
                                }
                            }

                            // Every 16th line starts a 256-byte packet (16 lines of 16 bytes), so
                            // its 6-hex-digit address is stored as that packet's start in
                            // brarrAdr.
                            if ((i % 16) == 0)
                                Form1.brarrAdr[i / 16] =
                                    uint.Parse(read_txs[i].Substring(0, 6),
                                    System.Globalization.NumberStyles.HexNumber);
                        }

                        // The four bytes pack big-endian: HW4..HW1 of 1,2,3,4 give 0x01020304,
                        // which the label shows as 1.2.3.4.
                        Form1.HW = Form1.HW4 * 0x1000000u;
                        Form1.HW += Form1.HW3 * 0x10000u;
                        Form1.HW += Form1.HW2 * 0x100u;
                        Form1.HW += Form1.HW1;

                        Form1.FW = Form1.FW4 * 0x1000000u;
                        Form1.FW += Form1.FW3 * 0x10000u;
                        Form1.FW += Form1.FW2 * 0x100u;
                        Form1.FW += Form1.FW1;

                        // Determine cylinders
                        if (fl4) Form1.CylNumFile = 4;
                        // Later checks win, but when a checksum line is present at most one flag
                        // is true. With fewer than two lines nothing is checked, all three flags
                        // stay true and CylNumFile becomes 8.
                        if (fl6) Form1.CylNumFile = 6;
                        if (fl8) Form1.CylNumFile = 8;

                        if (fl4 || fl6 || fl8)
                        {
                            labelFileVers.Visible = true;
                            labelFileCyl.Visible = true;
                            labelFileHw.Visible = true;
                            labelFileFw.Visible = true;

                            labelFileCylVal.Visible = true;
                            labelFileHwVal.Visible = true;
                            labelFileFwVal.Visible = true;

                            labelFileCylVal.Text = Convert.ToString(Form1.CylNumFile);
                            labelFileHwVal.Text = Convert.ToString(Form1.HW4) + "." + Convert.ToString(Form1.HW3) + "." +
                                                  Convert.ToString(Form1.HW2) + "." + Convert.ToString(Form1.HW1);
                            labelFileFwVal.Text = Convert.ToString(Form1.FW4) + "." + Convert.ToString(Form1.FW3) + "." +
                                                  Convert.ToString(Form1.FW2) + "." + Convert.ToString(Form1.FW1);

                            // With a device connected, the file must match its cylinder count, and
                            // also HwVersion against HW1 and CommVers against FW1. Without a
                            // device the file is accepted as it is.
                            if (Form1.FL_Connected)
                            {
                                if ((Form1.CylNum == 4 && fl4) || (Form1.CylNum == 6 && fl6) || (Form1.CylNum == 8 && fl8))
                                {
                                    if (Form1.HW1 == (byte)Form1.HwVersion && Form1.CommVers == Form1.FW1)
                                    {
                                        progressBarBoot.Value = 0;
                                        // There is one packet per 16 lines, not counting the
                                        // trailing version line. Example: 130 lines give
                                        // (130-1)/16 = 8 packets, matching 128 data lines.
                                        // PacketNumber carries this count to the transfer state.
                                        progressBarBoot.Maximum = (read_txs.Length - 1) / 16;
                                        Form1.PacketNumber = (uint)progressBarBoot.Maximum;
                                        progressBarBoot.ForeColor = System.Drawing.Color.Red;
                                        buttonSend.Visible = true;
                                        labelUpdate.Text = "";
                                    }
                                    else
                                    {
                                        labelUpdate.Text = Form1.Languages[Form1.SelLang, 211];
                                        buttonSend.Visible = false;
                                    }
                                }
                                else
                                {
                                    labelUpdate.Text = Form1.Languages[Form1.SelLang, 129];
                                    buttonSend.Visible = false;
                                }
                            }
                            else
                            {
                                progressBarBoot.Value = 0;
                                progressBarBoot.Maximum = (read_txs.Length - 1) / 16;
                                Form1.PacketNumber = (uint)progressBarBoot.Maximum;
                                progressBarBoot.ForeColor = System.Drawing.Color.Red;
                                buttonSend.Visible = true;
                                labelUpdate.Text = "";
                            }
                        }
                        else
                        {
                            labelUpdate.Text = Form1.Languages[Form1.SelLang, 130];
                            buttonSend.Visible = false;
                        }
                    }
                }
                catch
                {
                    // Any failure, such as a short line, bad hex, an unreadable file or data past
                    // the end of brarr, shows the same message as a checksum mismatch.
                    labelUpdate.Text = Form1.Languages[Form1.SelLang, 130];
                    buttonSend.Visible = false;
                }
            }
        }

        // ================================
        // Send firmware
        // ================================
        private void buttonSend_ClickButtonArea(object Sender, MouseEventArgs e)
        {
            // No data is sent here. The method clears the verify buffer and sets Form1's shared
            // state for the transfer.
            for (int i = 0; i < 384 * 1024; i++)
                Form1.Verifyarr[i] = 0xFF;

            labelUpdate.Text = Form1.Languages[Form1.SelLang, 212];

            Form1.FL_StartBoot = true;
            Form1.Cnt_Comm = 0;
            Form1.CounterWT_FLASH = 0;
            Form1.CounterRD_FLASH = 0;
            Form1.CounterER_FLASH = 0;
            Form1.CounterRD_VER = 0;
            Form1.CounterRESET = 0;
            Form1.CounterStartBoot = 0;

            progressBarBoot.Value = 0;
            progressBarBoot.ForeColor = System.Drawing.Color.Red;

            // With a device connected, the sequence starts at the boot-start step. Otherwise it
            // begins with a version read, with RxStateBoot set to 1.
            if (Form1.FL_Connected)
            {
                Form1.TimeoutStartBoot = 2;
                Form1.CounterStartBoot = 4;
            }
            else
            {
                Form1.TimeoutRD_VER = 2;
                Form1.CounterRD_VER = 4;
                Form1.RxStateBoot = 1;
            }
            // FL_Connected becomes true in both cases only after the branch, so the choice above
            // uses its value from before the click.
            Form1.FL_Connected = true;

            // Disabling both buttons stops a second send or a new file load from this form while
            // the transfer state is set.
            buttonSend.Enabled = false;
            buttonUpdateOpen.Enabled = false;
        }
    }
}
