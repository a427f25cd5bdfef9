/*
 * Reads the bytes waiting on the serial port and feeds them to two parsers: a bootloader parser
 * (GetCommand) and a framed-packet decoder. Each checked packet then becomes control updates and
 * follow-up requests through TX_ISR. A frame is a 0x55 sync byte, a command byte, a length byte,
 * that many payload bytes and a checksum; a literal 0x55 inside a frame is sent twice. The framing
 * state, the payload buffer RecBufData and the Cmd arrays are form fields, so a frame can span
 * several calls, and one reply can prepare a command that later code sends. Replies form chains: a
 * table-window packet sets off a fixed series of requests, the 0x89 coefficients start a
 * column-by-column map read through 0x8D, and 0x92 marks the link as connected again. Packets are
 * handled only while RxStateBoot is 0, and the boot-version reply 0xC0 sets it to 1.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using GraphLib;


namespace Drabetra
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Each call first runs the link watchdog on Cnt_Comm and then drains up to 255 bytes from
		/// sp. Every control update happens inside this call, so it has to run where the form's
		/// controls may be touched, as WinForms requires.
		/// </summary>
		public void RX_ISR()
		{
			// Loop index over the bytes read in one call. It is a byte, which is why the read
			// count is capped below 256 further down.
			byte ISRCount = 0;
			
			byte i = 0;
			// Start address of a 0x83 table window. Payload value k of that packet belongs to
			// address Addr + k.
			ushort Addr = 0;
			// Used both as the table offset in the 0x83 handler and as the bit index in the
			// diagnostics grid of the 0x84 handler.
			int i5 = 0;
			System.Drawing.Point loc;
			byte tmpByte = 0;
			sbyte tmpSByte = 0;
			string tmpstr = null;
			ushort tmpUshort = 0;
			Graphics G_Li;
			int i0, i1, i4, i6, i7, i8, i9, i10, i11, i12, i13, i14, i16;
			byte i15, i17, i18, i19, Bk;
			byte i_SysErrors, j_SysErrors;
			string str = null;
			uint UL = 0;
			byte[] Cmd;
			
			// Nothing is read while the port is closed, and the watchdog below does not run
			// either.
			if (!sp.IsOpen) return;

			// Cnt_Comm is cleared only by the 0x84 data reply below. The equality test hands Cmd07
			// to TX_ISR once, on the call where the count is exactly 30, not on every later call.
			if (Cnt_Comm == 30)                                         // 3 сек без связи
			{
				TX_ISR(Cmd07);                                          // запрос версии
			}

			// At 40 or more the link counts as lost. The counter restarts, so this block runs
			// again only after another 40. FL_Connected drops, and Cmd1D goes out with byte 2
			// cleared; the 0x92 reply sets that byte back to 1 and FL_Connected to true.
			if (Cnt_Comm >= 40)
			{
				Cnt_Comm = 0;
				FL_Connected = false;                                   // была мягкая потеря связи
				TX_ISR(Cmd1E);
				Cmd1D[2] = 0;
				TX_ISR(Cmd1D);                                          // запрещаем посылать 1A, 1B, 1C, 1D
			}
			// BytesToRead is sampled once. Bytes that arrive after this point stay in the port
			// until the next call.
			int _nLength = sp.BytesToRead;	
			
			if (_nLength > 0)
			{
				
				// A count of 256 or more would never end the byte-indexed copy loops, so larger
				// counts are cut to 240. The unread rest stays queued in the port.
				if (_nLength > 255)
				{
					_nLength = 240;                                     // на всякий случай решил ограничить входящие данные
				}
				
				// RecBuf is only a staging area. The same bytes are copied into two separate work
				// buffers so that each parser has its own buffer and write pointer.
				sp.Read(RecBuf, 0, _nLength);
				
				
				for (ISRCount = 0; ISRCount < _nLength; ISRCount++)          // отдаем данные для загрузчика
				{
					RecBufWorkBoot[WritePtrBoot] = RecBuf[ISRCount];           // заполняем рабочий буфер данными
					WritePtrBoot++;
				}

				// The bootloader parser runs before the main parser sees the same bytes, so its
				// state is up to date when the switch below checks RxStateBoot.
				GetCommand();

				// The decoder below consumes RecBufWork from ReadPtr up to WritePtr, so these
				// copies are what it will see on this call.
				for (ISRCount = 0; ISRCount < _nLength; ISRCount++)          // отдаем данные для Lorrovik
				{
					RecBufWork[WritePtr] = RecBuf[ISRCount];                // заполняем рабочий буфер данными
					WritePtr++;
				}

				// RxState, FL_FSYN, CRCR, RxDataPos and MSGLenght are fields, not locals. A frame
				// cut off at the end of one read therefore resumes with the first byte of the next
				// call.
				while (ReadPtr != WritePtr)                                 // все входящие данные
				{
					i = RecBufWork[ReadPtr];                                // выборка из входного буфера
					ReadPtr++;
					// A single 0x55 only arms FL_FSYN. The frame starts on the next byte that is
					// not 0x55.
					if (i == 0x55)                                          // признак начала нового пакета
					{
						if (!FL_FSYN)
						{
							FL_FSYN = true;
							continue;
						}
						else
						{
							// After a second 0x55 the code falls through with i = 0x55 and RxState
							// unchanged, so a frame in progress takes in one literal 0x55 data
							// byte. This is how 0x55 inside a payload gets through.
							FL_FSYN = false;                                // 0x55 0x55 подряд -> нет синхронизации
						}
					}
					else
					{
						// A non-0x55 byte right after a single 0x55 opens a new frame. The state
						// is forced to 1 and the checksum cleared, so this byte becomes the
						// command even if an earlier frame was only half received.
						if (FL_FSYN)
						{
							RxState = 0x01;                                     // синхронизация в норме 0x55 0x55
							CRCR = 0;
							DataRdy = false;
						}
						FL_FSYN = false;
					}

					// RxState states: 1 is the command byte, 2 is the length, 3 is the payload, 4 is
					// the checksum. Any other state drops the byte at the bottom of the loop.
					switch (RxState)
					{
						// The command byte, the length and every payload byte are summed into
						// CRCR; the sync byte is not.
						case 0x01:
							Rx_Cmd = i;
							RxState++;
							CRCR += i;
							continue;
						// The length counts payload bytes only. MSGLenght is counted down as bytes
						// arrive, while MSGLenght2 keeps the full length; the handlers use it to
						// tell short and long forms of a packet apart.
						case 0x02:
							MSGLenght = i;                                          // Длина сообщения
							MSGLenght2 = i;
							RxState++;
							// A zero length skips state 3, so the very next byte is taken as the
							// checksum.
							if (MSGLenght == 0) RxState++;
							CRCR += i;
							RxDataPos = 0;
							continue;
							
						// RecBufData is not cleared between frames, so entries past the current
						// length still hold bytes from earlier packets. The 0x84 handler zeroes
						// some of them for this reason.
						case 0x03:
							// RxDataPos is not checked against the size of RecBufData. A length byte of
							// up to 255 fills that many entries.
							RecBufData[RxDataPos] = i;                                //Записываем данные                                              
							CRCR += i;
							RxDataPos++;
							MSGLenght--;
							
							if (MSGLenght == 0) RxState++;
							continue;
							
						// The expected checksum is the one's complement of the byte sum, plus 4.
						// Example: command 0x93 with length 0 sums to 0x93, its complement is
						// 0x6C, and adding 4 gives 0x70, so the whole frame is 55 93 00 70.
						case 0x04:                                              // CRC
							CRCR = (byte)~CRCR;
							CRCR += 4;
							// Handlers run only when this comparison holds. A frame with a wrong
							// checksum is dropped with no reply and no message.
							DataRdy = CRCR == i;                // Контроль КК ОК
							if (DataRdy)
							{
								// Packets are handled here only when RxStateBoot is 0. While the
								// bootloader parser owns the link, packets that pass the check are
								// dropped.
								if (RxStateBoot == 0)                                    // работаем с Бардолини
								{		
									// Payload offsets in every case count from RecBufData[0],
									// which is the first byte after the length.
									switch (Rx_Cmd)
										{

											// The commands in this run are accepted and ignored;
											// none of them changes any state.
											case 0x80:                               // подтверждение записи данных
												break;
											case 0x81:                               // подтверждение записи данных
												break;
											case 0x82:                               // подтверждение записи данных
												break;
											case 0x85:                               // подтверждение записи данных
												break;
											case 0x86:                               // подтверждение записи данных
												break;
											case 0x87:                               // подтверждение записи данных
												break;
											case 0x88:                               // подтверждение записи данных
												break;
											case 0x8A:                               // подтверждение записи данных
												break;
											case 0x8B:                               // подтверждение записи данных
												break;
											case 0x95:                               // подтверждение записи данных
												break;
											case 0x96:                               // подтверждение записи данных
												break;
											case 0x9A:                               // подтверждение записи данных
												break;
											case 0x9B:                               // подтверждение записи данных
												break;
											case 0x9C:                               // подтверждение записи данных
												break;
											case 0x9D:                               // подтверждение записи данных
												break;
											case 0x9E:                               // подтверждение записи данных
												break;
											case 0xA9:                               // подтверждение записи данных
												break;
											case 0xAC:                               // подтверждение записи данных
												break;
											case 0xAD:                               // подтверждение записи данных
												break;
											case 0xAE:                               // подтверждение записи данных
												break;
											case 0xAF:                               // подтверждение записи данных
												break;
											case 0xB0:                               // подтверждение записи данных
												break;
											case 0xB1:                               // подтверждение записи данных
												break;
											case 0xB2:                               // подтверждение записи данных
												break;
											case 0xB3:                               // подтверждение записи данных
												break;
											case 0xB4:                               // подтверждение записи данных
												break;
											case 0xB5:                               // подтверждение записи данных
												break;
											case 0xB6:                               // подтверждение записи данных
												break;
											case 0xB7:                               // подтверждение записи данных
												break;
											case 0xB8:                               // подтверждение записи данных
												break;
											case 0xB9:                               // подтверждение записи данных
												break;
											case 0xBA:                               // подтверждение записи данных
												break;
											case 0xBB:                               // подтверждение записи данных
												break;
											case 0xBC:                               // подтверждение записи данных
												break;
											case 0xBD:                               // подтверждение записи данных
												break;
											case 0xBE:                               // подтверждение записи данных
												break;
											case 0xBF:                               // подтверждение записи данных
												break;
											case 0xC1:                               // подтверждение записи данных
												break;
											case 0xC2:                               // подтверждение записи данных
												break;
											case 0xE2:                               // подтверждение записи данных
												break;
											case 0xF0:                               // подтверждение записи данных
												break;
											case 0xF1:                               // подтверждение записи данных
												break;
											case 0xF2:                               // подтверждение записи данных
												break;
											case 0xF3:                               // подтверждение записи данных
												break;
											case 0xF4:                               // подтверждение записи данных
												break;
											// Table-window reply. Byte 0 must be 10, bytes 1 and 2
											// give the big-endian start address, and the values
											// follow from byte 3. Each value is matched by its own
											// address, so one packet can fill many settings at
											// once.
											case 0x83:                                            //пакет с таблицей коэффициентов
												
												// Only a first byte of exactly 10 gets past this
												// test. Any other value leaves the packet unhandled,
												// and none of the follow-up requests are sent.
												if ((RecBufData[0] == 5) || (RecBufData[0] != 10)) break;
												
												// Example: bytes 1 and 2 of 0x00 and 0x10 give Addr
												// 0x0010, so payload byte 3 belongs to address 0x10.
												Addr = (ushort)(RecBufData[1] * 256);
												Addr += RecBufData[2];


												// MSGLenght2 - 3 is the number of value bytes after
												// the three header bytes; a length under 4 gives no
												// iterations, but the requests after the loop still
												// go out. A two-byte setting matches at its even
												// address, and the odd address holding its high byte
												// matches no case and is passed over.
												for (i5 = 0; i5 < (MSGLenght2 - 3); i5++)
												{
													
													
													switch (Addr + i5)
													{
														// Two-byte values in this packet are little-endian:
														// RecBufData[i5 + 3] is the low byte and [i5 + 4]
														// the high byte. Example: 0xB8 then 0x0B give 3000,
														// which is divided by 100 to 30 trackbar steps and
														// shown as 3000.
														case 0x10:                                // прямая связь ответ по RPM_PG
															RPMPtoG = (ushort)(RecBufData[i5 + 4] * 256);
															RPMPtoG += RecBufData[i5 + 3];
															RPMPtoG /= 100;
															if (RPMPtoG < trackBarRPMPtoG.MinValue) RPMPtoG = (byte)trackBarRPMPtoG.MaxValue;
															if (RPMPtoG >= trackBarRPMPtoG.MaxValue) RPMPtoG = (byte)trackBarRPMPtoG.MaxValue;
															else GlabelRPMPtoG.Text = System.Convert.ToString(RPMPtoG * 100);
															trackBarRPMPtoG.Value = RPMPtoG;
															Timer_RPMPtoG = 0;
															break;
														case 0x12:                                // прямая связь ответ по RPM_GP
															RPMGtoP = (ushort)(RecBufData[i5 + 4] * 256);
															RPMGtoP += RecBufData[i5 + 3];
															RPMGtoP /= 100;
															if (RPMGtoP < trackBarRPMGtoP.MinValue) RPMGtoP = (byte)trackBarRPMGtoP.MaxValue;
															if (RPMGtoP >= trackBarRPMGtoP.MaxValue) RPMGtoP = (byte)trackBarRPMGtoP.MaxValue;
															else GlabelRPMGtoP.Text = System.Convert.ToString(RPMGtoP * 100);
															trackBarRPMGtoP.Value = RPMGtoP;
															Timer_RPMGtoP = 0;
															break;

														// This address switches the form to the RPM layout:
														// the two gas/petrol groups are hidden and the RPM
														// groups shown. The 0xA2 reply does the reverse. The
														// step here is 50, so a raw 1000 becomes 20.
														case 0x14:                                // прямая связь ответ по RPM_G
															groupBoxGasPetrolLow.Visible = false;
															groupBoxGasPetrolHigh.Visible = false;
															groupBoxRPMGtoP.Visible = true;
															groupBoxRPMGtoPIdle.Visible = true;
															RPMGtoPIdle = (ushort)(RecBufData[i5 + 4] * 256);
															RPMGtoPIdle += RecBufData[i5 + 3];
															RPMGtoPIdle /= 50;
															if (RPMGtoPIdle < trackBarRPMGtoPIdle.MinValue) RPMGtoPIdle = (byte)trackBarRPMGtoPIdle.MaxValue;
															if (RPMGtoPIdle >= trackBarRPMGtoPIdle.MaxValue) RPMGtoPIdle = (byte)trackBarRPMGtoPIdle.MaxValue;
															else GlabelRPMGtoPIdle.Text = System.Convert.ToString(RPMGtoPIdle * 50);
															trackBarRPMGtoPIdle.Value = RPMGtoPIdle;
															Timer_RPMGtoPIdle = 0;
															break;

														// Raw units are divided by 25. A result above the
														// trackbar range is taken as 0, and 0 shows the text
														// of Languages entry 95 instead of a number.
														case 0x16:                                       // MinGASTime ответ по min_t02
															tempTime = (ushort)(RecBufData[i5 + 4] * 256);
															tempTime += RecBufData[i5 + 3];
															tempTime /= 25;
															if (tempTime > trackBarMinGASTime.MaxValue) tempTime = 0;
															if (tempTime == 0)
																GlabelMinGASTime.Text = Languages[SelLang, 95];
															trackBarMinGASTime.Value = tempTime;
															Timer_MinGASTime = 0;
															break;

														case 0x18:                                       // MaxGASTime ответ по add_t02
															tempTime = (ushort)(RecBufData[i5 + 4] * 256);
															tempTime += RecBufData[i5 + 3];
															tempTime /= 125;
															if (tempTime < trackBarMaxGASTime.MinValue) tempTime = (ushort)trackBarMaxGASTime.MaxValue;
															if (tempTime >= trackBarMaxGASTime.MaxValue) tempTime = (ushort)trackBarMaxGASTime.MaxValue;
															else GlabelMaxGASTime.Text = StrMS05((ushort)trackBarMaxGASTime.Value);
															trackBarMaxGASTime.Value = tempTime;
															Timer_MaxGASTime = 0;
															break;

														// A result outside the trackbar range on either side
														// falls back to 38 steps.
														case 0x1A:                                       // StartPulse ответ по st_t02	
															tempTime = (ushort)(RecBufData[i5 + 4] * 256);
															tempTime += RecBufData[i5 + 3];
															tempTime /= 25;
															if (tempTime > trackBarStartPulse.MaxValue) tempTime = 38;
															if (tempTime < trackBarStartPulse.MinValue) tempTime = 38;
							
															GlabelStartPulse.Text = StrMS01((ushort)trackBarStartPulse.Value);
															trackBarStartPulse.Value = tempTime;
															Timer_StartPulse = 0;
															break;

														case 0x1C:                                       // MilSecPPH ответ по st_pen
															tempTime = (ushort)(RecBufData[i5 + 4] * 256);
															tempTime += RecBufData[i5 + 3];
															tempTime /= 25;
															if (tempTime > trackBarMilSecPPH.MaxValue) tempTime = 0;
															if (tempTime == 0)
																GlabelMilSecPPH.Text = Languages[SelLang, 95];
															trackBarMilSecPPH.Value = tempTime;
															Timer_MilSecPPH = 0;
															break;


														// Divided by 10. Out-of-range values become 0, which
														// again shows Languages entry 95.
														case 0x1E:                                       // HtoS значение после запуска
															tempTime = (ushort)(RecBufData[i5 + 4] * 256);
															tempTime += RecBufData[i5 + 3];
															tempTime /= 10;
															if (tempTime > trackBarHtoS.MaxValue) tempTime = 0;
															if (tempTime == 0)
																GlabelHtoS.Text = Languages[SelLang, 95];
															trackBarHtoS.Value = tempTime;
															Timer_HtoS = 0;
															break;



														// From here on the settings are single bytes at
														// RecBufData[i5 + 3]. The clamped value is written
														// back into the buffer before the trackbar takes it.
														case 0x2E:                                       // TempSwitch ответ по TxP76
															if (RecBufData[i5 + 3] > trackBarTempSwitch.MaxValue) RecBufData[i5 + 3] = 40;
															GlabelTempSwitch.Text = System.Convert.ToString(trackBarTempSwitch.Value) + "\u00b0C";
															trackBarTempSwitch.Value = RecBufData[i5 + 3];
															Timer_TempSwitch = 0;
															break;

														case 0x2F:                                       // IgnGAS ответ по TxP76
															if (RecBufData[i5 + 3] >= trackBarIgnGAS.MaxValue) RecBufData[i5 + 3] = (byte)trackBarIgnGAS.MaxValue;
															else GlabelIgnGAS.Text = System.Convert.ToString(trackBarIgnGAS.Value) + "\u00b0C";
															trackBarIgnGAS.Value = RecBufData[i5 + 3];
															Timer_IgnGAS = 0;
															break;

														// Values below the minimum are raised to it, and
														// values above the maximum fall back to 5. The Dwarm
														// entry that follows does the same with a fallback
														// of 3.
														case 0x30:                                       // Dcold ответ по PrP
															if (RecBufData[i5 + 3]<trackBarDcold.MinValue) RecBufData[i5 + 3] = (byte)trackBarDcold.MinValue;
															if (RecBufData[i5 + 3] > trackBarDcold.MaxValue) RecBufData[i5 + 3] = 5;
															GlabelDcold.Text = System.Convert.ToString(trackBarDcold.Value) + " sec";
															trackBarDcold.Value = RecBufData[i5 + 3];
															Timer_Dcold = 0;
															break;

														case 0x31:                                       // Dwarm ответ по PrP
															if (RecBufData[i5 + 3] < trackBarDwarm.MinValue) RecBufData[i5 + 3] = (byte)trackBarDwarm.MinValue;
															if (RecBufData[i5 + 3] > trackBarDwarm.MaxValue) RecBufData[i5 + 3] = 3;
															GlabelDwarm.Text = System.Convert.ToString(trackBarDwarm.Value) + " sec";
															trackBarDwarm.Value = RecBufData[i5 + 3];
															Timer_Dwarm = 0;
															break;

														// Clamped to the trackbar range at both ends. The
														// label formats pressure through StrPress with type
														// 0 and the current PressRange.
														case 0x32:                                       // PressSwitch ответ по Pres
															if (RecBufData[i5 + 3]<trackBarPressSwitch.MinValue)
															{
																RecBufData[i5 + 3] = (byte)trackBarPressSwitch.MinValue;
															}

															if (RecBufData[i5 + 3] >= trackBarPressSwitch.MaxValue)
															{
																RecBufData[i5 + 3] = (byte)trackBarPressSwitch.MaxValue;
															}
															GlabelPressPr.Text = StrPress((byte)trackBarPressSwitch.Value, 0, PressRange) + " bar";
															trackBarPressSwitch.Value = RecBufData[i5 + 3];
															Timer_PressSwitch = 0;
															break;
														case 0x33:                                       // TimeCyl ответ по tPr

															if (RecBufData[i5 + 3] < trackBarTimeCyl.MinValue)
															{
																RecBufData[i5 + 3] = (byte)trackBarTimeCyl.MinValue;
															}

															if (RecBufData[i5 + 3] >= trackBarTimeCyl.MaxValue)
															{
																RecBufData[i5 + 3] = (byte)trackBarTimeCyl.MaxValue;
															}
															else GlabelTimeCyl.Text = System.Convert.ToString(trackBarTimeCyl.Value + " sec");
															trackBarTimeCyl.Value = RecBufData[i5 + 3];
															Timer_TimeCyl = 0;
															break;

														// Same zero-means-off rule as the time entries:
														// anything above the range becomes 0, and 0 shows
														// Languages entry 95.
														case 0x34:                                       // SecPPH ответ по s_pen_t20
															if (RecBufData[i5 + 3] > trackBarSecPPH.MaxValue) RecBufData[i5 + 3] = 0;
															if (RecBufData[i5 + 3] == 0)
																GlabelSecPPH.Text = Languages[SelLang, 95];
															trackBarSecPPH.Value = RecBufData[i5 + 3];
															Timer_SecPPH = 0;
															break;
														// A value outside the trackbar range on either side
														// falls back to 40.
														case 0x35:                                       // PWM ответ по Pres
															if (RecBufData[i5 + 3] < trackBarPWM.MinValue) RecBufData[i5 + 3] = 40;
															if (RecBufData[i5 + 3] > trackBarPWM.MaxValue) RecBufData[i5 + 3] = 40;

															GlabelPWM.Text = System.Convert.ToString(trackBarPWM.Value + " %"); ;
															trackBarPWM.Value = RecBufData[i5 + 3];
															Timer_PWM = 0;
															break;

														case 0x36:                                      // Overlap
															if (RecBufData[i5 + 3] > 250) RecBufData[i5 + 3] = 250;
															trackBarOverlap.Value = RecBufData[i5 + 3];
															Timer_Overlap = 0;
															break;

														// The label shows 2 to the power of (value - 1)
														// seconds, so a value of 4 shows 8 sec.
														case 0x37:                                      // SLDelay
															if (RecBufData[i5 + 3] < trackBarSLDelay.MinValue) RecBufData[i5 + 3] = (byte)trackBarSLDelay.MinValue;
															if (RecBufData[i5 + 3] > trackBarSLDelay.MaxValue) RecBufData[i5 + 3] = (byte)trackBarSLDelay.MaxValue;
															labelSLDelay.Text = System.Convert.ToString((int)Math.Pow(2, (trackBarSLDelay.Value - 1))) + " sec";
															trackBarSLDelay.Value = RecBufData[i5 + 3];
															Timer_SLDelay = 0;
															break;

														// Bits 0, 1 and 2 enable the 15K, 47K and 10K
														// buttons. Shown buttons are stacked from the top,
														// 36 pixels apart, in that order. Example: a value
														// of 5 puts 15K at Y 0 and 10K at Y 36 and hides
														// 47K. When SWVers, set by the version replies, is 2
														// or less, only 47K is shown, placed at the top.
														case 0x38:                                      // Temperature sensor types
															Support_TSensor = RecBufData[i5 + 3];
															loc = new System.Drawing.Point(0, 0);
															if (SWVers > 2)
															{
																if ((Support_TSensor & 1) != 0)
																{
																	radioButton15K.Visible = true;
																	radioButton15K.Location = loc;
																	loc.Y += 36;
																}
																else radioButton15K.Visible = false;

																if ((Support_TSensor & 2) != 0)
																{
																	radioButton47K.Visible = true;
																	radioButton47K.Location = loc;
																	loc.Y += 36;
																}
																else radioButton47K.Visible = false;

																if ((Support_TSensor & 4) != 0)
																{
																	radioButton10K.Visible = true;
																	radioButton10K.Location = loc;
																	loc.Y += 36;
																}
																else radioButton10K.Visible = false;
															}
															else { radioButton47K.Visible = true; radioButton47K.Location = loc; }

															break;

														// Values 0, 1 and 2 select 15K, 47K and 10K, and
														// anything else selects 47K. FL_DonotSend_TempS is
														// true only while the Checked properties change,
														// which marks the change as coming from a received
														// value.
														case 0x39:										// current temperature sensor
															FL_DonotSend_TempS = true;
															if (RecBufData[i5 + 3] < 3) Curr_TSensor = RecBufData[i5 + 3];
															else Curr_TSensor = 1;

															switch (Curr_TSensor)
															{
																case 0:
																	radioButton15K.Checked = true;
																	break;

																case 1:
																	radioButton47K.Checked = true;
																	break;

																case 2:
																	radioButton10K.Checked = true;
																	break;
															}
															FL_DonotSend_TempS = false;


															break;

														// Bit 0 shows VPS1, VPS4 and VPS5, bit 2 shows VPS3
														// and VPS6, and bit 1 shows VPS2 and VPS7, stacked
														// in that order 36 pixels apart. Example: a value of
														// 6 places VPS3 at 0, VPS6 at 36, VPS2 at 72 and
														// VPS7 at 108.
														case 0x3a:                                      // Pressure sensor types
															Support_PSensor = RecBufData[i5 + 3];
															loc = new System.Drawing.Point(0, 0);
															if (SWVers > 2)
															{
																if ((Support_PSensor & 1) != 0)
																{
																	radioButtonVPS1.Visible = true;
																	radioButtonVPS1.Location = loc;
																	loc.Y += 36;

																	radioButtonVPS4.Visible = true;
																	radioButtonVPS4.Location = loc;
																	loc.Y += 36;

																	radioButtonVPS5.Visible = true;
																	radioButtonVPS5.Location = loc;
																	loc.Y += 36;
																}
																else
																{
																	radioButtonVPS1.Visible = false;
																	radioButtonVPS4.Visible = false;
																	radioButtonVPS5.Visible = false;
																}


																if ((Support_PSensor & 4) != 0)
																{
																	radioButtonVPS3.Visible = true;
																	radioButtonVPS3.Location = loc;
																	loc.Y += 36;

																	radioButtonVPS6.Visible = true;
																	radioButtonVPS6.Location = loc;
																	loc.Y += 36;
																}
																else
																{
																	radioButtonVPS3.Visible = false;
																	radioButtonVPS6.Visible = false;
																}

																if ((Support_PSensor & 2) != 0)
																{
																	radioButtonVPS2.Visible = true;
																	radioButtonVPS2.Location = loc;
																	loc.Y += 36;

																	radioButtonVPS7.Visible = true;
																	radioButtonVPS7.Location = loc;
																	loc.Y += 36;
																}
																else
																{
																	radioButtonVPS2.Visible = false;
																	radioButtonVPS7.Visible = false;
																}
															}
															else { radioButtonVPS3.Visible = true; radioButtonVPS3.Location = loc; }



															break;

														// The family byte picks a group: 0 is VPS1/4/5, 1 is
														// VPS2/7 and 2 is VPS3/6, with values of 3 or more
														// counted as 1. The byte 16 places further, table
														// address 0x4B, picks the button inside that group.
														// An unmatched number selects the group's first
														// button.
														case 0x3b:										// current Pressure sensor
															FL_DonotSend_PressS = true;
															if (RecBufData[i5 + 3] < 3) Curr_PSensor = RecBufData[i5 + 3];
															else Curr_PSensor = 1;
															Curr_PSensorBox = RecBufData[i5 + 3 + 16];

															switch (Curr_PSensor)
															{
																case 0:
																	switch (Curr_PSensorBox)
																	{
																		case 1:
																			radioButtonVPS1.Checked = true;
																			break;

																		case 4:
																			radioButtonVPS4.Checked = true;
																			break;

																		case 5:
																			radioButtonVPS5.Checked = true;
																			break;

																		default: radioButtonVPS1.Checked = true;
																			break;
																	}
																	break;

																case 1:
																	switch (Curr_PSensorBox)
																	{
																		case 2:
																			radioButtonVPS2.Checked = true;
																			break;

																		case 7:
																			radioButtonVPS7.Checked = true;
																			break;

																		default: radioButtonVPS2.Checked = true;
																			break;
																	}

																	break;



																case 2:
																	switch (Curr_PSensorBox)
																	{
																		case 3:
																			radioButtonVPS3.Checked = true;
																			break;

																		case 6:
																			radioButtonVPS6.Checked = true;
																			break;

																		default: radioButtonVPS3.Checked = true;
																			break;
																	}
																	break;




															}
															FL_DonotSend_PressS = false;

															break;


														// Five consecutive bytes: the mode code and four
														// trackbar values, so addresses 0x3D to 0x40 need no
														// entries of their own. SetSLSI(SLArr) is consulted
														// afterwards, and any result other than 255 replaces
														// the received mode code. Codes outside 0 to 8
														// select mode 0.
														case 0x3C:                   //SLMode 
															CBSL_SI = RecBufData[i5 + 3];
															trackBarReserve.Value = RecBufData[i5 + 3 + 1];
															trackBarOneFour.Value = RecBufData[i5 + 3 + 2];
															trackBarTwoFour.Value = RecBufData[i5 + 3 + 3];
															trackBarThreeFour.Value = RecBufData[i5 + 3 + 4];

															tmpByte = SetSLSI(SLArr);           // проверка того как в ЕСУ трехкратная просадка

															if (tmpByte != 255) CBSL_SI = tmpByte;

															switch (CBSL_SI)
															{
																case 0:
																	radioButtonSL0.Checked = true;
																	break;

																case 1:
																	radioButtonSL1.Checked = true;
																	break;

																case 2:
																	radioButtonSL2.Checked = true;
																	break;

																case 3:
																	radioButtonSL3.Checked = true;
																	break;

																case 4:
																	radioButtonSL4.Checked = true;
																	break;
																case 5:
																	radioButtonSL5.Checked = true;
																	break;

																case 6:
																	radioButtonSL6.Checked = true;
																	break;

																case 7:
																	radioButtonSL7.Checked = true;
																	break;
																case 8:
																	radioButtonSL8.Checked = true;
																	break;
																default:
																	radioButtonSL0.Checked = true;
																	break;
															}

															Timer_SensorLevel = 0;
															Timer_LowRes = 0;
															break;


														// Only a value of exactly 1 counts as on; any other
														// value clears both the checkbox and FL_FG. The
														// DonotSend flag is true only while the checkbox
														// changes.
														case 0x41:                                          // FG
															FL_DonotSend_FG = true;
															if (RecBufData[i5 + 3] == 1)
															{
																checkBoxFG.CheckState = CheckState.Checked;
																FL_FG = true;
															}
															else
															{
																checkBoxFG.CheckState = CheckState.Unchecked;
																FL_FG = false;
															}
															FL_DonotSend_FG = false;
															break;

														// One byte carries two flags: bit 0 drives the
														// RPMGtoPLed box and bit 1 the RPMGtoPIdleLed box.
														// Each is wrapped in its own DonotSend flag.
														case 0x42:                                          // RPMGtoPLed
															RPMGtoPLed = RecBufData[i5 + 3];
															FL_DonotSend_RPMGtoPLed = true;

															if ((RPMGtoPLed & 0x01) != 0)
															{
																checkBoxRPMGtoPLed.CheckState = CheckState.Checked;
																FL_RPMGtoPLed = true;
															}
															else
															{
																checkBoxRPMGtoPLed.CheckState = CheckState.Unchecked;
																FL_RPMGtoPLed = false;
															}
															FL_DonotSend_RPMGtoPLed = false;
															FL_DonotSend_RPMGtoPIdleLed = true;

															if ((RPMGtoPLed & 0x02) != 0)
															{
																checkBoxRPMGtoPIdleLed.CheckState = CheckState.Checked;
																FL_RPMGtoPIdleLed = true;
															}
															else
															{
																checkBoxRPMGtoPIdleLed.CheckState = CheckState.Unchecked;
																FL_RPMGtoPIdleLed = false;
															}
															FL_DonotSend_RPMGtoPIdleLed = false;

															break;

														// Same rule as the 0x34 entry: above the range
														// becomes 0, and 0 shows Languages entry 95.
														case 0x43:                                      // SelfCleaning
															if (RecBufData[i5 + 3] > trackBarSelfCleaning.MaxValue) RecBufData[i5 + 3] = 0;
															if (RecBufData[i5 + 3] == 0)
																GlabelSelfCleaning.Text = Languages[SelLang, 95];
															trackBarSelfCleaning.Value = RecBufData[i5 + 3];
															Timer_SelfCleaning = 0;
															break;

														// Like the 0x41 entry, only exactly 1 checks the
														// box; the 0x45 entry below follows the same
														// pattern.
														case 0x44:                                          // UseMap
															FL_DonotSend_UseMap = true;
															if (RecBufData[i5 + 3] == 1)
															{
																checkBoxUseMap.CheckState = CheckState.Checked;
																FL_UseMap = true;
															}
															else
															{
																checkBoxUseMap.CheckState = CheckState.Unchecked;
																FL_UseMap = false;
															}
															FL_DonotSend_UseMap = false;
															break;


														case 0x45:                                          // Together
															FL_DonotSend_Together = true;
															if (RecBufData[i5 + 3] == 1)
															{
																checkBoxTogether.CheckState = CheckState.Checked;
																FL_Together = true;
															}
															else
															{
																checkBoxTogether.CheckState = CheckState.Unchecked;
																FL_Together = false;
															}
															FL_DonotSend_Together = false;
															break;

														// Held between 120 and 180 and stored in Volt_Call
														// only; no control is updated.
														case 0x46:                                      // Volt_Call
															if (RecBufData[i5 + 3] > 180) RecBufData[i5 + 3] = 180;
															if (RecBufData[i5 + 3] < 120) RecBufData[i5 + 3] = 120;
															Volt_Call = RecBufData[i5 + 3];
															break;

														// Timer_LowRes is also cleared by the 0x3C entry.
														case 0x47:                                          // LowRes
															if (RecBufData[i5 + 3] == 1)
															{
																checkBoxLowRes.CheckState = CheckState.Checked;

															}
															else
															{
																checkBoxLowRes.CheckState = CheckState.Unchecked;

															}
															Timer_LowRes = 0;
															break;

														// The byte is read as a signed value, so 0xF6 is
														// -10. Anything at or below the trackbar minimum is
														// set to the minimum and shows Languages entry 95.
														case 0x48:                                      // TempGtoP
															if (((sbyte)RecBufData[i5 + 3]) > trackBarTempGtoP.MaxValue) RecBufData[i5 + 3] = (byte)trackBarTempGtoP.MinValue;
															if (((sbyte)RecBufData[i5 + 3]) <= trackBarTempGtoP.MinValue)
															{
																RecBufData[i5 + 3] = (byte)trackBarTempGtoP.MinValue;
																GlabelTempGtoP.Text = Languages[SelLang, 95];
															}

															trackBarTempGtoP.Value = ((sbyte)RecBufData[i5 + 3]);
															Timer_TempGtoP = 0;
															break;

														// Codes 0 and 1 select off and hand, and other codes
														// fall back to off. The 0x4A entry below follows the
														// same mapping.
														case 0x49:                                      //TCC
															FL_DonotSend_TCC = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonTCC_off.Checked = true;
																	break;

																case 1:
																	radioButtonTCC_hand.Checked = true;
																	break;

																default: radioButtonTCC_off.Checked = true;
																	break;
															}
															FL_DonotSend_TCC = false;
															break;

														case 0x4A:                                      //PCC
															FL_DonotSend_PCC = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonPCC_off.Checked = true;
																	break;

																case 1:
																	radioButtonPCC_hand.Checked = true;
																	break;

																default: radioButtonPCC_off.Checked = true;
																	break;
															}
															FL_DonotSend_PCC = false;

															break;

														// An unknown code clears both buttons, so neither
														// fuel type appears selected.
														case 0x50:                                              //Fuel type
															FL_DonotSend_Fuel = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonLPG.Checked = true;

																	break;

																case 1:
																	radioButtonCNG.Checked = true;

																	break;

																default:
																	radioButtonLPG.Checked = false;
																	radioButtonCNG.Checked = false;
																	break;
															}
															FL_DonotSend_Fuel = false;
															break;

														case 0x51:                                              // RPM2
															FL_DonotSend_RPM2 = true;
															if (RecBufData[i5 + 3] == 1)
															{
																checkBoxRPM2.CheckState = CheckState.Checked;
																FL_RPM2 = true;
															}
															else
															{
																checkBoxRPM2.CheckState = CheckState.Unchecked;
																FL_RPM2 = false;
															}
															FL_DonotSend_RPM2 = false;
															break;

														// Codes 0 to 4 select one button each; any other
														// code clears all five.
														case 0x52:                                              // Lambda type
															FL_DonotSend_LambdaType = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonLambda0.Checked = true;

																	break;

																case 1:
																	radioButtonLambda1.Checked = true;

																	break;

																case 2:
																	radioButtonLambda2.Checked = true;

																	break;



																case 3:
																	radioButtonLambda3.Checked = true;

																	break;



																case 4:
																	radioButtonLambda4.Checked = true;

																	break;

																default:
																	radioButtonLambda0.Checked = false;
																	radioButtonLambda1.Checked = false;
																	radioButtonLambda2.Checked = false;
																	radioButtonLambda3.Checked = false;
																	radioButtonLambda4.Checked = false;
																	break;
															}
															FL_DonotSend_LambdaType = false;

															break;

														// Codes 0 to 4 map to 3, 4, 5, 6 and 8 cylinders.
														// Other codes clear every button and empty
														// comboBoxCyl.
														case 0x53:                                              // CYL
															FL_DonotSend_Cyl = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonCyl3.Checked = true;
																	break;

																case 1:
																	radioButtonCyl4.Checked = true;
																	break;

																case 2:
																	radioButtonCyl5.Checked = true;
																	break;

																case 3:
																	radioButtonCyl6.Checked = true;
																	break;

																case 4:
																	radioButtonCyl8.Checked = true;
																	break;
																default:
																	radioButtonCyl3.Checked = false;
																	radioButtonCyl4.Checked = false;
																	radioButtonCyl5.Checked = false;
																	radioButtonCyl6.Checked = false;
																	radioButtonCyl8.Checked = false;
																	comboBoxCyl.Text = "";
																	break;
															}
															FL_DonotSend_Cyl = false;
															break;

														// Codes 0 to 6 map to the buttons from 70 up to 350
														// hp. Other codes clear them all and empty
														// comboBoxPower.
														case 0x54:                                              // HP
															FL_DonotSend_HP = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButton70hp.Checked = true;
																	break;

																case 1:
																	radioButton100hp.Checked = true;
																	break;

																case 2:
																	radioButton150hp.Checked = true;
																	break;

																case 3:
																	radioButton200hp.Checked = true;
																	break;

																case 4:
																	radioButton250hp.Checked = true;
																	break;

																case 5:
																	radioButton300hp.Checked = true;
																	break;

																case 6:
																	radioButton350hp.Checked = true;
																	break;

																default:
																	radioButton70hp.Checked = false;
																	radioButton100hp.Checked = false;
																	radioButton150hp.Checked = false;
																	radioButton200hp.Checked = false;
																	radioButton250hp.Checked = false;
																	radioButton300hp.Checked = false;
																	radioButton350hp.Checked = false;
																	comboBoxPower.Text = "";
																	break;
															}
															FL_DonotSend_HP = false;
															break;

														// Codes 0 to 10 select one reducer button each;
														// other codes clear all eleven.
														case 0x55:                                  // Reducer type

															FL_DonotSend_Reducer = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonGAMA01.Checked = true;

																	break;

																case 1:
																	radioButtonTOMASSETO.Checked = true;

																	break;

																case 2:
																	radioButtonMOTOR.Checked = true;

																	break;

																case 3:
																	radioButtonBRC.Checked = true;

																	break;


																case 4:
																	radioButtonROMANO.Checked = true;

																	break;

																case 5:
																	radioButtonZAVOLI.Checked = true;

																	break;

																case 6:
																	radioButtonVIKARS.Checked = true;

																	break;

																case 7:
																	radioButtonREG.Checked = true;

																	break;

																case 8:
																	radioButtonAGI.Checked = true;

																	break;

																case 9:
																	radioButtonRUNO.Checked = true;

																	break;

																case 10:
																	radioButtonRDUE.Checked = true;

																	break;

																default:
																	radioButtonGAMA01.Checked = false;
																	radioButtonTOMASSETO.Checked = false;
																	radioButtonMOTOR.Checked = false;
																	radioButtonBRC.Checked = false;
																	radioButtonROMANO.Checked = false;
																	radioButtonZAVOLI.Checked = false;
																	radioButtonVIKARS.Checked = false;
																	radioButtonREG.Checked = false;
																	radioButtonAGI.Checked = false;
																	radioButtonRUNO.Checked = false;
																	radioButtonRDUE.Checked = false;
																	break;
															}
															FL_DonotSend_Reducer = false;
															break;

														// Codes 0 to 14 select one rail button each. Unlike
														// the other lists, an unknown code selects RAIL3
														// instead of clearing.
														case 0x56:                                  // Rail type
															FL_DonotSend_Rail = true;
															switch (RecBufData[i5 + 3])
															{
																case 0:
																	radioButtonRAIL3.Checked = true;

																	break;

																case 1:
																	radioButtonRAIL2.Checked = true;

																	break;

																case 2:
																	radioButtonRAIL15.Checked = true;

																	break;

																case 3:
																	radioButtonRAIL1.Checked = true;

																	break;


																case 4:
																	radioButtonMATRIX.Checked = true;

																	break;

																case 5:
																	radioButtonSIGMA3.Checked = true;

																	break;

																case 6:
																	radioButtonHORIZON.Checked = true;

																	break;

																case 7:
																	radioButtonDELTA3.Checked = true;

																	break;

																case 8:
																	radioButtonNIGS4.Checked = true;

																	break;

																case 9:
																	radioButtonH2000.Checked = true;

																	break;

																case 10:
																	radioButtonH2002.Checked = true;

																	break;

																case 11:
																	radioButtonH2003.Checked = true;

																	break;

																case 12:
																	radioButtonAS20.Checked = true;

																	break;

																case 13:
																	radioButtonAS15.Checked = true;

																	break;

																case 14:
																	radioButtonBarracuda.Checked = true;

																	break;

																default:
																	radioButtonRAIL3.Checked = true;

																	break;
															}
															FL_DonotSend_Rail = false;

															break;

													}

												}

												// Once the window is applied, a fixed series of
												// commands goes to TX_ISR, most with byte 2 set to 0
												// first. Later replies come back to some of them:
												// 0x9F refills Cmd2A, 0xA2, 0xA3 and 0xA4 refill
												// Cmd2D, Cmd2E and Cmd2F, and 0xA7 checks Cmd32 byte
												// 2.
												Cmd2A[1] = 1;
												Cmd2A[2] = 0;
												TX_ISR(Cmd2A);

												// FL_ReadEE_Koef stays true until the 0x89
												// coefficient reply clears it.
												FL_ReadEE_Koef = true;

												Cmd13[2] = 0x21;                                                   // прочитать всю таблицу ЭСУ (частота 1 Гц)
												Cmd13[3] = 0x7f;
												TX_ISR(Cmd13);

												// Cmd1B and Cmd1C go out with byte 2 cleared, as
												// Cmd1D does in the watchdog path.
												Cmd1B[2] = 0;
												TX_ISR(Cmd1B);
												Cmd1C[2] = 0;
												TX_ISR(Cmd1C);

												TX_ISR(Cmd23);                          // читаем активность обд
												// This timeout and counter are cleared again by the
												// 0xA0 temperature reply.
												TimeoutReducerTemp = 2;
												CounterReducerTemp = 4;

												Cmd2C[2] = 0;
												TX_ISR(Cmd2C);

												Cmd2D[2] = 0;
												TX_ISR(Cmd2D);

												Cmd2E[2] = 0;
												TX_ISR(Cmd2E);

												Cmd2F[2] = 0;
												TX_ISR(Cmd2F);

												Cmd30[2] = 0;
												TX_ISR(Cmd30);

												Cmd31[2] = 0;
												TX_ISR(Cmd31);

												// Cmd32 goes out with byte 2 at 0. The 0xA7 reply
												// applies its values only while that byte is still 0
												// or FL_Set_Def is set.
												Cmd32[1] = 1;
												Cmd32[2] = 0;
												TX_ISR(Cmd32);

												Cmd35[2] = 0;
												TX_ISR(Cmd35);

												Cmd36[2] = 0;
												TX_ISR(Cmd36);

												break;

											// Live-data packet. Offsets: 0-1 petrol time, 2-3 RPM,
											// 4 lambda, 5 reducer temperature, 6 fuel state, 7-8
											// gas time, 9 MAP, 10 gas pressure, 11 differential
											// pressure, 12 rail temperature, 13 cylinder buttons,
											// 14 gas valve, 16 cylinder pattern, 17-18 level, 19
											// battery, 20 ECU temperature, 21-28 pressures, 29-35
											// an optional tail.
											case 0x84:
												// Clearing Cnt_Comm here is what keeps the watchdog
												// at the top of the method from firing.
												Cnt_Comm = 0;                                      // пришел ответ о данных

												// Two-byte values in this packet are big-endian,
												// unlike those in the 0x83 table window.
												InjBenzin = (ushort)(RecBufData[0] * 256);
												InjBenzin += RecBufData[1];

												// Gas injection time comes from bytes 7 and 8. Both
												// times are formatted by StrMS001 further down.
												InjLPG = (ushort)(RecBufData[7] * 256);
												InjLPG += RecBufData[8];

												if (RecBufData[4] == 0) labelLambdaV.Text = "0.00";
												else
												{
													// Lambda volts are byte × 5 / 255, shown as the
													// first four characters of the number. Example: 51
													// gives exactly 1, padded to 1.00, and 128 gives
													// 2.5098..., cut to 2.50.
													tmpstr = System.Convert.ToString(RecBufData[4] * 5.0f / 255.0f);

													len = tmpstr.Length;
													if (len > 4) len = 4;
													if (len == 1)
													{
														tmpstr += ".00";
														len = 4;
													}

													labelLambdaV.Text = tmpstr.Substring(0, len);
												}

												// ReducerTemp keeps the signed value even when the
												// label shows a dash.
												ReducerTemp = (sbyte)RecBufData[5];
												// Temperatures are signed bytes, and anything
												// outside -40 to 125 shows a dash. The rail
												// temperature in byte 12 uses the same rule.
												if (((sbyte)RecBufData[5] > 125) || (((sbyte)RecBufData[5] < -40))) GlabelTempIzp.Text = "-";
												else GlabelTempIzp.Text = System.Convert.ToString((sbyte)RecBufData[5]) + "\u00b0C";

												if (((sbyte)RecBufData[12] > 125) || (((sbyte)RecBufData[12] < -40))) GlabelTempReika.Text = "-";
												else GlabelTempReika.Text = System.Convert.ToString((sbyte)RecBufData[12]) + "\u00b0C";

												// The raw lambda byte is mapped to 0-255 according
												// to the lambda type CBLT_SI, then scaled by 0.65 to
												// fit the plot. Example: type 0 with a raw 40 gives
												// 250, then 162.
												tmpUshort = RecBufData[4];
												tmpInt = RecBufData[4];

												switch (CBLT_SI)
												{
													case 0: //Lambda Type 0
														// Type 0 multiplies by 6.25, so 41 and above
														// saturate at 255.
														tmpUshort = (ushort)(tmpUshort * 6.25f);
														if (tmpUshort > 255) tmpUshort = 255;
														break;

													case 1: //Lambda Type 1

														break;

													case 2: //Lambda Type 2
														// Type 2 is inverted: raw 0 plots at the top and 255
														// at the bottom.
														tmpUshort = (ushort)(255 - tmpUshort); ;

														break;

													case 3: //Lambda Type 3

														// Example: a raw 81 gives (81 - 41) × 6.25 = 250,
														// and raw values of 41 or less plot as 0.
														tmpInt = (int)((tmpUshort - 41) * 6.25f);
														if (tmpInt < 0) tmpInt = 0;
														if (tmpInt > 255) tmpInt = 255;
														tmpUshort = (ushort)tmpInt;

														break;


													case 4: //Lambda Type 4
														// Type 4 and unknown types plot a flat line at the
														// bottom, since a zero is raised to 1 below.
														tmpUshort = 0;
														break;

													default:
														tmpUshort = 0;
														break;
												}
												tmpUshort = (ushort)(tmpUshort * 0.65f);

												// LXn moves one pixel per packet. Once it passes the
												// image width, the plot restarts at X 0 on a fresh
												// copy of the Lambda resource image.
												LXn++; if (LXn > pictureBoxLambda.Image.Width) { LXn = 0; LXo = 0; pictureBoxLambda.Image = Drabetra.Properties.Resources.Lambda; }
												// Y is measured up from the bottom edge of the
												// picture box.
												LYn = tmpUshort; if (LYn == 0) LYn = 1;

												// Each packet draws one segment from the previous
												// point to the new one, and the new point then
												// becomes the previous point.
												G_Li = Graphics.FromImage(pictureBoxLambda.Image);
												G_Li.DrawLine(pen4, LXo, pictureBoxLambda.Height - LYo, LXn, pictureBoxLambda.Height - LYn);
												G_Li.Dispose();
												LXo = LXn; LYo = LYn;
												pictureBoxLambda.Refresh();


												// The RPM is halved when FL_RPM2 is set, which the
												// 0x51 table entry controls.
												RPM = (short)(RecBufData[2] * 256);
												RPM += RecBufData[3];

												if (FL_RPM2) RPM /= 2;

												GlabelRPM.Text = System.Convert.ToString(RPM);

												// FL_Refresh_ball is raised only when the RPM moves
												// more than 50 from the last recorded value.
												// Example: with RPM_Old2 at 800, 851 triggers and
												// becomes the new reference, while 849 does not.
												if ((RPM < RPM_Old2 - 50) || (RPM > RPM_Old2 + 50))
												{
													RPM_Old2 = RPM;
													FL_Refresh_ball = true;
												}

												Auto_Alg();

												GlabelBenzinInjTime.Text = StrMS001(InjBenzin);
												GrPT = GrPGT;
												GlabelLPGInjTime.Text = StrMS001(InjLPG);
												GrGT = GrPGT;
												GrRPM = RPM;
												// Pressures are byte × 0.025, lambda is byte × 5 /
												// 255 and battery is byte × 0.1. Temperatures and
												// fuel trims are signed bytes. All of these fields
												// are set before updateGraphDataTimer is called.
												GrDP = RecBufData[11] * 0.025f; //DP
												GrMAP = RecBufData[9] * 0.025f;
												GrGP = RecBufData[10] * 0.025f;
												GrLambda = RecBufData[4] * 5.0f / 255.0f;
												GrBattery = RecBufData[19] * 0.1f;
												GrReducerT = (sbyte)RecBufData[5];
												GrRailT = (sbyte)RecBufData[12];
												GrSTFT = (sbyte)RecBufData[29];
												GrLTFT = (sbyte)RecBufData[30];

												updateGraphDataTimer();

												// The marker rectangle is invalidated at its old
												// position before the position changes, and again at
												// the new one below, so both areas repaint.
												MBrcn.Size = MBszn;
												MBrcn.X = MBXn;
												MBrcn.Y = MBYn;
												pictureBoxGraph.Invalidate(MBrcn);

												// PetrolTime is InjBenzin / 250, and times from 0 to
												// 25 span from 44 pixels to the right edge. Example:
												// a 544-pixel-wide box with InjBenzin 2500 gives
												// PetrolTime 10 and X = 500 / 25 × 10 - 8 + 44 =
												// 236.
												PetrolTime = InjBenzin / 250.0f;
												if (PetrolTime == 0.0f) MBXn = 44;
												else MBXn = (int)(((pictureBoxGraph.Size.Width - 44) / 25.0f * PetrolTime)) - 8 + 44;

												// Keeps the marker at least 16 pixels inside the
												// right edge.
												if (MBXn > pictureBoxGraph.Size.Width - 16) MBXn = pictureBoxGraph.Size.Width - 16;

												// InjBenzin / 195 picks one of 32 coefficient
												// columns, capped at 31; 2500 gives 12. Only when
												// the column changes is the old label reset to
												// white, the new one highlighted and the coefficient
												// label moved.
												WorkKoef = InjBenzin / 195;             // 4096/195=21
												if (WorkKoef > 31) WorkKoef = 31;
												if (WorkKoef != WorkKoef_Old)
												{
													labelArr[WorkKoef_Old].BackColor = Color.White;
													labelArr[WorkKoef].BackColor = Color.DodgerBlue;
													labelMovingcoef.Text = System.Convert.ToString(Math.Round(numericUpDownArr[WorkKoef].Value, 2));
													labelMovingcoef.Location = new System.Drawing.Point((int)(pictureBoxGraph.Location.X + grfx_step * WorkKoef), pictureBoxGraph.Location.Y + 5);
													FL_Refresh_ball = true;
													WorkKoef_Old = WorkKoef;
												}

												// Y follows half the Y of the current coefficient
												// point, scaled to the box height less 23 pixels,
												// minus 8.
												MBYn = (int)((pictureBoxGraph.Height - 23) / 255.0f * (aptkoef[WorkKoef].Y / 2) - 8);
												MBrcn.X = MBXn;
												MBrcn.Y = MBYn;
												pictureBoxGraph.Invalidate(MBrcn);




												tmpstr = null;
												// Bits 0 and 1 of byte 6 give the fuel state. Both
												// clear means petrol; bit 1 clear with bit 0 set
												// shows petrol, with the gas button following br1
												// bit 2; bit 1 set means gas. labelOldPetrol and
												// labelNewPetrol keep the last petrol time seen in
												// petrol and in gas state.
												if ((RecBufData[6] & 0x03) == 0)            // Бензин
												{
													ButtonPetrol.ColorFillBlend = new CButtonLib.cBlendItems(YellowColor, new float[3] { 0.0f, 0.5f, 1.0f });
													ButtonGAS.ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[3] { 0.0f, 0.5f, 1.0f });
													ButtonGAS.ForeColor = Color.Black;

													pictureBoxBENZIN.Visible = true;
													pictureBoxLPG.Visible = false;
													FL_Fuel = false;

													BrLowPr = 0;
													FL_LowPr = false;
													labelOldPetrol.Text = GlabelBenzinInjTime.Text;
												}
												else
												{
													if ((RecBufData[6] & 0x02) == 0)		// Газ 1-й или 2-й 
													{
														ButtonPetrol.ColorFillBlend = new CButtonLib.cBlendItems(YellowColor, new float[3] { 0.0f, 0.5f, 1.0f });

														pictureBoxBENZIN.Visible = true;
														if ((br1 & 0x04) == 0)
														{
															ButtonGAS.ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[3] { 0.0f, 0.5f, 1.0f });
															pictureBoxLPG.Visible = false;
														}
														else
														{
															ButtonGAS.ColorFillBlend = new CButtonLib.cBlendItems(BlueColor, new float[3] { 0.0f, 0.5f, 1.0f });
															pictureBoxLPG.Visible = true;
														}
														FL_Fuel = false;
													}
													else
													{
														ButtonPetrol.ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[3] { 0.0f, 0.5f, 1.0f });
														ButtonGAS.ColorFillBlend = new CButtonLib.cBlendItems(BlueColor, new float[3] { 0.0f, 0.5f, 1.0f });
														pictureBoxBENZIN.Visible = false;
														pictureBoxLPG.Visible = true;
														FL_Fuel = true;
														labelNewPetrol.Text = GlabelBenzinInjTime.Text;
													}

													// Bit 2 flags low pressure. BrLowPr counts
													// consecutive packets with the bit set, and FL_LowPr
													// turns on at the seventh; a packet with the bit
													// clear, or petrol state, resets both.
													if ((RecBufData[6] & 0x04) == 0)
													{
														BrLowPr = 0;
														FL_LowPr = false;
													}
													else
													{
														if (BrLowPr < 6) BrLowPr++;
														else FL_LowPr = true;
													}
												}

												// The warning text blinks: it is shown while bit 3
												// of Timer_01Sec is clear and blank while it is set.
												if ((RecBufData[6] & 0x04) == 0) label_LowPr.Text = "";
												else
												{
													if ((Timer_01Sec & 0x08) == 0) label_LowPr.Text = Languages[SelLang, 55];
													else label_LowPr.Text = "";
												}

												// Gas pressure and MAP use the current Press_Type,
												// while differential pressure always uses type 0.
												GlabelGasPr.Text = StrPress(RecBufData[10], Press_Type, PressRange);
												GlabelMAP.Text = StrPress(RecBufData[9], Press_Type, PressRange);
												GlabelDiffPr.Text = StrPress(RecBufData[11], 0, PressRange);

												// Bit n of byte 13 colours button n in both button
												// arrays: clear is yellow, set is blue.
												for (i1 = 0; i1 < roundButtonArr.Length; i1++)
												{
													if ((RecBufData[13] & (1 << i1)) == 0)
													{
														roundButtonArr[i1].ColorFillBlend = new CButtonLib.cBlendItems(YellowColor, new float[3] { 0.0f, 0.4587814f, 1.0f });
														roundButtonArr2[i1].ColorFillBlend = new CButtonLib.cBlendItems(YellowColor, new float[3] { 0.0f, 0.4587814f, 1.0f });
													}
													else
													{
														roundButtonArr[i1].ColorFillBlend = new CButtonLib.cBlendItems(BlueColor, new float[3] { 0.0f, 0.4587814f, 1.0f });
														roundButtonArr2[i1].ColorFillBlend = new CButtonLib.cBlendItems(BlueColor, new float[3] { 0.0f, 0.4587814f, 1.0f });
													}
												}
												ST1Cyl_Old = RecBufData[13];


												// Byte 14 colours the gas valve button grey for zero
												// and blue otherwise. Bytes 13 and 14 are kept in
												// ST1Cyl_Old and ST2Cyl_Old.
												if (RecBufData[14] == 0)
												{
													ButtonGASValve.ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[3] { 0.0f, 0.5f, 1.0f });
												}
												else
												{
													ButtonGASValve.ColorFillBlend = new CButtonLib.cBlendItems(BlueColor, new float[3] { 0.0f, 0.5f, 1.0f });
												}

												ST2Cyl_Old = RecBufData[14];

												// The cylinder history grid is refreshed only while
												// the diagnostics tab is open.
												if (tabControl1.SelectedTab == tabPageDiagnostics)
												{                   //	Start
													// Equ_Cnt counts repeats of the same pattern from 1
													// to 3 and wraps to 0 on the fourth. A steady
													// pattern is therefore recorded every fourth packet,
													// and a changed one at once.
													if (Cyl_Old == RecBufData[16])
													{
														Equ_Cnt++;
														if (Equ_Cnt > 3) Equ_Cnt = 0;
													}
													else Equ_Cnt = 0;

													Cyl_Old = RecBufData[16];

													if (Equ_Cnt == 0)
													{
														// CylinderArr is a four-entry ring. Row i4 + 1 of
														// labelArrD shows the pattern i4 steps back, so row
														// 1 is the newest, and bit n paints column n black.
														Cyl_Cnt++; Cyl_Cnt &= 0x03;
														CylinderArr[Cyl_Cnt] = RecBufData[16];

														for (i4 = 0; i4 < 4; i4++)
														{
															for (i5 = 0; i5 < 8; i5++)
															{
																if ((CylinderArr[(Cyl_Cnt - i4) & 0x03] & (1 << i5)) == 0)
																{
																	labelArrD[i4 + 1, i5].BackColor = Color.LightGoldenrodYellow;
																}
																else
																{
																	labelArrD[i4 + 1, i5].BackColor = Color.Black;
																}
															}
														}

														// When bit 0 is set, the sequence built so far is
														// shown and a new one starts. Then the 1-based
														// numbers of all set bits are appended, followed by
														// a comma; for example, a pattern of 0x05 appends 1
														// 3 ,.
														if ((Cyl_Old & 1) == 1)
														{
															labelSequence.Text = Sequence;
															Sequence = "";
														}

														for (i6 = 0; i6 < 8; i6++)
														{
															if ((Cyl_Old & (1 << i6)) != 0)
															{
																Sequence += System.Convert.ToString(i6 + 1) + " ";
															}
														}

														Sequence += ",";
													}
												}

												// The level voltage is byte × 0.0196, rounded to two
												// places. Example: 128 gives 2.51, and a
												// three-character result such as 2.5 gets a trailing
												// 0.
												tmpstr = System.Convert.ToString(Math.Round(RecBufData[17] * 0.0196, 2));

												len = tmpstr.Length;

												if (len == 3) tmpstr += "0";
												if (len == 1) tmpstr += ",00";

												labelCurrentLevelShow.Text = tmpstr + "V";

												// Values 2 to 5 light one to four segments yellow,
												// and 0 lights none. Level 1 lights the first
												// segment only when br1 bit 2 is set. Values 6 and 7
												// leave the colours as they were.
												tmpByte = (byte)(RecBufData[18] & 0x07);                                        // уровень ГБО по цилиндрам

												switch (tmpByte)
												{
													case 0:
														doaLabelOneFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelOneFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Olive;
														break;

													case 1:
														if ((br1 & 0x04) == 0)
														{
															doaLabelOneFour.BackgroundGradientColor1 = Color.Olive;
															doaLabelOneFour.BackgroundGradientColor2 = Color.Olive;
														}
														else
														{
															doaLabelOneFour.BackgroundGradientColor1 = Color.Yellow;
															doaLabelOneFour.BackgroundGradientColor2 = Color.Yellow;
														}
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Olive;
														break;

													case 2:
														doaLabelOneFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelOneFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Olive;
														break;


													case 3:
														doaLabelOneFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelOneFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Olive;
														break;


													case 4:
														doaLabelOneFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelOneFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Olive;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Olive;
														break;


													case 5:
														doaLabelOneFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelOneFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelTwoFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelThreeFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelThreeFour.BackgroundGradientColor2 = Color.Yellow;
														doaLabelFourFour.BackgroundGradientColor1 = Color.Yellow;
														doaLabelFourFour.BackgroundGradientColor2 = Color.Yellow;
														break;
												}

												// The top two bits set the tank indicators: 0 shows
												// petrol red, 1 gas green, 2 both, and 3 petrol red
												// with gas green only when br1 bit 2 is set.
												tmpByte = (byte)(RecBufData[18] >> 6);              // уровень битопливного и газового баков
												switch (tmpByte)
												{
													case 0:
														doaLabelGASLevel.BackgroundGradientColor1 = SystemColors.Control;
														doaLabelGASLevel.BackgroundGradientColor2 = SystemColors.Control;
														doaLabelBENZINLevel.BackgroundGradientColor1 = Color.Red;
														doaLabelBENZINLevel.BackgroundGradientColor2 = Color.Red;
														break;

													case 1:
														doaLabelGASLevel.BackgroundGradientColor1 = Color.Green;
														doaLabelGASLevel.BackgroundGradientColor2 = Color.Green;
														doaLabelBENZINLevel.BackgroundGradientColor1 = SystemColors.Control;
														doaLabelBENZINLevel.BackgroundGradientColor2 = SystemColors.Control;
														break;

													case 2:
														doaLabelGASLevel.BackgroundGradientColor1 = Color.Green;
														doaLabelGASLevel.BackgroundGradientColor2 = Color.Green;
														doaLabelBENZINLevel.BackgroundGradientColor1 = Color.Red;
														doaLabelBENZINLevel.BackgroundGradientColor2 = Color.Red;
														break;

													case 3:
														if ((br1 & 0x04) == 0)
														{
															doaLabelGASLevel.BackgroundGradientColor1 = SystemColors.Control;
															doaLabelGASLevel.BackgroundGradientColor2 = SystemColors.Control;
														}
														else
														{
															doaLabelGASLevel.BackgroundGradientColor1 = Color.Green;
															doaLabelGASLevel.BackgroundGradientColor2 = Color.Green;
														}
														doaLabelBENZINLevel.BackgroundGradientColor1 = Color.Red;
														doaLabelBENZINLevel.BackgroundGradientColor2 = Color.Red;
														break;
												}

												//Voltage

												tmpstr = System.Convert.ToString(Math.Round(RecBufData[19] * 0.1, 1));

												// Whole numbers are padded to one decimal. Example:
												// 120 gives 12, shown as 12.0V, and 50 gives 5,
												// shown as 5.0V.
												len = tmpstr.Length;

												if (len == 2)
												{
													len = 4; tmpstr += ".0";
												}

												if (len == 1)
												{
													len = 3; tmpstr += ".0";
												}

												GlabelBatteryVoltage.Text = tmpstr.Substring(0, len) + "V";

												// BatteryRaw keeps the unformatted tenth-volt byte.
												BatteryRaw = RecBufData[19];

												//Temperature ECU

												labelTempECU.Text = System.Convert.ToString((sbyte)RecBufData[20]) + "\u00b0C";


												// Eight bytes from offset 21, one per label. A value
												// of 255 marks a missing reading and disables its
												// label; others are byte × 0.1 with one decimal, so
												// 35 shows 3.5 and 40 shows 4.0.
												for (Bk = 0; Bk < 8; Bk++)	                // Pressure
												{
													labelArrPT[Bk].Visible = true;
													if (RecBufData[21 + Bk] == 255)
													{
														labelArrPT[Bk].Text = "N/A";
														labelArrPT[Bk].Enabled = false;
														labelArrPT[Bk].BackColor = Color.White;
													}
													else
													{
														labelArrPT[Bk].Enabled = true;
														if ((Bk & 0x01) == 0) labelArrPT[Bk].BackColor = Color.LightGoldenrodYellow;
														else labelArrPT[Bk].BackColor = Color.LightGoldenrodYellow;

														tmpstr = System.Convert.ToString((float)Math.Round(RecBufData[21 + Bk] * 0.1, 1, MidpointRounding.ToEven));
														len = tmpstr.Length;

														if (len == 1) { len = 3; tmpstr += ".0"; }
														if (len == 2) { len = 4; tmpstr += ".0"; }
														labelArrPT[Bk].Text = tmpstr.Substring(0, len);

													}


												}
												// Shorter packets do not carry bytes 29 to 34.
												// Zeroing them keeps stale bytes in RecBufData from
												// showing as fuel trims and OBD state.
												if (MSGLenght2 < 35)
												{
													 RecBufData[29]=0;
													 RecBufData[30]=0;
													 RecBufData[31]=0;
													 RecBufData[32]=0;
													 RecBufData[33]=0;
													 RecBufData[34]=0;
													 
													 
												}
												// The trims are signed percentages, so 0xFB shows -5
												// %.
												labelOBD_STFT.Text = System.Convert.ToString((sbyte)RecBufData[29]) + " %";
												labelOBD_LTFT.Text = System.Convert.ToString((sbyte)RecBufData[30]) + " %";

												// The value is zero in any packet shorter than 35
												// bytes because of the block above.
												labelOBD_Lambda.Text = UStoStr0to1p275(RecBufData[31]);

												// Bits 0, 1 and 2 of byte 32 show the short-trim,
												// long-trim and lambda fields, and bit 7 shows the
												// OBD adaptation group.
												if ((RecBufData[32] & 0x01) == 0)
												{
													labelOBD_STFT.Visible = false;
													labelShort.Visible = false;
													checkBoxG10.Visible = false;
													checkBoxG11.Visible = false;
												}
												else
												{
													labelOBD_STFT.Visible = true;
													labelShort.Visible = true;
													checkBoxG10.Visible = true;
													checkBoxG11.Visible = true;
												}

												if ((RecBufData[32] & 0x02) == 0)
												{
													labelOBD_LTFT.Visible = false;
													labelLong.Visible = false;
												}
												else
												{
													labelOBD_LTFT.Visible = true;
													labelLong.Visible = true;
												}

												if ((RecBufData[32] & 0x04) == 0)
												{
													labelOBD_Lambda.Visible = false;
													labelLambda.Visible = false;
												}
												else
												{
													labelOBD_Lambda.Visible = true;
													labelLambda.Visible = true;
												}

												if ((RecBufData[32] & 0x80) != 0)
												{
													groupBoxOBDAdapt.Visible = true;
													if (FL_OBDClearESuport)
													{
														OBDClearEVisible();
													}

													// The group is enabled when the adaptation box is
													// already checked or when all four low bits are set.
													if ((checkBoxOBDAdapt.Checked) || ((RecBufData[32] & 0x0F) == 0x0F)) groupBoxOBDAdapt.Enabled = true;


													if ((RecBufData[32] & 0x0F) != 0)
													{
														// FL_OBDClearEEnabled is set here and never cleared
														// in this method. This block therefore runs on the
														// first packet with any of bits 0 to 3 set.
														if (!FL_OBDClearEEnabled)
														{
															OBDClearEEnabled();
															if (FL_OBDClearESuport)
															{
																ButtonOBDERead.Visible = true;
															}

															if (checkBoxOBDEClearAll.CheckState == CheckState.Checked)
															{
																OBDClearEDisabled();
																checkBoxOBDEClearAll.Enabled = true;
															}

														}
														FL_OBDClearEEnabled = true;
													}
												}
												else OBDClearEUnvisible();

												// Byte 35 is used only when the length is at least
												// 36. It drives the petrol-add button, its label and
												// two trackbars; in shorter packets labelPetrolAdd
												// is hidden.
												if (MSGLenght2 >= 36)
												{
													if (RecBufData[35] == 0)
													{
														roundButtonPAdd.ColorFillBlend = new CButtonLib.cBlendItems(GreyColor, new float[3] { 0.0f, 0.4587814f, 1.0f });
														labelPetrolAdd.Text = "-";
													}
													else
													{
														roundButtonPAdd.ColorFillBlend = new CButtonLib.cBlendItems(YellowColor, new float[3] { 0.0f, 0.4587814f, 1.0f });


														tmpstr = System.Convert.ToString((float)Math.Round(RecBufData[35] * 0.1, 1, MidpointRounding.ToEven));
														len = tmpstr.Length;

														if (len == 1) { len = 3; tmpstr += ".0"; }
														if (len == 2) { len = 4; tmpstr += ".0"; }
														labelPetrolAdd.Text = tmpstr.Substring(0, len);


													}

													// The gas trackbar gets InjLPG / 25, so an InjLPG of
													// 500 sets it to 20.
													TrackBarG.Value = InjLPG / 25;
													LabelG.Text = GlabelLPGInjTime.Text;
													TrackBarPAdd.Value = RecBufData[35];
													LabelPAdd.Text = labelPetrolAdd.Text;
												}
												else labelPetrolAdd.Visible = false;
												break;

											// Coefficient table. Byte 1 is the driving mode, with
											// values above 2 becoming 1, and bytes 2 to 33 are 32
											// coefficients capped at 191. The scroll bar shows the
											// first one inverted, as 255 minus it.
											case 0x89:                                      // данные по таблице
												if (RecBufData[1] > 2) DrivingMode = 1;
												else DrivingMode = RecBufData[1];

												// FL_MustSendKoef is false while the numeric boxes
												// are filled and set true only after all 32 are in.
												FL_MustCalcKoef = true;
												FL_MustSendKoef = false;

												for (i0 = 0; i0 < 32; i0++)
												{
													if (RecBufData[i0 + 2] > 191) RecBufData[i0 + 2] = 191;

													akoefWork[i0] = RecBufData[i0 + 2];

													numericUpDownArr[i0].Value = (decimal)HextoOne(akoefWork[i0]);

													if (i0 == 0) vScrollBar1.Value = (0xFF - akoefWork[0]);
												}
												LabelKoef0.Visible = true;
												LabelKoef5.Visible = true;
												LabelKoef10.Visible = true;
												LabelKoef15.Visible = true;
												LabelKoef20.Visible = true;
												LabelKoef25.Visible = true;
												LabelKoef31.Visible = true;

												// DrivingMode, now 0 to 2, is checked in both mode
												// lists.
												checkedListBox4.SetItemCheckState(DrivingMode, CheckState.Checked);
												checkedListBox3.SetItemCheckState(DrivingMode, CheckState.Checked);

												FL_MustCalcKoef = true;
												FL_MustSendKoef = true;
												FL_ReadEE_Koef = false;
												SetLabelKoefLocation();

												DrawGraphKoef();

												// The map read starts here: Cmd18 goes out for
												// column 0, and each 0x8D reply asks for the next.
												// ReadTable_TimeOut is set to 40 now and back to 0
												// when column 11 arrives.
												ReadTable_TimeOut = 40;
												Cmd18[2] = 0;
												TX_ISR(Cmd18);

												break;

											case 0x8c:  // PPH  
												FL_DonotSend_NUDPPH = true;
												if (RecBufData[0] > 7) RecBufData[0] = 0;
												numericUpDownPPH.Value = RecBufData[0];
												FL_DonotSend_NUDPPH = false;
												break;

											// Map column reply: byte 0 is the column and bytes 1
											// to 16 are its values. Columns below 11 ask for the
											// next one through Cmd18, and column 11 ends the read.
											// An exception anywhere in this block is caught and
											// ignored, leaving the read where it stopped.
											case 0x8d:
												try
												{
													for (i7 = 0; i7 < 16; i7++)
													{
														this.MAPTable[i7, RecBufData[0]] = RecBufData[i7 + 1];
													}
													if (RecBufData[0] < 11)
													{
														Cmd18[2] = (byte)(RecBufData[0] + 1);
														TX_ISR(Cmd18);
													}
													else
													{
														// After the last column the grid is filled, and then
														// Cmd06, the OBD connect start, Cmd1F and Cmd22 with
														// byte 2 at 0 follow in that order.
														ReadTable_TimeOut = 0;
														FillMyGrid();
														TX_ISR(Cmd06);
														Start_OBD_CONNECT();
														TX_ISR(Cmd1F);
														Cmd22[2] = 0;
														TX_ISR(Cmd22);
														// WorkedTime holds whole hours from the 0x9F
														// counters, and the HtoS value is compared after
														// multiplying by 10. The message appears when HtoS
														// is nonzero and the worked hours exceed that
														// product.
														if ((trackBarHtoS.Value * 10 < WorkedTime) && (trackBarHtoS.Value > 0))
															MessageBox.Show(Languages[SelLang, 260]);
													}

												}

												catch
												{
												}
												break;

											// Map write acknowledgement. Byte 0 is the column just
											// written; below MaxSelColumn, the next column is
											// copied from MAPTable into Cmd19 bytes 3 to 18 and
											// sent.
											case 0x8e:
												if (RecBufData[0] >= MaxSelColumn) break;
												Cmd19[2] = (byte)(RecBufData[0] + 1);
												for (i8 = 0; i8 < 16; i8++)
												{
													Cmd19[i8 + 3] = this.MAPTable[i8, RecBufData[0] + 1];
												}
												TX_ISR(Cmd19);
												break;

											// Same column-by-column pattern through Cmd1A up to
											// column 11. The reply for column 11 ends the
											// transfer: it clears FL_Set_Def together with
											// FL_Connected, and clears FL_Load with a message.
											case 0x8f:
												if (RecBufData[0] < 11)
												{
													Cmd1A[2] = (byte)(RecBufData[0] + 1);
													for (i9 = 0; i9 < 16; i9++)
													{
														Cmd1A[i9 + 3] = this.MAPTable[i9, RecBufData[0] + 1];
													}
													TX_ISR(Cmd1A);
												}
												else
												{
													if (FL_Set_Def)
													{
														FL_Set_Def = false;
														FL_Connected = false;
													}

													if (FL_Load)
													{
														FL_Load = false;
														TimeOutLoad = 0;
														MessageBox.Show(Languages[SelLang, 82]);
													}

												}
												break;

											// Byte 0 is the working pressure, byte 1 the step
											// clamped to 1-4, and bytes 2 to 12 the eleven signed
											// corrections. A pressure outside 20-100 becomes 60
											// without updating the box; in range it shows as
											// pressure / (step × 10), so 60 with step 2 shows 3.0.
											case 0x90:                                               // PressCorr 
												for (i10 = 0; i10 < 11; i10++)
												{
													PressCorrTable[i10] = (sbyte)RecBufData[i10 + 2];
												}
												PressWork = RecBufData[0];
												PressStep = RecBufData[1];
												if (PressStep > 4) PressStep = 4;
												if (PressStep < 1) PressStep = 1;
												if ((PressWork < 20) || (PressWork > 100)) PressWork = 60; else numericUpDownWorkPress.Value = PressWork / (PressStep * 10.0m);
												TrackBarPressCorrLow.Value = PressCorrTable[0];
												TrackBarPressCorrHigh.Value = PressCorrTable[10];
												FilldataGridViewPress();
												Timer_PressCorr = 0;
												break;

											// Twenty-three signed corrections from byte 0. The
											// first and last also set the low and high trackbars.
											case 0x91:                                                // TempCorr
												for (i11 = 0; i11 < 23; i11++)
												{
													TempCorrTable[i11] = (sbyte)RecBufData[i11];
												}
												TrackBarTempCorrLow.Value = TempCorrTable[0];
												TrackBarTempCorrHigh.Value = TempCorrTable[22];
												FilldataGridViewTemp();
												Timer_TempCorr = 0;
												break;

											// Two big-endian words, each divided by 25 into the
											// low and high trackbars, with 0 showing Languages
											// entry 95.
											case 0x92:                                         // TempCorrSum
												TempCorrSumLow = (short)(RecBufData[0] << 8);
												TempCorrSumLow += RecBufData[1];
												TempCorrSumLow /= 25;
												if (TempCorrSumLow < trackBarTempCorrSumLow.MinValue) TempCorrSumLow = (short)trackBarTempCorrSumLow.MaxValue;
												if (TempCorrSumLow > trackBarTempCorrSumLow.MaxValue) TempCorrSumLow = (short)trackBarTempCorrSumLow.MaxValue;

												if (TempCorrSumLow == 0)
													GlabelTempCorrSumLow.Text = Languages[SelLang, 95];
												trackBarTempCorrSumLow.Value = TempCorrSumLow;
												Timer_TempCorrSum = 0;
												TempCorrSumHigh = (short)(RecBufData[2] << 8);
												TempCorrSumHigh += RecBufData[3];
												TempCorrSumHigh /= 25;
												if (TempCorrSumHigh < trackBarTempCorrSumHigh.MinValue) TempCorrSumHigh = (short)trackBarTempCorrSumHigh.MinValue;
												if (TempCorrSumHigh > trackBarTempCorrSumHigh.MaxValue) TempCorrSumHigh = (short)trackBarTempCorrSumHigh.MinValue;
												if (TempCorrSumHigh == 0)
													GlabelTempCorrSumHigh.Text = Languages[SelLang, 95];
												trackBarTempCorrSumHigh.Value = TempCorrSumHigh;
												Timer_TempCorrSum = 0;

												// This undoes the watchdog at the top of the method,
												// which clears Cmd1D byte 2 and FL_Connected when
												// Cnt_Comm reaches 40.
												Cmd1D[2] = 0x01;                                                    //Разрешаем посылать 1A, 1B, 1C, 1D
												FL_Connected = true;                                                //Подтверждение мягкой связи
												labelMovingcoef.Visible = true;

												Cmd0A[2] = 100;
												Cmd0A[3] = 0;
												Cmd0A[4] = 16;
												TX_ISR(Cmd0A);
												break;

											case 0x93:    //версия ЕСУ
												CylNum = RecBufData[0];
												toolTip2.SetToolTip(doaLabelHV, Languages[SelLang, 54] + " " + System.Convert.ToString(CylNum));

												LabelHV.Text = System.Convert.ToString(RecBufData[1]) + "." + System.Convert.ToString(RecBufData[2]) + "." + System.Convert.ToString(RecBufData[3]) + "." + System.Convert.ToString(RecBufData[4]);
												HwVersion = (uint)(RecBufData[1] << 24);
												HwVersion += (uint)(RecBufData[2] << 16);
												HwVersion += (uint)(RecBufData[3] << 8);
												HwVersion += (uint)(RecBufData[4] << 0);

												LabelSV.Text = System.Convert.ToString(RecBufData[5]) + "." + System.Convert.ToString(RecBufData[6]) + "." + System.Convert.ToString(RecBufData[7]) + "." + System.Convert.ToString(RecBufData[8]);
												FwVersion = (uint)(RecBufData[5] << 24);
												FwVersion += (uint)(RecBufData[6] << 16);
												FwVersion += (uint)(RecBufData[7] << 8);
												FwVersion += (uint)(RecBufData[8] << 0);
												SWVers = RecBufData[5];
												CommVers = RecBufData[8];

												FL_ReducerTemp = true;
												RefreshTrackBarsTemp();

												groupBoxUsingCable.Visible = false;
												// UsingCable 2 marks this path and hides the cable
												// group. The 0xA1 reply sets 0 or 1 and shows the
												// group again.
												UsingCable = 2;

												break;

											// OBD correction reply, used only when byte 0 is 0x18
											// and byte 1 is 0. Bytes 2 to 18 are 17 signed
											// corrections clamped to ±100; the first 16 are points
											// on the coefficient curve, and the 17th shifts the
											// two extra points.
											case 0x94:
												if (RecBufData[0] != 0x18) break;
												
												if (RecBufData[1] != 0) break;		//Ошибка

												for (i12 = 0; i12 < 17; i12++)
												{
													tmpSByte = (sbyte)RecBufData[2 + i12];
													if (tmpSByte > 100) tmpSByte = 100;
													if (tmpSByte < -100) tmpSByte = -100;
													ArrOBDCorr[i12] = tmpSByte;
													Timer_OBDCorr = 0;
												}


												// Correction point n sits on coefficient column n ×
												// 1.282, truncated, so 16 points span the 32
												// columns. Example: n = 15 gives column 19.
												for (i13 = 0; i13 < 16; i13++)
												{
													ArrptOBDCorr[i13].X = aptkoef[(int)((i13) * 1.282f)].X;
													ArrptOBDCorr[i13].Y = aptkoef[(int)((i13) * 1.282f)].Y - ArrOBDCorr[i13] * HextoOne(akoefWork[(int)(i13 * (1.282f))]) * (200 * 0.0125f);
												}

												for (i14 = 0; i14 < 2; i14++)
												{
													// Bytes 22 and 23 are tenths. X is (34 + (v / 10 -
													// 1) × 13) × 2, and the column is v / 10 × 1.282,
													// capped at 31. Example: 20 gives X 94 and column 2.
													ArrptOBDCorrOL[i14].X = (34 + ((RecBufData[22 + i14] / 10.0f) - 1) * 13) * 2;

													tmpInt = (int)(RecBufData[22 + i14] / 10.0f * 1.282f / 1);
													if (tmpInt > 31) tmpInt = 31;

													ArrptOBDCorrOL[i14].Y = aptkoef[tmpInt].Y - ArrOBDCorr[16] * HextoOne(akoefWork[tmpInt]) * (200 * 0.0125f);

												}

												// If only one of the two bytes is zero, that point
												// is drawn 30 pixels beside the other, at the same
												// height.
												if ((RecBufData[22] != 0) || (RecBufData[23] != 0))
												{
													if (RecBufData[22] == 0)
													{
														ArrptOBDCorrOL[0].X = ArrptOBDCorrOL[1].X - 30;           // если нет разжиженного в норме то рисуем на этом 
														ArrptOBDCorrOL[0].Y = ArrptOBDCorrOL[1].Y;                // же месте

													}
													if (RecBufData[23] == 0)
													{
														ArrptOBDCorrOL[1].X = ArrptOBDCorrOL[0].X + 30;          // если нет разжиженного в норме то рисуем на этом 
														ArrptOBDCorrOL[1].Y = ArrptOBDCorrOL[0].Y;               // же месте

													}
												}


												DrawGraphKoef();
												DrawOBDGraphCorrBoth();

												// Byte 23 serves both as the second extra point
												// above and as MaxTimePOL. All three values are
												// shown in tenths.
												MaxTimePOL = RecBufData[23];
												MinTimeP = RecBufData[24];
												MinTimeG = RecBufData[25];

												gLabelSysErrorsMinTPVal.Text = System.Convert.ToString(MinTimeP * 0.1);
												gLabelSysErrorsMinTGVal.Text = System.Convert.ToString(MinTimeG * 0.1);
												gLabelSysErrorsMaxTPOLVal.Text = System.Convert.ToString(MaxTimePOL * 0.1);
												break;

											// Three flags in bytes 0 to 2, each on only when
											// exactly 1. Cmd22 byte 2 becomes 1 or 2 to match the
											// first flag; the end of the map read sets the same
											// byte to 0 before sending.
											case 0x97:
												FL_DonotSend_OBDAdapt = true;

												if (RecBufData[0] == 0x01)
												{
													Cmd22[2] = 0x01;
													checkBoxOBDAdapt.CheckState = CheckState.Checked;
												}
												else
												{
													Cmd22[2] = 0x02;
													checkBoxOBDAdapt.CheckState = CheckState.Unchecked;
												}

												FL_DonotSend_OBDAdapt = false;

												FL_DonotSend_OBDAdaptOL = true;
												// Bytes 1 and 2 only set their checkboxes; no
												// command array is changed for them.
												if (RecBufData[1] == 0x01)
												{
													checkBoxOBDAdaptOL.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDAdaptOL.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_OBDAdaptOL = false;

												FL_DonotSend_OBDAdaptINV = true;
												if (RecBufData[2] == 0x01)
												{
													checkBoxOBDAdaptINV.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDAdaptINV.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_OBDAdaptINV = false;


												break;

											// A nonzero byte 0 sends Cmd23 and then shows the
											// count followed by Languages entry 220.
											case 0x98:    //результат записи
												if (RecBufData[0] > 0)
												{
													TX_ISR(Cmd23);
													MessageBox.Show(System.Convert.ToString(RecBufData[0]) + Languages[SelLang, 220]);
												}
												break;

											// Byte 0 is the number of error records and byte 1 the
											// bytes per record, with records starting at byte 4.
											// Record i, byte j, is at 4 + j + i × n, so 2 records
											// of 3 bytes put the second at 7 to 9. Each list entry
											// is the record's first byte as three digits, so 7
											// shows 007.
											case 0x99:  //вывод кодов ошибок (Диагностика системы)
												str = null;
												listBoxSysErrors.Items.Clear();
												if (RecBufData[0] > 0)
												{
													BrSysErrors = RecBufData[0];
													BrBytesSysErrors = RecBufData[1];

													for (i_SysErrors = 0; i_SysErrors < BrSysErrors; i_SysErrors++)
													{
														for (j_SysErrors = 0; j_SysErrors < BrBytesSysErrors; j_SysErrors++)
														{
															ArrSysErrors[i_SysErrors, j_SysErrors] = RecBufData[4 + j_SysErrors + i_SysErrors * BrBytesSysErrors];
														}
														str = ArrSysErrors[i_SysErrors, 0].ToString("000");
														listBoxSysErrors.Items.Add("" + str);
													}

													listBoxSysErrors.SelectedIndex = 0;
												}
												else            //Диагностика системы nоткл.
												{
													textBoxSysErrorsDescription.Text = Languages[SelLang, 221];
													textBoxSysErrorsSolution.Text = "";

													LabelSysErrorsRPMVal.Text = "-";
													LabelSysErrorsPTVal.Text = "-";
													LabelSysErrorsGTVal.Text = "-";
													LabelSysErrorsDifPVal.Text = "-";
													LabelSysErrorsVacuumVal.Text = "-";
													LabelSysErrorsVoltageVal.Text = "-";
													SEParamLevel = 0;

													LabelOneFourSE.BackgroundGradientColor1 = Color.Olive;
													LabelOneFourSE.BackgroundGradientColor2 = Color.Olive;
													LabelTwoFourSE.BackgroundGradientColor1 = Color.Olive;
													LabelTwoFourSE.BackgroundGradientColor2 = Color.Olive;
													LabelThreeFourSE.BackgroundGradientColor1 = Color.Olive;
													LabelThreeFourSE.BackgroundGradientColor2 = Color.Olive;
													LabelFourFourSE.BackgroundGradientColor1 = Color.Olive;
													LabelFourFourSE.BackgroundGradientColor2 = Color.Olive;

													LabelSysErrorsLevelVal.Text = "-";
													LabelSysErrorsReducerTempVal.Text = "-";
													LabelSysErrorsRailTempVal.Text = "-";

													Mask_SysErrors = 0;

													LabelSysErrorsRPMVal.ForeColor = Color.Black;
													LabelSysErrorsPTVal.ForeColor = Color.Black;
													LabelSysErrorsGTVal.ForeColor = Color.Black;
													LabelSysErrorsDifPVal.ForeColor = Color.Black;
													LabelSysErrorsVacuumVal.ForeColor = Color.Black;
													LabelSysErrorsVoltageVal.ForeColor = Color.Black;
													LabelSysErrorsLevelVal.ForeColor = Color.Black;
													LabelSysErrorsReducerTempVal.ForeColor = Color.Black;
													LabelSysErrorsRailTempVal.ForeColor = Color.Black;

													LabelSysErrorsRPMVal.Visible = true;
													LabelSysErrorsPTVal.Visible = true;
													LabelSysErrorsGTVal.Visible = true;
													LabelSysErrorsDifPVal.Visible = true;
													LabelSysErrorsVacuumVal.Visible = true;
													LabelSysErrorsVoltageVal.Visible = true;
													LabelSysErrorsReducerTempVal.Visible = true;
													LabelSysErrorsRailTempVal.Visible = true;
												}

												break;

											// Counters are little-endian. Bytes 0-2, 3-5 and 10-12
											// are three-byte minute counts shown as hours and
											// minutes, and 6-9 is a four-byte cycle count.
											// Example: 125 minutes shows 2 h  5 min.
											case 0x9F:
												groupBoxCounters.Visible = true;
												UL = 0;
												UL = RecBufData[0];
												UL |= (uint)RecBufData[1] << 8;
												UL |= (uint)RecBufData[2] << 16;

												glabelWTPVal.Text = System.Convert.ToString(UL / 60) + " h  ";
												glabelWTPVal.Text += System.Convert.ToString(UL % 60) + " min";


												UL = RecBufData[3];
												UL |= (uint)RecBufData[4] << 8;
												UL |= (uint)RecBufData[5] << 16;

												glabelWTGVal.Text = System.Convert.ToString(UL / 60) + " h  ";
												glabelWTGVal.Text += System.Convert.ToString(UL % 60) + " min";


												UL = RecBufData[6];
												UL |= (uint)RecBufData[7] << 8;
												UL |= (uint)RecBufData[8] << 16;
												UL |= (uint)RecBufData[9] << 24;
												glabelBrInjVal.Text = System.Convert.ToString(UL) + " cycles";

												UL = RecBufData[10];
												UL |= (uint)RecBufData[11] << 8;
												UL |= (uint)RecBufData[12] << 16;
												glabelMinGasLSVal.Text = System.Convert.ToString(UL / 60) + " h  ";
												glabelMinGasLSVal.Text += System.Convert.ToString(UL % 60) + " min";
												// Whole hours of the last counter, checked against
												// HtoS at the end of the map read.
												WorkedTime = UL / 60;

												// The first 13 bytes are copied into Cmd2A from byte
												// 3 on, with bytes 1 and 2 set to 0x0E and 0x01.
												// Cmd2A is not sent here, and the table-window
												// handling resets those two bytes to 1 and 0 before
												// it sends.
												for (i15 = 0; i15 < 13; i15++)
												{
													Cmd2A[i15 + 3] = RecBufData[i15];
												}
												Cmd2A[1] = 0x0E;
												Cmd2A[2] = 0x01;
												break;

											// Five temperature bytes go into TempTable. It clears
											// the timeout and counter set in the table-window
											// handling, and FL_ReducerTemp, which the version
											// reply sets.
											case 0xa0:                                                      // температуры ERD |
												TimeoutReducerTemp = 0;
												CounterReducerTemp = 0;
												FL_ReducerTemp = false;
												for (i16 = 0; i16 < 5; i16++)
												{
													TempTable[i16] = RecBufData[i16];
												}
												FilldataGridViewTemp1();
												RefreshTrackBarsTemp();
												break;

											// A value of 1 shows text 184 and sets UsingCable to
											// 1; anything else shows text 183 and sets 0.
											case 0xa1:
												if (RecBufData[0] == 1)
												{
													UsingCable = 1;
													cButtonUsingCable.Text = Languages[SelLang, 184];
												}
												else
												{
													UsingCable = 0;
													cButtonUsingCable.Text = Languages[SelLang, 183];
												}

												groupBoxUsingCable.Visible = true;
												break;

											// Switches the form to the gas/petrol layout, the
											// reverse of table address 0x14. Bytes 0 to 5 are
											// checked first and then copied into Cmd2D bytes 3 to
											// 8, so Cmd2D holds the corrected values.
											case 0xa2:       //OBDGasPetrol'

												groupBoxGasPetrolLow.Visible = true;
												groupBoxGasPetrolHigh.Visible = true;
												groupBoxRPMGtoP.Visible = false;
												groupBoxRPMGtoPIdle.Visible = false;

												if (RecBufData[0] == 0)
												{
													checkBoxPAddNoGas.CheckState = CheckState.Unchecked;
												}
												else
												{
													checkBoxPAddNoGas.CheckState = CheckState.Checked;
												}


												switch (RecBufData[1])
												{
													case 0:
														radioButtonGPHighG.Checked = true;
														break;

													case 1:
														radioButtonGPHighPAdd.Checked = true;
														break;

													case 2:
														radioButtonGPHighP.Checked = true;
														break;

													default:
														radioButtonGPHighG.Checked = true;
														RecBufData[1] = 0;
														break;
												}


												// Bytes 2 and 3 are tenths, so 150 shows 15.0; above
												// 250 they fall back to 150 and 20. Bytes 4 and 5
												// are RPM in steps of 50; outside 2 to 240 they fall
												// back to 90 (4500) and 180 (9000).
												if (RecBufData[2] > 250) RecBufData[2] = 150;
												numericUpDownGPHighRPMPtimePA.Value = (decimal)RecBufData[2] / 10;

												if (RecBufData[3] > 250) RecBufData[3] = 20;
												numericUpDownGPHighRPMPA.Value = (decimal)RecBufData[3] / 10;

												if (RecBufData[4] < 2) RecBufData[4] = 90;
												if (RecBufData[4] > 240) RecBufData[4] = 90;
												numericUpDownGPHighRPMfrom.Value = RecBufData[4] * 50;

												if (RecBufData[5] < 2) RecBufData[5] = 180;
												if (RecBufData[5] > 240) RecBufData[5] = 180;
												numericUpDownGPHighRPMto.Value = RecBufData[5] * 50;

												Cmd2D[3] = RecBufData[0];
												Cmd2D[4] = RecBufData[1];
												Cmd2D[5] = RecBufData[2];
												Cmd2D[6] = RecBufData[3];
												Cmd2D[7] = RecBufData[4];
												Cmd2D[8] = RecBufData[5];
												Timer_GPHigh = 0;
												break;

											case 0xa3:                          // OBDGas

												// Mode 0-2 picks a button, and anything else becomes
												// mode 0, written back so Cmd2E gets the corrected
												// value. Byte 1 is RPM in tens, capped at 110
												// (1100).
												switch (RecBufData[0])
												{
													case 0:
														radioButtonGPLowG.Checked = true;
														break;

													case 1:
														radioButtonGPLowRtoP.Checked = true;
														break;

													case 2:
														radioButtonGPLowP.Checked = true;
														break;

													default:
														radioButtonGPLowG.Checked = true;
														RecBufData[0] = 0;
														break;
												}

												if (RecBufData[1] > 110) RecBufData[1] = 110;
												numericUpDownGPLowRPM.Value = RecBufData[1] * 10;
												Cmd2E[3] = RecBufData[0];
												Cmd2E[4] = RecBufData[1];
												Timer_GPLow = 0;
												break;

											// The group is shown only when adaptation is checked.
											// An out-of-range value is set to the trackbar
											// minimum, and 0 shows Languages entry 95; the value
											// is also kept in Cmd2F byte 3.
											case 0xa4:                                          // OBDRPM

												FL_OBDRPM = true;
												if (checkBoxOBDAdapt.Checked) groupBoxOBDRPM.Visible = true;
												if (RecBufData[0] > trackBarOBDRPM.MaxValue) RecBufData[0] = (byte)trackBarOBDRPM.MinValue;
												if (RecBufData[0] == 0)
													GlabelOBDRPM.Text = Languages[SelLang, 95];
												trackBarOBDRPM.Value = RecBufData[0];
												Cmd2F[3] = RecBufData[0];
												Timer_OBDRPM = 0;
												break;

											// Receiving this reply makes its group visible, and
											// only a value of 1 checks the box. The 0xA6 reply
											// works the same way.
											case 0xa5:                              // CarsNoVac
												groupBoxCarsNoVac.Visible = true;
												FL_DonotSend_CarsNoVac = true;

												if (RecBufData[0] == 1)
												{
													checkBoxCarsNoVac.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxCarsNoVac.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_CarsNoVac = false;
												break;

											case 0xa6:                              // SwtoPOpenPI
												groupBoxSwtoPOpenPI.Visible = true;
												FL_DonotSend_SwtoPOpenPI = true;

												if (RecBufData[0] == 1)
												{
													checkBoxSwtoPOpenPI.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxSwtoPOpenPI.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_SwtoPOpenPI = false;
												break;

											// FL_OBDClearESuport is set even when the rest is
											// skipped. The values apply only when Cmd32 byte 2 is
											// 0, as the table-window handling sends it, or while
											// FL_Set_Def is set.
											case 0xa7:                          // OBD_Clear_E Mask_of_Support
												FL_OBDClearESuport = true;
												if ((Cmd32[2] != 0) && (!FL_Set_Def)) break;

												// Bits 0, 1, 2, 6 and 7 of byte 0 set the FT, Cat,
												// MF, Sel and All boxes. All also calls
												// OBDClearEDisabled and then enables its own box
												// again.
												if ((RecBufData[0] & 0x01) != 0)
												{
													checkBoxOBDEClearFT.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDEClearFT.CheckState = CheckState.Unchecked;
												}

												if ((RecBufData[0] & 0x02) != 0)
												{
													checkBoxOBDEClearCat.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDEClearCat.CheckState = CheckState.Unchecked;
												}

												if ((RecBufData[0] & 0x04) != 0)
												{
													checkBoxOBDEClearMF.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDEClearMF.CheckState = CheckState.Unchecked;
												}

												if ((RecBufData[0] & 0x40) != 0)
												{
													checkBoxOBDEClearSel.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxOBDEClearSel.CheckState = CheckState.Unchecked;
												}

												if ((RecBufData[0] & 0x80) != 0)
												{
													checkBoxOBDEClearAll.CheckState = CheckState.Checked;
													OBDClearEDisabled();
													checkBoxOBDEClearAll.Enabled = true;
												}
												else
												{
													checkBoxOBDEClearAll.CheckState = CheckState.Unchecked;
												}

												// Bits 0 to 2 of byte 1 decide which of the FT, Cat
												// and MF boxes are visible.
												if ((RecBufData[1] & 0x01) != 0)
												{
													checkBoxOBDEClearFT.Visible = true;
												}
												else
												{
													checkBoxOBDEClearFT.Visible = false;
												}

												if ((RecBufData[1] & 0x02) != 0)
												{
													checkBoxOBDEClearCat.Visible = true;
												}
												else
												{
													checkBoxOBDEClearCat.Visible = false;
												}

												if ((RecBufData[1] & 0x04) != 0)
												{
													checkBoxOBDEClearMF.Visible = true;
												}
												else
												{
													checkBoxOBDEClearMF.Visible = false;
												}



												// Bytes 3 to 10 are four byte pairs, each turned by
												// UshortToDec into a combo box index.
												comboBoxOBDE1.SelectedIndex = UshortToDec(RecBufData[3], RecBufData[4]);
												comboBoxOBDE2.SelectedIndex = UshortToDec(RecBufData[5], RecBufData[6]);
												comboBoxOBDE3.SelectedIndex = UshortToDec(RecBufData[7], RecBufData[8]);
												comboBoxOBDE4.SelectedIndex = UshortToDec(RecBufData[9], RecBufData[10]);

												Timer_OBDEClear = 0;
												break;
											// Each two bytes make one trouble code: the second
											// byte gives the first two digits and the first byte
											// the last two. Example: bytes 0x01 and 0x03 give
											// P0301. A nibble of 10 to 15 prints as two digits, so
											// all nibbles at their top values give the excluded
											// string 3151515.
											case 0xa8:                          //OBD Errors
												str = null;
												textBoxOBDErrorsDescription2.Text = "";
												listBoxOBDErrors.Items.Clear();
												// MSGLenght2 is the byte count, two bytes per code.
												// With a zero length, the other description box
												// shows Languages entry 268 instead.
												if (MSGLenght2 > 0)
												{
													for (i17 = 0; i17 < MSGLenght2; i17 += 2)
													{
														str = System.Convert.ToString((RecBufData[i17 + 1] >> 4) & 0x03);
														str += System.Convert.ToString(RecBufData[i17 + 1] & 0x0F);
														str += System.Convert.ToString((RecBufData[i17 + 0] >> 4) & 0x0F);
														str += System.Convert.ToString(RecBufData[i17 + 0] & 0x0F);

														if ((str != "0000") && (str != "3151515"))
														{
															listBoxOBDErrors.Items.Add("P" + str);
														}

														ButtonOBDEClear.Visible = true;

														if (listBoxOBDErrors.Items.Count > 0) listBoxOBDErrors.SelectedIndex = 0;
													}
													textBoxOBDErrorsDescription2.Text = Languages[SelLang, 269];
												}
												else
												{
													textBoxOBDErrorsDescription.Text = Languages[SelLang, 268];
												}

												break;

											// Same pattern as 0xA5: the box becomes visible, and
											// only 1 checks it. The 0xAB reply below does the same
											// for its own box.
											case 0xaa:                              // BSHtoS
												checkBoxBSHtoS.Visible = true;
												FL_DonotSend_BSHtoS = true;
												if (RecBufData[0] == 1)
												{
													checkBoxBSHtoS.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxBSHtoS.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_BSHtoS = false;
												break;

											case 0xab:                              // BSPtoG
												checkBoxBSPtoG.Visible = true;
												FL_DonotSend_BSPtoG = true;
												if (RecBufData[0] == 1)
												{
													checkBoxBSPtoG.CheckState = CheckState.Checked;
												}
												else
												{
													checkBoxBSPtoG.CheckState = CheckState.Unchecked;
												}
												FL_DonotSend_BSPtoG = false;
												break;

											// Boot-version reply. It is parsed like 0x93, but it
											// also clears CounterStartBoot, sends Cmd69 and Cmd07,
											// and calls RD_VER with CounterRD_VER at 4. It leaves
											// UsingCable and FL_ReducerTemp alone.
											case 0xC0:
												CounterStartBoot = 0;
												CylNum = RecBufData[0];
												toolTip2.SetToolTip(doaLabelHV, Languages[SelLang, 54] + " " + System.Convert.ToString(CylNum));

												LabelHV.Text = System.Convert.ToString(RecBufData[1]) + "." + System.Convert.ToString(RecBufData[2]) + "." + System.Convert.ToString(RecBufData[3]) + "." + System.Convert.ToString(RecBufData[4]);
												HwVersion = (uint)(RecBufData[1] << 24);
												HwVersion += (uint)(RecBufData[2] << 16);
												HwVersion += (uint)(RecBufData[3] << 8);
												HwVersion += (uint)(RecBufData[4] << 0);

												LabelSV.Text = System.Convert.ToString(RecBufData[5]) + "." + System.Convert.ToString(RecBufData[6]) + "." + System.Convert.ToString(RecBufData[7]) + "." + System.Convert.ToString(RecBufData[8]);
												FwVersion = (uint)(RecBufData[5] << 24);
												FwVersion += (uint)(RecBufData[6] << 16);
												FwVersion += (uint)(RecBufData[7] << 8);
												FwVersion += (uint)(RecBufData[8] << 0);

												SWVers = RecBufData[5];
												CommVers = RecBufData[8];

												TX_ISR(Cmd69);
												TX_ISR(Cmd07);
												CounterRD_VER = 4;
												RD_VER();

												// After the boot-version reply, packets go to the
												// bootloader path until RxStateBoot is cleared again.
												RxStateBoot = 0x01;

												break;

											// OBD replies, split on byte 0. Most subcases read
											// their result from byte 2.
											case 0xE0:   //OBD

												switch (RecBufData[0])
												{
													case 0x82:				// OBD_Variant

														// An OBD_Test of 0 is normal use. Values 1 to 4 are
														// steps of a test sequence driven by these replies.
														if (OBD_Test == 0)
														{
															FL_OBD_VARIANT_Scan = true;
															CounterOBDVariant = 0;
															TimeoutOBDVariant = 0;


															// A result of 0 means no OBD and ends this subcase
															// early. Otherwise Cmd63 goes out once if OBD is not
															// yet connected, with counter 3 and timeout 40, and
															// the protocol name is shown for results 1 to 3.
															if (RecBufData[2] == 0)
															{
																labelOBD.Text = Languages[SelLang, 136]; //"Нет OBD"
																FL_OBD_Connected = false;
																break;
															}
															if (!FL_OBD_Connected)
															{
																TX_ISR(Cmd63);      //OBD Get Mask_of_Support
																CounterOBDConnect = 3;
																TimeoutOBDConnect = 40;
															}



															switch (RecBufData[2])
															{
																case 1:
																	labelOBDVariant.Text = "ISO9141";
																	break;

																case 2:
																	labelOBDVariant.Text = "ISO14230";
																	break;

																case 3:
																	labelOBDVariant.Text = "CAN Hi-Speed";
																	break;
															}
														}
														else
														{
															CounterOBDVariant = 0;
															TimeoutOBDVariant = 0;

															// At step 1, a result of 3 moves to step 2 and sends
															// a five-byte command. At step 2, a result of 3
															// moves to step 3 and sends a six-byte one. At step
															// 3, a result of 1 moves to step 4 and sends Cmd63.
															// Any other result shows an error, returns to 0 and
															// sends Cmd69.
															switch (OBD_Test)
															{
																case 1:
																	if (RecBufData[2] == 3) // В бардолини CAN
																	{
																		OBD_Test = 2;
																		Cmd = new byte[] { 0x60, 0x03, 0x02, 0x01, 0x01 };
																		TX_ISR(Cmd);    // Запишем в Flash
																	}
																	else
																	{
																		labelOBD.Text = "Error CAN driver";
																		OBD_Test = 0;
																		TX_ISR(Cmd69);
																	}
																	break;

																case 2:
																	if (RecBufData[2] == 3) // Успешная запись Flash
																	{
																		OBD_Test = 3;
																		Cmd = new byte[] { 0x60, 0x04, 0x02, 0x02, 0x03, 0x01 };
																		TX_ISR(Cmd);    // Запишем в Flash выбор протокола
																	}
																	else
																	{
																		labelOBD.Text = "Error Flash";
																		OBD_Test = 0;
																		TX_ISR(Cmd69);
																	}
																	break;

																case 3:
																	if (RecBufData[2] == 1) // Успешная запись в Flash
																	{
																		OBD_Test = 4;

																		TX_ISR(Cmd63);      //OBD Get Mask_of_Support
																		CounterOBDConnect = 3;
																		TimeoutOBDConnect = 40;
																	}
																	else
																	{
																		labelOBD.Text = "Error write 9141";
																		OBD_Test = 0;
																		TX_ISR(Cmd69);
																	}
																	break;
															}
														}
														break;

													case 0x83:				// OBD_Connect1
														// In normal use, a result of 0 shows no OBD if a
														// variant scan has already run, and otherwise
														// retries with Cmd62. A nonzero result marks OBD
														// connected and sends Cmd62, then Cmd66 with counter
														// 3 and timeout 40.
														if (OBD_Test == 0)
														{
															CounterOBDConnect = 0;
															TimeoutOBDConnect = 0;

															if (RecBufData[2] == 0)
															{
																if (FL_OBD_VARIANT_Scan)
																{
																	labelOBD.Text = Languages[SelLang, 136]; //"Нет OBD"
																	FL_OBD_Connected = false;
																	break;
																}

																TX_ISR(Cmd62);  // OBD Get Variant
																CounterOBDVariant = 3;
																TimeoutOBDVariant = 55;
																break;
															}

															FL_OBD_Connected = true;
															TX_ISR(Cmd62);      // OBD Get Variant

															TX_ISR(Cmd66);      // OBD Get Config
															CounterOBDGetConfig = 3;
															TimeoutOBDGetConfig = 40;
														}
														else
														{
															CounterOBDConnect = 0;
															TimeoutOBDConnect = 0;

															OBD_Test = 0;
															if (RecBufData[2] == 0)
															{
																labelOBD.Text = "Error K or L driver";
															}
															else
															{
																labelOBD.Text = "Test_OBD is OK";
															}
															TX_ISR(Cmd69);
														}
														break;

													// Byte 1 is the entry count and entries start at
													// byte 2; each entry's high nibble names parameter
													// index + 1. Example: an entry of 0x30 enables
													// parameter 2 and sets bit 2 of Mask_OBD_support.
													// Mask_OBD_config then keeps only supported bits
													// before Set_OBD_Param is called.
													case 0x86:				// OBD_Get_Config
														CounterOBDGetConfig = 0;
														TimeoutOBDGetConfig = 0;

														Mask_OBD_support = 0;
														for (i18 = 0; i18 < 0x0A; i18++)
														{
															for (j_SysErrors = 0; j_SysErrors < RecBufData[1]; j_SysErrors++)
															{
																if ((RecBufData[j_SysErrors + 2] & 0xF0) == ((i18 + 1) << 4))
																{
																	labelArrOBDVal[i18].Enabled = true;
																	labelArrOBD[i18].Enabled = true;
																	buttonArrOBD[i18].Enabled = true;
																	buttonArrOBD[i18].ColorFillBlend = new CButtonLib.cBlendItems(RedColor, new float[3] { 0.0f, 0.5f, 1.0f });
																	Mask_OBD_support |= (ushort)(1 << i18);
																}
															}
															// Supported parameters are enabled and coloured red.
															// Unsupported ones are not disabled here; only their
															// button text is reset, like all the others.
															buttonArrOBD[i18].Text = Languages[SelLang, 167];	// "Читать";
														}

														labelOBD.Text = Languages[SelLang, 137];	// "OBD Подключено";
														labelOBD.ForeColor = Color.Green;
														ButtonOBD_CONNECT.ColorFillBlend = new CButtonLib.cBlendItems(GreenColor, new float[3] { 0.0f, 0.5f, 1.0f });
														ButtonOBD_READ_ERS.Visible = true;

														Mask_OBD_config &= Mask_OBD_support;
														Set_OBD_Param();

														break;

													// For each bit set in OBD_AV_SET_Mask, from bit 0
													// up, the data holds a length byte and then that
													// many bytes, most significant first. Example:
													// length 2 followed by 0x12 0x34 gives 0x1234, and
													// the next field starts right after. Parameters
													// whose bit is clear take no bytes.
													case 0x84:				// OBD_Test_Values Result
														tmpInt = 2;
														tmpByte = 0;

														for (i19 = 0; i19 < 10; i19++)
														{
															if ((OBD_AV_SET_Mask & (1 << i19)) != 0)
															{

																tmpByte = RecBufData[tmpInt];
																ArrOBD_AV[i19] = 0;
																while (tmpByte > 0)
																{
																	tmpByte--;
																	tmpInt++;
																	ArrOBD_AV[i19] |= (ushort)(RecBufData[tmpInt] << (tmpByte * 8));
																}
																tmpInt++;

																// Each index has its own formatting helper. Indexes
																// 0, 1 and 8 also copy their text to the live-data
																// labels.
																switch (i19)
																{
																	case 0:
																		labelArrOBDVal[i19].Text = UStoStrPM100P(ArrOBD_AV[i19]);
																		labelOBD_STFT.Text = labelArrOBDVal[i19].Text;
																		break;

																	case 1:
																		labelArrOBDVal[i19].Text = UStoStrPM100P(ArrOBD_AV[i19]);
																		labelOBD_LTFT.Text = labelArrOBDVal[i19].Text;
																		break;

																	case 2:
																		labelArrOBDVal[i19].Text = UStoStr0to215GC(ArrOBD_AV[i19]);
																		break;

																	case 3:
																		labelArrOBDVal[i19].Text = UStoStr0to215GC(ArrOBD_AV[i19]);
																		break;

																	case 4:
																		labelArrOBDVal[i19].Text = UStoStr0to100P(ArrOBD_AV[i19]);
																		break;

																	case 5:
																		labelArrOBDVal[i19].Text = UStoStr0to255kPa(ArrOBD_AV[i19]);
																		break;

																	case 6:
																		labelArrOBDVal[i19].Text = UStoStr0to100P(ArrOBD_AV[i19]);
																		break;

																	case 7:
																		labelArrOBDVal[i19].Text = UStoStrPM64G(ArrOBD_AV[i19]);
																		break;

																	case 8:
																		labelArrOBDVal[i19].Text = UStoStr0to1p275(ArrOBD_AV[i19]);
																		labelOBD_Lambda.Text = labelArrOBDVal[i19].Text;
																		break;

																	case 9:
																		labelArrOBDVal[i19].Text = UStoStr0to8V(ArrOBD_AV[i19]);
																		break;

																}
															}
														}
														break;

													// Codes start at byte 3 in pairs, and the first byte
													// gives the leading digits, the reverse of the 0xA8
													// layout. Example: 0x03 then 0x01 give P0301. A byte
													// 2 of 0 means no codes.
													case 0x87:				// OBD_Read_Errors
														str = null;
														textBoxOBDErrorsDescription2.Text = "";
														listBoxOBDErrors.Items.Clear();
														if (RecBufData[2] > 0)
														{
															for (j_SysErrors = 0; j_SysErrors < RecBufData[1] - 1; j_SysErrors += 2)
															{
																str = System.Convert.ToString((RecBufData[j_SysErrors + 3] >> 4) & 0x03);
																str += System.Convert.ToString(RecBufData[j_SysErrors + 3] & 0x0F);
																str += System.Convert.ToString((RecBufData[j_SysErrors + 4] >> 4) & 0x0F);
																str += System.Convert.ToString(RecBufData[j_SysErrors + 4] & 0x0F);

																if ((str != "0000") && (str != "3151515"))
																{
																	listBoxOBDErrors.Items.Add("P" + str);
																}

																ButtonOBD_CLEAR_ERS.Visible = true;

																if (listBoxOBDErrors.Items.Count > 0) listBoxOBDErrors.SelectedIndex = 0;
															}
														}
														else
														{
															textBoxOBDErrorsDescription.Text = Languages[SelLang, 138];
														}
														break;

													case 0x88:                  //OBD_Clear_Errors
														ButtonOBD_CLEAR_ERS.Visible = false;
														listBoxOBDErrors.Items.Clear();
														textBoxOBDErrorsDescription.Text = "";
														textBoxOBDErrorsDescription2.Text = "";
														break;

													// The status is in byte 3, and only reconnect and
													// diagnostic timeout act. Reconnect asks for the
													// variant again with counter 3 and timeout 55. A
													// timeout with byte 2 of 0x04 shows OBD
													// disconnected, and one with 0x08 shows Languages
													// entry 177.
													case 0x7f:
														switch (RecBufData[3])
														{
															case 0x01:  //"written to Flash memory"
																break;

															case 0x02:  //"invalid parameter value"
																break;

															case 0x05:  //"OBD CAN error"
																break;

															case 0x06:  //"OBD K or L error"
																break;
															case 0x03:  //"OBD reconnect"
																TX_ISR(Cmd62);      // OBD Get Variant
																CounterOBDVariant = 3;
																TimeoutOBDVariant = 55;
																break;
															case 0x04:  //"diag timeout"
																if (RecBufData[2] == 0x04) // Ошибка Get Config
																{
																	ShowOBDDisconnected();
																}
																if (RecBufData[2] == 0x08) // "Error CRC"
																{
																	textBoxOBDErrorsDescription2.Text = Languages[SelLang, 177];
																}
																break;
														}
														break;

												}
												break;

											// Byte 0 is a set of failure bits. Zero shows success;
											// otherwise one line is added for each set bit from
											// 0x01 to 0x10.
											case 0xE1:				// OBD_TEST
												Timer_OBDTest = 0;
												if (RecBufData[0] == 0)
												{
													textBoxOBDTestInfo.Text = "OBD Test OK !!!";
												}
												else
												{
													textBoxOBDTestInfo.Text = "";
													if ((RecBufData[0] & 0x01) != 0)
													{
														textBoxOBDTestInfo.Text += "No OBD board \r\n";
													}
													if ((RecBufData[0] & 0x02) != 0)
													{
														textBoxOBDTestInfo.Text += "Software is old version \r\n";
													}
													if ((RecBufData[0] & 0x04) != 0)
													{
														textBoxOBDTestInfo.Text += "Error CAN driver \r\n";
													}
													if ((RecBufData[0] & 0x08) != 0)
													{
														textBoxOBDTestInfo.Text += "Error K or L driver \r\n";
													}
													if ((RecBufData[0] & 0x10) != 0)
													{
														textBoxOBDTestInfo.Text += "Error Flash \r\n";
													}
												}
												break;
										}
								}
							}
							continue;
					}
					// Reached only when RxState is not 1 to 4. The state is reset so that only a fresh
					// sync can start a frame.
					RxState = 0;
				}
			}
		}
	}
}
