/*
 * Loads automobile and client data files into the form, pushes the current settings to the
 * connected device as a fixed series of command buffers, runs a bootloader update over the serial
 * port, and drives an auto-tuning routine for injection coefficients. The update is a chain driven
 * by replies. Each send helper frames its payload through MakeSendPacket and sets a timeout field.
 * GetCommand parses replies from a ring buffer and issues the next request, going from version
 * check to erase, packet writes, read-back and RESET, with CurPtr, CurPtrV, brarr, brarrAdr and
 * Verifyarr shared between them. Auto_Alg advances a state machine in Alg_Step, switching fuels
 * through SwitchtoLPG and SwitchtoPetrol, adjusting akoefWork and finally calling MakeCurve and
 * MakeMAPTable.
 */
namespace Drabetra
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using GraphLib;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Lets the user pick a .lpg or .cng file. The dialog starts in the AutomobileData folder
        /// beside the executable when that folder exists, and in the startup folder otherwise. The
        /// file's lines go to Check_Error_File with 0 as the second argument, and only a true
        /// result shows buttonLoadECU. Any exception while reading or checking shows the
        /// corrupted-file message instead.
        /// </summary>
        private void buttonLoadAD_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            string autDataPath = Path.Combine(Application.StartupPath, "AutomobileData");

            if (Directory.Exists(autDataPath))
            {
                this.openFileDialogAD.InitialDirectory = autDataPath;
            }
            else
            {
                this.openFileDialogAD.InitialDirectory = Path.GetFullPath(Application.StartupPath);
            }

            // openFileDialogAD is also used by the client-data button, so FileName is cleared here
            // to stop the dialog preselecting the file chosen there.
            this.openFileDialogAD.FileName = "";
            this.openFileDialogAD.Filter = "Gas Files(*.lpg;*.cng)|*.lpg;*.cng";
            if (this.openFileDialogAD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader SR = new StreamReader(this.openFileDialogAD.FileName))
                    {
                        string[] SRLines = File.ReadAllLines(this.openFileDialogAD.FileName);
                        if (Check_Error_File(SRLines, 0))
                        {
                            this.buttonLoadECU.Visible = true;
                        }
                    }
                }
                catch
                {
                    this.Show_Error_File();
                }
            }
        }

        /// <summary>
        /// Same dialog flow as the automobile-data loader, but for .cnt files from ClientData and
        /// with 7 passed to Check_Error_File. After a true result, the six lines after the first
        /// "ClientData" marker fill, in order: customer name, car number, engine number,
        /// kilometres, the date picker and additional info.
        /// </summary>
        private void buttonLoadCD_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            string cliDataPath = Path.Combine(Application.StartupPath, "ClientData");

            if (Directory.Exists(cliDataPath))
            {
                this.openFileDialogAD.InitialDirectory = cliDataPath;
            }
            else
            {
                this.openFileDialogAD.InitialDirectory = Path.GetFullPath(Application.StartupPath);
            }

            this.openFileDialogAD.FileName = "";
            this.openFileDialogAD.Filter = "Client Files(*.cnt)|*.cnt";
            if (this.openFileDialogAD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader SR2 = new StreamReader(this.openFileDialogAD.FileName))
                    {
                        string[] SRLines = File.ReadAllLines(this.openFileDialogAD.FileName);
                        if (Check_Error_File(SRLines, 7))
                        {
                            // The search increments before testing, so index 0 is never compared
                            // and the first match at index 1 or later wins. If no line equals
                            // "ClientData", or fewer than six lines follow it, indexing past the
                            // array throws IndexOutOfRangeException and the catch reports the file
                            // as corrupted. Example: a marker at index 4 reads its fields from
                            // indices 5 to 10.
                            int ind = 0;
                            do
                            {
                                ind++;
                            }
                            while (SRLines[ind] != "ClientData");

                            this.textBoxCustomerName.Text = SRLines[ind + 1];
                            this.textBoxCarNumber.Text = SRLines[ind + 2];
                            this.textBoxEngineNumber.Text = SRLines[ind + 3];
                            this.textBoxKm.Text = SRLines[ind + 4];

                            this.dateTimePicker1.Text = SRLines[ind + 5];
                            this.textBoxAddInfoC.Text = SRLines[ind + 6];

                            this.buttonLoadECU.Visible = true;
                        }
                    }
                }
                catch
                {
                    this.Show_Error_File();
                }
            }
        }

        private void Show_Error_File()
        {
            MessageBox.Show("File is corrupted");
        }


        /// <summary>
        /// Sets a group of Timer_ fields to 1, then fills and sends command buffers through TX_ISR
        /// in a fixed order: Cmd05 three times, then Cmd09, Cmd1A, Cmd2B, Cmd2C, Cmd30, Cmd31,
        /// Cmd35 and Cmd36. Every boolean flag and check box is sent as a 1 or 0 byte.
        /// </summary>
        private void buttonLoadECU_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Timer_RPMPtoG = 1;
            this.Timer_RPMGtoP = 1;
            this.Timer_RPMGtoPIdle = 1;
            this.Timer_MinGASTime = 1;
            this.Timer_MaxGASTime = 1;
            this.Timer_StartPulse = 1;
            this.Timer_MilSecPPH = 1;
            this.Timer_HtoS = 1;
            this.Timer_TempSwitch = 1;
            this.Timer_IgnGAS = 1;
            this.Timer_Dcold = 1;
            this.Timer_Dwarm = 1;
            this.Timer_PressSwitch = 1;

            this.Timer_TimeCyl = 1;
            this.Timer_SecPPH = 1;

            this.Timer_PWM = 1;
            this.Timer_Overlap = 1;
            this.Timer_SLDelay = 1;

            // In each Cmd05 send, byte 1 matches the count of bytes filled from index 2 onward.
            // Here 3 covers indices 2 to 4, and the later 24 covers indices 2 to 25. Cmd05 is
            // overwritten in place between sends.
            this.Cmd05[0] = 5;
            this.Cmd05[1] = 3;
            this.Cmd05[2] = 0;
            this.Cmd05[3] = 57;
            this.Cmd05[4] = this.Curr_TSensor;
            this.TX_ISR(this.Cmd05);

            this.Cmd05[0] = 5;
            this.Cmd05[1] = 3;
            this.Cmd05[2] = 0;
            this.Cmd05[3] = 59;
            this.Cmd05[4] = this.Curr_PSensor;
            this.TX_ISR(this.Cmd05);

            this.Timer_SensorLevel = 1;

            //Кнопка Работы ПМШ
            this.Cmd05[0] = 5;
            // The third Cmd05 layout is purely positional from index 2 to 25. Moving or inserting
            // a field shifts every later value into a different byte.
            this.Cmd05[1] = 24;
            this.Cmd05[2] = 0;
            this.Cmd05[3] = 65;

            if (FL_FG)
            {
                this.Cmd05[4] = 1;
            }
            else
            {
                this.Cmd05[4] = 0;
            }

            this.Cmd05[5] = this.RPMGtoPLed;
            // Casting a TrackBar value to byte keeps only its low eight bits. The value arrives
            // unchanged only within 0 to 255; a value of 300, for example, would be sent as 44.
            this.Cmd05[6] = (byte)this.trackBarSelfCleaning.Value;

            if (this.FL_UseMap)
            {
                this.Cmd05[7] = 1;
            }
            else
            {
                this.Cmd05[7] = 0;
            }

            if (this.FL_Together)
            {
                this.Cmd05[8] = 1;
            }
            else
            {
                this.Cmd05[8] = 0;
            }

            this.Cmd05[9] = this.Volt_Call;

            if (this.checkBoxLowRes.Checked)
            {
                this.Cmd05[10] = 1;
            }
            else
            {
                this.Cmd05[10] = 0;
            }

            this.Cmd05[11] = (byte)this.trackBarTempGtoP.Value;


            if (this.radioButtonTCC_hand.Checked)
            {
                this.Cmd05[12] = 1;
            }
            else
            {
                this.Cmd05[12] = 0;
            }

            if (this.radioButtonPCC_hand.Checked)
            {
                this.Cmd05[13] = 1;
            }
            else
            {
                this.Cmd05[13] = 0;
            }

            this.Cmd05[14] = 255;
            this.Cmd05[15] = 255;
            this.Cmd05[16] = 255;
            this.Cmd05[17] = 255;
            this.Cmd05[18] = 255;


            // CBFT_SI and the other CB..._SI values are cast to byte the same way and keep only
            // their low eight bits.
            this.Cmd05[19] = (byte)CBFT_SI;
            if (FL_RPM2)
            {
                this.Cmd05[20] = 1;
            }
            else
            {
                this.Cmd05[20] = 0;
            }

            this.Cmd05[21] = (byte)CBLT_SI;

            this.Cmd05[22] = (byte)CBC_SI;
            this.Cmd05[23] = (byte)CBP_SI;
            this.Cmd05[24] = (byte)CBR_SI;
            this.Cmd05[25] = (byte)CBRa_SI;

            this.TX_ISR(this.Cmd05);

            // Cmd09 carries DrivingMode in byte 3 and all 32 akoefWork cells in bytes 4 to 35.
            // akoefWork must therefore hold at least 32 entries and Cmd09 at least 36 bytes.
            this.Cmd09[3] = this.DrivingMode;
            for (int i = 0; i < 32; i++)
            {
                this.Cmd09[i + 4] = this.akoefWork[i];
            }

            this.TX_ISR(this.Cmd09);

            //Загрузка цилиндра отдельно
            this.FL_Load = true;
            // FL_Load is raised and TimeOutLoad set to 20 before the cylinder table goes out.
            // Thread.Sleep then blocks the UI thread for 500 ms, and during that time the form
            // neither repaints nor takes input.
            this.TimeOutLoad = 20;
            Thread.Sleep(500);

            // Only column 0 of MAPTable is sent: rows 0 to 15 go to bytes 3 to 18, and byte 2 is
            // 0. MakeMAPTable builds and sends the same layout.
            this.Cmd1A[2] = 0;
            for (int i = 0; i < 16; i++)
            {
                this.Cmd1A[i + 3] = this.MAPTable[i, 0];
            }

            this.TX_ISR(this.Cmd1A);

            // Кнопки Температурной Коррекции
            this.Timer_PressCorr = 1;
            this.Timer_TempCorr = 1;
            
            this.Cmd1D[2] = 1;

            // Кнопки Дополнительной Температурой Коррекции

            this.Timer_TempCorrSum = 1;
            
            // The five TempTable entries go to bytes 3 to 7 of Cmd2B, and byte 2 is set to 1.
            for (int i = 0; i < 5; i++)
            {
                this.Cmd2B[i + 3] = this.TempTable[i];
            }
            this.Cmd2B[2] = 1;
            this.TX_ISR(this.Cmd2B);

            // Clamping means only 0 or 1 is ever sent. A value such as 2 is replaced by 0, and the
            // field itself keeps the new value.
            if (this.UsingCable > 1)
            {
                this.UsingCable = 0;
            }

            this.Cmd2C[2] = 1;
            this.Cmd2C[3] = this.UsingCable;

            this.TX_ISR(this.Cmd2C);

            this.FL_OBDRPM = false;

            this.Timer_GPHigh = 1;
            this.Timer_GPLow = 1;
            this.Timer_OBDRPM = 1;

            // Cmd30, Cmd31, Cmd35 and Cmd36 share one layout: byte 2 is 1, and byte 3 is 1 when
            // the matching check box is checked and 0 otherwise.
            this.Cmd30[2] = 1;

            if (this.checkBoxCarsNoVac.Checked)
            {
                this.Cmd30[3] = 1;
            }
            else
            {
                this.Cmd30[3] = 0;
            }

            this.TX_ISR(this.Cmd30);


            this.Cmd31[2] = 1;

            if (this.checkBoxSwtoPOpenPI.Checked)
            {
                this.Cmd31[3] = 1;
            }
            else
            {
                this.Cmd31[3] = 0;
            }

            this.TX_ISR(this.Cmd31);


            this.Cmd35[2] = 1;

            if (this.checkBoxBSHtoS.Checked)
            {
                this.Cmd35[3] = 1;
            }
            else
            {
                this.Cmd35[3] = 0;
            }

            this.TX_ISR(this.Cmd35);


            this.Cmd36[2] = 1;

            if (this.checkBoxBSPtoG.Checked)
            {
                this.Cmd36[3] = 1;
            }
            else
            {
                this.Cmd36[3] = 0;
            }

            this.TX_ISR(this.Cmd36);
        }

        /// <summary>
        /// Parses bootloader replies from the ring buffer between ReadPtrBoot and WritePtrBoot.
        /// RxStateBoot is the state: 0 idle (bytes dropped), 1 wait for the first 0x55, 2 wait for the
        /// second 0x55, 3 in payload, 4 the byte after a 0x05 escape.
        /// </summary>
        private void GetCommand()
        {
            // Each pass takes one byte and advances ReadPtrBoot, and the loop ends when the read
            // pointer reaches WritePtrBoot. One call therefore consumes every byte written so far.
            // A frame split across calls resumes from RxStateBoot, checksum and dataCount, which
            // live in fields.
            while (this.ReadPtrBoot != this.WritePtrBoot)
            {
                this.RXByte = this.RecBufWorkBoot[this.ReadPtrBoot];
                this.ReadPtrBoot++;
                switch (RxStateBoot)
                {
                    case 1:
                        {
                            if (this.RXByte == 85)
                            {
                                RxStateBoot = 2;
                            }

                            // DataRdyBoot is cleared on every byte seen while waiting for the
                            // first 0x55. It stays true only from a verified frame until parsing
                            // falls back to this state.
                            this.DataRdyBoot = false;
                            continue;
                        }

                    case 2:
                        {
                            if (this.RXByte == 85)
                            {
                                RxStateBoot = 3;
                                // Two 0x55 bytes in a row start a frame. Only this point resets
                                // the running checksum and the write index into buffer.
                                this.checksum = 0;
                                this.dataCount = 0;
                            }
                            else
                            {
                                RxStateBoot = 1;
                            }

                            continue;
                        }

                    case 3:
                        {
                            // A frame whose dataCount passes 1024 is abandoned, and the parser
                            // waits for a new 0x55 pair.
                            if (this.dataCount <= 1024)
                            {
                                switch (this.RXByte)
                                {
                                    case 4:
                                        {
                                            // The sender appends the two's complement of its byte
                                            // sum, and that byte is summed here like data. A good
                                            // frame therefore totals 0 modulo 256, and its
                                            // negation is 0. Example: payload 0x01 0x02 with
                                            // checksum 0xFD sums to 0x100, whose low byte is 0.
                                            this.checksum = (byte)(~this.checksum + 1);
                                            this.DataRdyBoot = this.checksum == 0;
                                            RxStateBoot = 1;
                                            if (this.DataRdyBoot)
                                            {
                                                // buffer[0] holds the command code the reply
                                                // answers. The checksum byte itself is stored as the
                                                // last used byte of buffer.
                                                this.Rx_CmdBoot = this.buffer[0];
                                                switch (this.Rx_CmdBoot)
                                                {
                                                    // Проверка версии программы
                                                    case 0:
                                                        {
                                                            // A version reply leads to erasing only when
                                                            // buffer[2], buffer[3] and buffer[4] equal
                                                            // CylNumFile, HW1 and FW1 in turn. The first
                                                            // mismatch shows its message, sends RESET and
                                                            // re-enables the two update buttons.
                                                            CounterRD_VER = 0;

                                                            if (CylNumFile != this.buffer[2])
                                                            {
                                                                this.up.labelUpdate.Text = Languages[SelLang, 129];
                                                                CounterRESET = 4;
                                                                this.RESET();
                                                                this.up.buttonSend.Enabled = true;
                                                                this.up.buttonUpdateOpen.Enabled = true;
                                                            }
                                                            else if (HW1 != this.buffer[3])
                                                            {
                                                                this.up.labelUpdate.Text = Languages[SelLang, 211];
                                                                CounterRESET = 4;
                                                                this.RESET();
                                                                this.up.buttonSend.Enabled = true;
                                                                this.up.buttonUpdateOpen.Enabled = true;
                                                            }
                                                            else if (FW1 != this.buffer[4])
                                                            {
                                                                this.up.labelUpdate.Text = Languages[SelLang, 211];
                                                                CounterRESET = 4;
                                                                this.RESET();
                                                                this.up.buttonSend.Enabled = true;
                                                                this.up.buttonUpdateOpen.Enabled = true;

                                                            }
                                                            else
                                                            {
                                                                // Стирание Flash
                                                                CounterER_FLASH = 4;
                                                                this.ER_FLASH();
                                                            }
                                                            break;
                                                        }

                                                    // Чтение Flash  
                                                    //Rx_CmdBoot == 1
                                                    case 1:
                                                        {
                                                            // Each read reply carries 256 bytes in buffer[5] to
                                                            // buffer[260], stored at CurPtrV * 256 in Verifyarr;
                                                            // for CurPtrV 2 that is Verifyarr[512] to
                                                            // Verifyarr[767]. After the last packet,
                                                            // PacketNumber - 1, the whole image is compared and
                                                            // RESET ends the session. Otherwise the next packet
                                                            // is requested.
                                                            CounterRD_FLASH = 0;

                                                            for (int i = 0; i < 256; i++)
                                                            {
                                                                Verifyarr[(this.CurPtrV * 256) + i] = this.buffer[5 + i];
                                                            }

                                                            if (this.CurPtrV >= PacketNumber - 1)
                                                            {
                                                                this.up.progressBarBoot.Value = (int)PacketNumber;
                                                                // Сравнение содержимого прошивки
                                                                if (this.CompareArr())
                                                                {
                                                                    this.up.labelUpdate.Text = Languages[SelLang, 127];
                                                                }
                                                                else
                                                                {
                                                                    this.up.labelUpdate.Text = Languages[SelLang, 128];
                                                                }

                                                                CounterRESET = 4;
                                                                this.RESET();
                                                            }
                                                            else
                                                            {
                                                                CounterRD_FLASH = 4;
                                                                this.CurPtrV++;
                                                                // brarrAdr entries are halved before sending, so an
                                                                // entry of 0x1000 goes out as 0x800. The same
                                                                // halving is used for every read and write request.
                                                                this.RD_FLASH(brarrAdr[this.CurPtrV] / 2);
                                                                this.up.progressBarBoot.Value = (int)this.CurPtrV;
                                                            }

                                                            break;
                                                        }

                                                    // Заливка Флэшки
                                                    // Rx_CmdBoot == 2
                                                    case 2:
                                                        {
                                                            // A write acknowledgement advances CurPtr and sends
                                                            // the next packet. After the last packet it resets
                                                            // CurPtrV and the progress bar, turns the bar green,
                                                            // and starts reading back from packet 0 for
                                                            // verification.
                                                            CounterWT_FLASH = 0;
                                                            this.up.labelUpdate.Text = Languages[SelLang, 131];
                                                            if (this.CurPtr >= PacketNumber - 1)
                                                            {
                                                                this.CurPtrV = 0;
                                                                this.up.progressBarBoot.Value = 0;
                                                                this.up.progressBarBoot.ForeColor = Color.Green;
                                                                // Сравнение прошивки по флэшке с загруженным файлом
                                                                CounterRD_FLASH = 4;
                                                                this.RD_FLASH(brarrAdr[this.CurPtrV] / 2);
                                                            }
                                                            else
                                                            {
                                                                CounterWT_FLASH = 4;
                                                                this.CurPtr++;
                                                                this.WT_FLASH(brarrAdr[this.CurPtr] / 2);
                                                                this.up.progressBarBoot.Value = (int)this.CurPtr;
                                                            }
                                                            break;
                                                        }

                                                    // Очистка Flash 
                                                    //Rx_CmdBoot == 3
                                                    case 3:
                                                        {
                                                            // An erase acknowledgement starts the write phase at
                                                            // packet 0. From here on, each request is sent from
                                                            // the handler of the previous reply, so a lost reply
                                                            // stops the chain until the timeout fields are acted
                                                            // on.
                                                            CounterER_FLASH = 0;

                                                            CounterWT_FLASH = 4;
                                                            this.CurPtr = 0;
                                                            this.WT_FLASH(brarrAdr[this.CurPtr] / 2);
                                                            this.up.progressBarBoot.Value = (int)this.CurPtr;
                                                            break;
                                                        }

                                                    // Не отвечающие модули
                                                    //Rx_CmdBoot == 9
                                                    case 9:
                                                        {
                                                            // Command 9 answers RESET. Setting RxStateBoot to 0 ends
                                                            // the boot session, so later bytes are ignored.
                                                            CounterRESET = 0;
                                                            RxStateBoot = 0;
                                                            FL_StartBoot = false;
                                                            FL_Connected = false;

                                                            this.up.buttonSend.Enabled = true;
                                                            this.up.buttonUpdateOpen.Enabled = true;
                                                            break;
                                                        }
                                                }

                                                continue;
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }

                                    // An unescaped 0x05 is not stored. It moves the parser to
                                    // state 4 so the next byte is taken literally, which lets
                                    // 0x04, 0x05 and 0x55 appear inside data.
                                    case 5:
                                        {
                                            RxStateBoot = 4;
                                            continue;
                                        }

                                    // An unescaped 0x55 inside a frame drops the partial frame.
                                    // State 2 then needs one more 0x55 to restart, and that
                                    // restart resets checksum and dataCount.
                                    case 85:
                                        {
                                            RxStateBoot = 2;
                                            continue;
                                        }

                                    default:
                                        {
                                            // Only the low eight bits of the running sum matter,
                                            // because the end-of-frame test negates it into a
                                            // byte.
                                            this.checksum += this.RXByte;
                                            this.buffer[this.dataCount++] = this.RXByte;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                RxStateBoot = 1;
                            }

                            continue;
                        }

                    // The escaped byte is stored and summed like any data byte, and parsing
                    // returns to state 3 for the next byte.
                    case 4:
                        {
                            if (this.dataCount <= 1024)
                            {
                                this.checksum += this.RXByte;
                                this.buffer[this.dataCount++] = this.RXByte;
                                RxStateBoot = 3;
                                continue;
                            }
                            else
                            {
                                RxStateBoot = 1;
                            }

                            continue;
                        }

                    // State 0 drains the buffer without parsing until a boot session sets RxStateBoot
                    // again.
                    case 0:
                        {
                            continue;
                        }

                    default:
                        {
                            RxStateBoot = 0;
                            continue;
                        }
                }
            }
        }

        /// <summary>
        /// Sends command 9 with one zero byte and sets TimeoutRESET to 10. GetCommand handles the
        /// reply as command 9, which ends the boot session.
        /// </summary>
        private void RESET()
        {
            byte[] outbuffer = new byte[2];
            outbuffer[0] = 9;  // 0000 1001          
            outbuffer[1] = 0; //0x00   0000   0000

            this.MakeSendPacket(outbuffer, 2);
            this.TimeoutRESET = 10;
        }

        /// <summary>
        /// Sends command 0 with argument 2. GetCommand handles the reply as case 0, the version
        /// check that decides between RESET and erasing.
        /// </summary>
        private void RD_VER()
        {
            byte[] outbuffer = new byte[2];
            outbuffer[0] = 0;  // 0000 0000
            outbuffer[1] = 2;//0x02   0000   0010

            this.MakeSendPacket(outbuffer, 2);
            TimeoutRD_VER = 10;

        }

        /// <summary>
        /// MakeSendPacket escapes the 0x55 in this payload, so it goes out as 0x05 0x55.
        /// TimeoutER_FLASH is set to 35, longer than the 10 the other requests use.
        /// </summary>
        private void ER_FLASH()
        {
            byte[] outbuffer = new byte[5];
            outbuffer[0] = 3;  // 0000 0011
            outbuffer[1] = 0x55;
            outbuffer[2] = 0;
            outbuffer[3] = 0;
            outbuffer[4] = 0;
            this.MakeSendPacket(outbuffer, 5);
            this.TimeoutER_FLASH = 35;
        }

        /// <summary>
        /// The address goes out as three bytes, low byte first, and bits above 23 are dropped.
        /// Example: 0x012345 is sent as 0x45, 0x23, 0x01.
        /// </summary>
        private void RD_FLASH(uint PICAddress)
        {
            byte[] outbuffer = new byte[5];
            outbuffer[0] = 1;  // 0000 0001
            outbuffer[1] = 0x40; // 0000 0000 0100 0000
            outbuffer[2] = (byte)((PICAddress & 0x000000FF) >> 0);
            outbuffer[3] = (byte)((PICAddress & 0x0000FF00) >> 8);
            outbuffer[4] = (byte)((PICAddress & 0x00FF0000) >> 16);
            this.MakeSendPacket(outbuffer, 5);
            this.TimeoutRD_FLASH = 10;
        }

        /// <summary>
        /// The 256 data bytes come from brarr at CurPtr * 256, not from the address argument.
        /// Callers must set CurPtr first and pass the matching brarrAdr entry; with CurPtr 3 the
        /// bytes are brarr[768] to brarr[1023].
        /// </summary>
        private void WT_FLASH(uint PICAddress)
        {
            byte[] outbuffer = new byte[261];
            outbuffer[0] = 2;  // 0000 0010
            outbuffer[1] = 1;  // 0000 0000 0000 0001
            outbuffer[2] = (byte)((PICAddress & 0x000000FF) >> 0);
            outbuffer[3] = (byte)((PICAddress & 0x0000FF00) >> 8);
            outbuffer[4] = (byte)((PICAddress & 0x00FF0000) >> 16);

            for (int i = 0; i < 256; i++)
            {
                outbuffer[i + 5] = brarr[(this.CurPtr * 256) + i];
            }

            this.MakeSendPacket(outbuffer, 261);
            this.TimeoutWT_FLASH = 10;

        }

        /// <summary>
        /// Builds the frame GetCommand parses: 0x55 0x55, then the payload with each 0x04, 0x05 or
        /// 0x55 preceded by 0x05, then a checksum byte escaped the same way, then a closing 0x04.
        /// Only the first Lenght bytes of buffer are used.
        /// </summary>
        private void MakeSendPacket(byte[] buffer, ushort Lenght)
        {
            byte[] outbuffer = new byte[522];
            ushort i = 2;
            byte x;
            byte crc = 0;
            outbuffer[0] = 85;  // 0x55
            outbuffer[1] = 85;   // 0x55

            for (int t = 0; t < Lenght; t++)
            {
                x = buffer[t];
                crc += x;     // Checksum
                // Проверка наличия 0x04, 0x05, 0x55
                if ((x == 85) || (x == 4) || (x == 5))
                {
                    outbuffer[i] = 5;
                    i++;
                }

                outbuffer[i] = x;
                i++;
            }

            // The checksum is the negated byte sum of the unescaped payload, so payload plus
            // checksum sums to 0 modulo 256. Example: RESET's payload 0x09 0x00 sums to 9, giving
            // 0xF7 and the frame 55 55 09 00 F7 04.
            crc = (byte)(~crc + 1);
            if ((crc == 85) || (crc == 4) || (crc == 5))
            {
                outbuffer[i] = 5;
                i++;
            }

            outbuffer[i] = crc;
            i++;
            outbuffer[i] = 0x04;
            i++;

            // Any exception from the port write, such as one from a closed port, is swallowed. The
            // caller still sets its timeout field afterwards.
            try
            {
                this.sp.Write(outbuffer, 0, i);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false at the first byte where Verifyarr differs from brarr, checked over the
        /// full length of brarr, and true otherwise. An empty brarr gives true. A Verifyarr shorter
        /// than brarr throws IndexOutOfRangeException.
        /// </summary>
        public bool CompareArr()
        {
            for (int i = 0; i < brarr.Length; i++)
            {
                if (Verifyarr[i] != brarr[i])
                {
                    return false;
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Aborts auto-tuning. It returns the device to petrol, sets Alg_Step to 0 so Auto_Alg's
        /// switch matches no case, restores the start button caption and shows the message. It does
        /// not leave the calling method, so code after a Fail call still runs.
        /// </summary>
        public void Fail(string Message)
        {
            this.SwitchtoPetrol();
            this.Alg_Step = 0;
            this.buttonSAutoTuningN.Text = Languages[SelLang, 30];
            this.labelKoef2.Text = Message;
        }

        /// <summary>
        /// Sends Cmd0B with byte 2 set to 2 and records the requested fuel in FL_MustLPG.
        /// SwitchtoPetrol is the mirror: it sends 0 and clears the flag.
        /// </summary>
        public void SwitchtoLPG()
        {
            this.Cmd0B[2] = 2;
            this.TX_ISR(this.Cmd0B);
            this.FL_MustLPG = true;
        }

        public void SwitchtoPetrol()
        {
            this.Cmd0B[2] = 0;
            this.TX_ISR(this.Cmd0B);
            this.FL_MustLPG = false;
        }

        /// <summary>
        /// Fills the coefficient controls from Benzin_CK up to 31 with CalcKoef plus Table[0],
        /// Table[1], and so on, each clamped to 1 through 2.5. Table therefore needs 32 - Benzin_CK
        /// entries. The cells below Benzin_CK then step down by DownStep from the cell above, never
        /// going below 1.
        /// </summary>
        public void GetLine(float[] Table, float CalcKoef, decimal DownStep)
        {
            byte i;
            float Koef = 0;
            for (i = 0; (i + this.Benzin_CK) < 32; i++)
            {
                Koef = CalcKoef + Table[i];
                if (Koef > 2.5)
                {
                    Koef = (float)2.5;
                }

                if (Koef < 1)
                {
                    Koef = 1;
                }

                // Assigning a Value outside a NumericUpDown's Minimum and Maximum throws
                // ArgumentOutOfRangeException, so every control in numericUpDownArr must accept 1
                // to 2.5.
                this.numericUpDownArr[i + this.Benzin_CK].Value = (decimal)Koef;
            }

            // Example: with Benzin_CK 3, cell 3 at 1.30 and DownStep 0.01, the loop writes 1.29,
            // 1.28 and 1.27 to cells 2, 1 and 0. The guard matters because i is a byte and a
            // decrement from 0 would wrap to 255.
            if (this.Benzin_CK > 0)
            {
                i = this.Benzin_CK;
                do
                {
                    i--;
                    decimal LowerKoef = this.numericUpDownArr[i + 1].Value - DownStep;
                    if (LowerKoef < 1)
                    {
                        LowerKoef = 1;
                    }

                    this.numericUpDownArr[i].Value = LowerKoef;
                } while (i != 0);
            }
        }

        /// <summary>
        /// Builds the 16 by 12 MAPTable. Row i starts from the coefficient in the even cell i * 2
        /// of akoefWork and multiplies it by row i of MAPMatrix. The grid is then refreshed and
        /// column 0 is sent as Cmd1A. All matrix rows are equal: columns 0 to 5 keep the base, 6
        /// and 7 add 1 percent, 8 and 9 add 2 percent, and 10 and 11 add 3 percent.
        /// </summary>
        public void MakeMAPTable()
        {
            float BaseCoef, CellCoef;
            float[,] MAPMatrix = new[,]
            {
                { 1f, 1f, 1f, 1f, 1f, 1f, 1.01F, 1.01F, 1.02F, 1.02F, 1.03F, 1.03F },
                { 1f, 1f, 1f, 1f, 1f, 1f, 1.01F, 1.01F, 1.02F, 1.02F, 1.03F, 1.03F },
                { 1f, 1f, 1f, 1f, 1f, 1f, 1.01F, 1.01F, 1.02F, 1.02F, 1.03F, 1.03F },
                { 1f, 1f, 1f, 1f, 1f, 1f, 1.01F, 1.01F, 1.02F, 1.02F, 1.03F, 1.03F },
                {1f, 1f, 1f, 1f, 1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f, 1f, 1f, 1f, 1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f, 1f, 1f, 1f, 1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f, 1f, 1f, 1f, 1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f, 1f, 1f, 1f, 1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                {1f,1f,1f,1f,1f,1f,1.01F,1.01F,1.02F,1.02F,1.03F,1.03F},
                { 1f, 1f, 1f, 1f, 1f, 1f, 1.01F, 1.01F, 1.02F, 1.02F, 1.03F, 1.03F }
            };

            for (int i = 0; i < 16; i++)
            {
                BaseCoef = this.HextoOne(this.akoefWork[i * 2]);
                for (int y = 0; y < 12; y++)
                {
                    // Example: a base of 1.40 gives 1.40 in column 0 and 1.442 in column 11,
                    // before OnetoHex converts each product back to a table byte.
                    CellCoef = BaseCoef * MAPMatrix[i, y];
                    this.MAPTable[i, y] = this.OnetoHex((decimal)CellCoef);
                }
            }

            this.FillMyGrid();

            this.Cmd1A[2] = 0;
            for (int i = 0; i < 16; i++)
            {
                this.Cmd1A[i + 3] = this.MAPTable[i, 0];
            }

            this.TX_ISR(this.Cmd1A);
        }

        /// <summary>
        /// Picks a shape table from horsepower per cylinder and lays it onto the coefficient
        /// controls through GetLine, anchored at the coefficient in cell Benzin_CK. It then
        /// estimates the injection time range and warns when it falls outside LowRange or
        /// HighRange.
        /// </summary>
        public void MakeCurve()
        {
            // This is integer division, and a BrCyl of 0 throws DivideByZeroException; Auto_Alg's
            // step 1 rules that out before this is reached on that path. Example: 150 HP over 4
            // cylinders gives 37, which selects mode 2 and LTable.
            int PowerPerCyl = this.PowerHP / this.BrCyl;
            float CalcKoef = this.HextoOne(this.akoefWork[this.Benzin_CK]);
            byte RPMMode = 0;
            byte MaxPetrolCell;
            float AproxMin, AproxMax;


            if (PowerPerCyl < 20)
            {
                RPMMode = 0;
            }

            if ((PowerPerCyl >= 20) && (PowerPerCyl <= 32))
            {
                RPMMode = 1;
            }

            if (PowerPerCyl > 32)
            {
                RPMMode = 2;
            }

            // A checked checkBoxRPM2 overrides the power-based choice with FGTable.
            if (this.checkBoxRPM2.CheckState == CheckState.Checked)
            {
                RPMMode = 3;
            }

            switch (RPMMode)
            {
                case 0:
                    this.GetLine(this.STable, CalcKoef, (decimal)0.01);
                    break;
                case 1:
                    this.GetLine(this.MTable, CalcKoef, (decimal)0.01);
                    break;
                case 2:
                    this.GetLine(this.LTable, CalcKoef, (decimal)0.01);
                    break;
                case 3:
                    this.GetLine(this.FGTable, CalcKoef, (decimal)0.01);
                    break;
                case 4:
                    this.GetLine(this.DeltaTable, CalcKoef, (decimal)0.04);
                    break;
            }

            this.labelKoef2.Text = "OK";
            // MaxPetrolTime / 0.78 is truncated to pick the cell for the upper estimate, capped at
            // 31. Example: 12.5 gives 16.02, so cell 16 is used.
            MaxPetrolCell = (byte)(this.MaxPetrolTime / 0.78f);
            if (MaxPetrolCell > 31)
            {
                MaxPetrolCell = 31;
            }

            AproxMin = this.MinPetrolTime * CalcKoef;
            AproxMax = this.MaxPetrolTime * this.HextoOne(this.akoefWork[MaxPetrolCell]);

            if ((this.checkBoxRPM2.CheckState == CheckState.Checked) && (this.checkBoxFG.CheckState == CheckState.Unchecked))
            {
                this.HighRange /= 2;
            }

            // The low warning takes priority over the high one. The high warning also needs
            // AproxMin above 110 percent of LowRange and an anchor coefficient above 1.15. When
            // neither warning applies, labelKoef2 keeps "OK".
            if (AproxMin < this.LowRange)
            {
                this.labelKoef2.Text = Languages[SelLang, 42];
            }
            else if ((AproxMax > this.HighRange) && (AproxMin > this.LowRange * 1.1f) && (CalcKoef > 1.15))
            {
                this.labelKoef2.Text = Languages[SelLang, 43];
            }

        }

        /// <summary>
        /// Refreshes only the control at Benzin_CK and its two neighbours from akoefWork, skipping
        /// a neighbour beyond either end of 0 to 31. Auto_Alg calls it after changing those three
        /// cells.
        /// </summary>
        public void Reload_NUD()
        {
            this.numericUpDownArr[this.Benzin_CK].Value = (decimal)this.HextoOne(this.akoefWork[this.Benzin_CK]);

            if (this.Benzin_CK < (31))
            {
                this.numericUpDownArr[this.Benzin_CK + 1].Value = (decimal)this.HextoOne(this.akoefWork[this.Benzin_CK + 1]);
            }

            if (this.Benzin_CK > (0))
            {
                this.numericUpDownArr[this.Benzin_CK - 1].Value = (decimal)this.HextoOne(this.akoefWork[this.Benzin_CK - 1]);
            }
        }

        /// <summary>
        /// Runs one step of the auto-tuning state machine held in Alg_Step, using the live readings
        /// InjBenzin, PetrolTime, RPM and FL_Fuel. Steps 1 to 3 validate input and measure petrol
        /// injection times. From step 5 on it alternates fuels, comparing InjBenzin against
        /// BenzinT_Old and adjusting akoefWork[Benzin_CK] until the two agree, then builds the
        /// curve and map. The switch runs only when Alg_Delay is 0, and an Alg_Timeout of 0 aborts
        /// any step above 4.
        /// </summary>
        public void Auto_Alg()
        {


            // The active cell is InjBenzin / 195 by integer division, capped at 31; 2500 gives
            // cell 12. A reading of 0 uses cell 0 and aborts once the algorithm is past step 4.
            if (this.InjBenzin == 0)
            {
                if (this.Alg_Step > 4)
                {
                    this.Fail(Languages[SelLang, 44]);
                }

                this.Benzin_CK = 0;
            }
            else
            {
                this.Benzin_CK = (byte)(this.InjBenzin / 195);
                if (this.Benzin_CK > 31)
                {
                    this.Benzin_CK = 31;
                }
            }

            if ((this.RPM < 500) && (this.Alg_Step > 4))
            {
                this.Fail(Languages[SelLang, 45]);
            }

            // In step 7, while FL_Fuel is set, RecBufData[11] is summed and counted whenever
            // Alg_Delay is below 5, and both totals are reset whenever it is 5 or more. The work
            // pressure average therefore covers only samples taken while Alg_Delay is below 5.
            if ((this.Alg_Step == 7) && (this.FL_Fuel == true))
            {
                if (this.Alg_Delay >= 5)
                {
                    this.PressWorkSum = 0;
                    this.PressWorkBr = 0;
                }
                else
                {
                    this.PressWorkSum += this.RecBufData[11];
                    this.PressWorkBr++;
                }
            }

            if (this.Alg_Delay == 0)
            {
                // Because Fail sets Alg_Step to 0, any later check in the same call that needs a
                // step above 4 is skipped.
                if ((this.Alg_Timeout == 0) && (this.Alg_Step > 4))
                {
                    this.Fail(Languages[SelLang, 46]);
                }

                switch (this.Alg_Step)
                {
                    // Проверка Цилиндра и Мощности
                    case 1:
                        {
                            // Step 1 requires a cylinder count, a power figure and, when
                            // FL_ReducerTemp is set, a ReducerTemp of at least 50. If all hold, it
                            // switches to petrol and starts the minimum-time measurement.
                            if (this.BrCyl == 0)
                            {
                                this.Fail(Languages[SelLang, 47]);
                            }
                            else if (this.PowerHP == 0)
                            {
                                this.Fail(Languages[SelLang, 48]);
                            }
                            else if ((this.FL_ReducerTemp == true) && (this.ReducerTemp < 50))
                            {
                                this.Fail(Languages[SelLang, 49]);
                            }
                            else
                            {
                                this.SwitchtoPetrol();
                                this.SumMinPetrolTime = 0;
                                this.BrMinPetrolTime = 0;
                                this.labelKoef2.Text = Languages[SelLang, 51];

                                this.Alg_Step = 2;
                            }

                            break;
                        }

                    // Получение минимального времени работы
                    //Alg_Step == 2
                    case 2:
                        {
                            // Step 2 averages 60 PetrolTime samples, one per run. On the 60th run
                            // it divides the sum by 60f, resets MaxPetrolTime for step 3, and
                            // clears OBD correction and the adaptation check box.
                            this.SumMinPetrolTime += this.PetrolTime;

                            this.BrMinPetrolTime++;
                            if (this.BrMinPetrolTime == 60)
                            {
                                this.MinPetrolTime = this.SumMinPetrolTime / 60f;
                                this.labelKoef2.Text = Languages[SelLang, 142];
                                this.MaxPetrolTime = 0;
                                this.buttonATNextN.Visible = true;
                                this.labelMaxPetrolTime.Visible = true;
                                this.Alg_Step = 3;
                                this.ResetOBDCorr();
                                this.checkBoxOBDAdapt.CheckState = CheckState.Unchecked;
                            }

                            break;
                        }

                    // Получение максимального времени работы
                    // Alg_Step == 3
                    case 3:
                        {
                            // Step 3 keeps the largest PetrolTime seen and copies the injector
                            // time label text alongside it. Nothing in this step changes Alg_Step;
                            // buttonATNextN was made visible at the end of step 2.
                            if (this.MaxPetrolTime < this.PetrolTime)
                            {
                                this.MaxPetrolTime = this.PetrolTime;
                                this.labelMaxPetrolTime.Text = this.GlabelBenzinInjTime.Text;
                            }

                            break;
                        }

                    // Начало Алгоритма
                    // Alg_Step == 4
                    case 4:
                        {
                            // Step 4 sets the message and the retry counts but leaves Alg_Step
                            // unchanged.
                            this.labelKoef2.Text = Languages[SelLang, 143];
                            // KoefHighRetries and KoefLowRetries allow two out-of-range results to be
                            // retried at 1.4 or 1.1 before the hard limits of 2.5 and 1 apply.
                            this.KoefHighRetries = 2;
                            this.KoefLowRetries = 2;
                            break;
                        }

                    // Ждем пока Форсунки 16 мс
                    // Alg_Step ==5
                    case 5:
                        {
                            // When Alg_Timeout is exactly 20, this step switches to gas, turns
                            // pressure correction off and sets Alg_Delay to 10 before the next
                            // run.
                            if (this.Alg_Timeout == 20)
                            {
                                this.Alg_Delay = 10;
                                this.radioButtonPCC_off.Checked = true;

                                this.SwitchtoLPG();
                            }

                            if (this.FL_Fuel)
                            {
                                // A previous reading within 3 percent of the current one moves to
                                // step 8, and anything else moves to step 6. Example: with
                                // InjBenzin 4000 the band is 3880 to 4120, both ends excluded.
                                if ((this.BenzinT_Old > (this.InjBenzin * 0.97f)) && (this.BenzinT_Old < (this.InjBenzin * 1.03f)))
                                {
                                    this.Alg_Step = 8;
                                }
                                else
                                {
                                    this.Alg_Step = 6;
                                }

                                if (this.BenzinT_Old != 0)
                                {
                                    // The new coefficient is the current one times InjBenzin /
                                    // BenzinT_Old. Example: current 1.20, InjBenzin 4400 and
                                    // BenzinT_Old 4000 give 1.32. A BenzinT_Old of 0 skips the
                                    // update entirely.
                                    decimal NewKoef = (decimal)this.InjBenzin / (decimal)this.BenzinT_Old;
                                    NewKoef *= (decimal)this.HextoOne(this.akoefWork[this.Benzin_CK]);
                                    // A result above 2.5 becomes 1.4 the first two times and 2.5
                                    // after that. A result below 1 becomes 1.1 the first two times
                                    // and 1 after that. Step 4 is the only place that resets these
                                    // retry counts.
                                    if (NewKoef > (decimal)2.5)
                                    {
                                        if (this.KoefHighRetries == 0)
                                        {
                                            NewKoef = (decimal)2.5;
                                        }
                                        else
                                        {
                                            this.KoefHighRetries--;
                                            NewKoef = (decimal)1.4;
                                        }
                                    }

                                    if (NewKoef < 1)
                                    {
                                        if (this.KoefLowRetries == 0)
                                        {
                                            NewKoef = 1;
                                        }
                                        else
                                        {
                                            this.KoefLowRetries--;
                                            NewKoef = (decimal)1.1;
                                        }
                                    }

                                    this.akoefWork[this.Benzin_CK] = this.OnetoHex(NewKoef);
                                }

                                // The neighbouring cells, where they exist, receive the same raw
                                // value, and Reload_NUD then shows all three.
                                if (this.Benzin_CK < 31)
                                {
                                    this.akoefWork[this.Benzin_CK + 1] = this.akoefWork[this.Benzin_CK];
                                }

                                if (this.Benzin_CK > 0)
                                {
                                    this.akoefWork[this.Benzin_CK - 1] = this.akoefWork[this.Benzin_CK];
                                }

                                this.Reload_NUD();

                                this.SwitchtoPetrol();

                                this.Alg_Timeout = 60;
                                this.Alg_Delay = 30;
                                this.labelKoef.Text = Convert.ToString(this.HextoOne(this.akoefWork[this.Benzin_CK]));
                                // A raw value of 191, the ceiling step 7 stops at, or 0, the floor
                                // it stops at, aborts with the matching message.
                                if (this.akoefWork[this.Benzin_CK] == 191)
                                {
                                    this.Fail(Languages[SelLang, 43]);
                                }

                                if (this.akoefWork[this.Benzin_CK] == 0)
                                {
                                    this.Fail(Languages[SelLang, 42]);
                                }

                                break;
                            }
                        }

                        break;

                    // Ждем пока Бензин 39 мс
                    // Alg_Step==6
                    case 6:
                        {
                            // Step 6 returns to petrol when Alg_Timeout is 20 and waits for
                            // FL_Fuel to drop. It then switches to gas and goes back to step 5
                            // with Alg_Timeout 50 and Alg_Delay 20. Step 8 does the same but leads
                            // into step 7.
                            if (this.Alg_Timeout == 20)
                            {
                                this.Alg_Delay = 10;
                                this.SwitchtoPetrol();
                            }

                            if (!this.FL_Fuel)
                            {
                                this.SwitchtoLPG();
                                this.Alg_Step = 5;
                                this.Alg_Timeout = 50;
                                this.Alg_Delay = 20;
                            }

                            break;
                        }

                    // Ждем пока Форсунки 39 мс
                    // Alg_Step == 7
                    case 7:
                        {
                            if (this.Alg_Timeout == 20)
                            {
                                this.Alg_Delay = 10;
                                this.SwitchtoLPG();
                            }

                            // Step 7 accepts a previous reading within 10 of the current one, an
                            // absolute band unlike step 5's 3 percent. Example: with InjBenzin
                            // 4000 that is 3991 to 4009.
                            if (this.FL_Fuel)
                            {
                                // Если интервал в допуске
                                if ((this.BenzinT_Old > (this.InjBenzin - 10)) && (this.BenzinT_Old < (this.InjBenzin + 10)))
                                {
                                    // Выходим из алгоритма
                                    this.Alg_Step = 0;
                                    // FL_DonotSend_Map is true only while checkedListBox3's
                                    // selection changes to index 1, and is cleared right after.
                                    this.FL_DonotSend_Map = true;
                                    this.checkedListBox3.SelectedIndex = 1;
                                    this.FL_DonotSend_Map = false;
                                    this.buttonSAutoTuningN.Text = Languages[SelLang, 30];
                                    this.labelKoef.Text = Convert.ToString(this.HextoOne(this.akoefWork[this.Benzin_CK]));
                                    this.MakeCurve();
                                    this.MakeMAPTable();

                                    // Work pressure is the average of the step 7 samples divided
                                    // by PressStep * 10.
                                    this.numericUpDownWorkPress.Value = (decimal)(this.PressWorkSum / this.PressWorkBr) / (PressStep * 10);
                                }
                                else
                                {
                                    // Делаем поправки к бензину
                                    if (this.BenzinT_Old > this.InjBenzin)
                                    {
                                        // Outside the band, the raw coefficient moves one unit at
                                        // a time: down when the previous reading is higher, up
                                        // otherwise. It is bounded by 0 and 191, and reaching
                                        // either bound calls Fail. The break then leaves the
                                        // switch, skipping the neighbour copies, Reload_NUD and
                                        // the step change.
                                        if (this.akoefWork[this.Benzin_CK] > 0)
                                        {
                                            this.akoefWork[this.Benzin_CK]--;
                                        }
                                        else
                                        {
                                            this.Fail(Languages[SelLang, 42]);
                                            break;
                                        }

                                        if (this.Benzin_CK < 31)
                                        {
                                            this.akoefWork[this.Benzin_CK + 1] = this.akoefWork[this.Benzin_CK];
                                        }

                                        if (this.Benzin_CK > 0)
                                        {
                                            this.akoefWork[this.Benzin_CK - 1] = this.akoefWork[this.Benzin_CK];
                                        }
                                    }
                                    else
                                    {
                                        if (this.akoefWork[this.Benzin_CK] < 191)
                                        {
                                            this.akoefWork[this.Benzin_CK]++;
                                        }
                                        else
                                        {
                                            this.Fail(Languages[SelLang, 43]);
                                            break;
                                        }

                                        if (this.Benzin_CK < 31)
                                        {
                                            this.akoefWork[this.Benzin_CK + 1] = this.akoefWork[this.Benzin_CK];
                                        }

                                        if (this.Benzin_CK > 0)
                                        {
                                            this.akoefWork[this.Benzin_CK - 1] = this.akoefWork[this.Benzin_CK];
                                        }
                                    }

                                    // Перезагрузка таблиц прошивки
                                    this.Reload_NUD();

                                    this.Alg_Step = 8;
                                    this.Alg_Timeout = 60;
                                    this.Alg_Delay = 30;
                                }

                                // Переход на остальные шаги алгоритма
                                this.SwitchtoPetrol();

                                this.labelKoef.Text = Convert.ToString(this.HextoOne(this.akoefWork[this.Benzin_CK]));
                            }

                            break;
                        }

                    // Ждем пока бензин 87 мс
                    // Alg_Step==8
                    case 8:
                        {
                            if (this.Alg_Timeout == 20)
                            {
                                this.Alg_Delay = 10;
                                this.SwitchtoPetrol();
                            }

                            if (!this.FL_Fuel)
                            {
                                this.SwitchtoLPG();
                                this.Alg_Step = 7;
                                this.Alg_Timeout = 50;
                                this.Alg_Delay = 20;
                            }

                            break;
                        }
                }

                // BenzinT_Old takes the current InjBenzin at the end of each run that reaches the
                // switch, so the next comparison in steps 5 and 7 is against this reading.
                this.BenzinT_Old = this.InjBenzin;
            }
        }

        /// <summary>
        /// The timer is stopped and disposed before base.OnClosed runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            this.mTimer.Stop();
            this.mTimer.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// On the display plot, hides the open, print and save buttons, a separator,
        /// toolBarButton2, the position label, label1 and hScrollBar2.
        /// </summary>
        private void UnvisBut()
        {
            this.display.tbbOpen.Visible = false;
            this.display.tbbPrint.Visible = false;
            this.display.tbbSave.Visible = false;
            this.display.tbbSeparator3.Visible = false;
            this.display.toolBarButton2.Visible = false;
            this.display.lb_Position.Visible = false;
            this.display.label1.Visible = false;
            this.display.hScrollBar2.Visible = false;
        }

        /// <summary>
        /// Each click flips FL_Stacked and sets the display's PanelLayout to STACKED or NORMAL to
        /// match, then refreshes the plot.
        /// </summary>
        private void ButtonOscMode_ClickButtonArea(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.FL_Stacked = !this.FL_Stacked;
            if (this.FL_Stacked)
            {
                this.display.PanelLayout = PlotterGraphPaneEx.LayoutMode.STACKED;
            }
            else
            {
                this.display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
            }

            this.ResumeLayout();
            this.display.Refresh();
        }
    }
}
