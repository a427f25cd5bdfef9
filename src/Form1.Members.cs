/*
 * Declares the form's shared state: byte templates for the serial commands, receive and transmit
 * buffers with their indices, bootloader storage, tables, tick counters, measured values and the
 * control arrays. The constructor loads the Languages and LanguagesOBD tables from embedded
 * resources and reads port, language and OBD settings from Init.txt. It then builds the designer
 * and hand-made controls, the twelve graph channels and the coefficient curve before trying to
 * open the port. Helpers turn raw device bytes into coefficients, milliseconds and pressure, and
 * GraphPt maps stored curve points onto the picture box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1 : Form
	{
		// Commands: {code, number of bytes after byte 1, data...}
		byte[] Cmd05 = new byte[53];
		/// <summary>
		/// With 0 in [1], no bytes follow the length byte.
		/// </summary>
		byte[] Cmd06 = { 0x06, 0x00 };
		byte[] Cmd07 = { 0x07, 0x00 };
		/// <summary>
		/// Cmd pads the array to 36 bytes; [1] = 0x22 = 34, the count of bytes after [1].
		/// </summary>
		byte[] Cmd09 = Cmd(36, 0x09, 0x22, 0x00); // [2] unknown: 0
		byte[] Cmd0A = { 0x0A, 0x03, 0, 0, 0 };
		byte[] Cmd0B = { 0x0B, 0x01, 0 };
		byte[] Cmd0F = { 0x0F, 0x02, 0, 0 };
		byte[] Cmd13 = { 0x13, 0x02, 0, 0 };
		byte[] Cmd14 = { 0x14, 0x02, 0, 0 };
		byte[] Cmd17 = { 0x17, 0x01, 0 };
		byte[] Cmd18 = { 0x18, 0x01, 0 };
		/// <summary>
		/// 19 bytes with [1] = 0x11 = 17, which again is the count of bytes after [1].
		/// </summary>
		byte[] Cmd19 = Cmd(19, 0x19, 0x11);
		byte[] Cmd1A = Cmd(19, 0x1A, 0x11);
		byte[] Cmd1B = Cmd(16, 0x1B, 0x0E);
		byte[] Cmd1C = Cmd(26, 0x1C, 0x18);
		byte[] Cmd1D = { 0x1D, 0x05, 0, 0, 0, 0, 0 };
		byte[] Cmd1E = { 0x1E, 0x00 };
		byte[] Cmd1F = { 0x1F, 0x00 };
		byte[] Cmd21 = { 0x21, 0x00 };
		byte[] Cmd22 = { 0x22, 0x04, 0, 0, 0, 0 };
		byte[] Cmd23 = { 0x23, 0x00 };
		byte[] Cmd2A = Cmd(16, 0x2A, 0x01);
		byte[] Cmd2B = { 0x2B, 0x06, 0, 0, 0, 0, 0, 0 };
		byte[] Cmd2C = { 0x2C, 0x02, 0, 0 };
		byte[] Cmd2D = { 0x2D, 0x07, 0, 0, 0, 0, 0, 0, 0 };
		byte[] Cmd2E = { 0x2E, 0x03, 0, 0, 0 };
		byte[] Cmd2F = { 0x2F, 0x02, 0, 0 };
		byte[] Cmd30 = { 0x30, 0x02, 0, 0 };
		byte[] Cmd31 = { 0x31, 0x02, 0, 0 };
		byte[] Cmd32 = Cmd(13, 0x32, 0x01);
		byte[] Cmd33 = { 0x33, 0x01, 0 };
		byte[] Cmd35 = { 0x35, 0x03, 0, 0, 0 }; // [1] = 3 so the defaults' [4] is sent
		byte[] Cmd36 = { 0x36, 0x02, 0, 0 };
		byte[] Cmd5F = { 0x5F, 0x00 }; // code from the name only
		byte[] Cmd61 = { 0x61, 0x00 };
		// OBD: {0x60, len, sub, n, data...}
		byte[] Cmd62 = { 0x60, 0x02, 0x02, 0x00 };
		byte[] Cmd62Clr = { 0x60, 0x03, 0x02, 0x01, 0x00 }; // guess: set variant 0
		byte[] Cmd63 = { 0x60, 0x02, 0x03, 0x00 };
		byte[] Cmd64 = Cmd(20, 0x60, 0x03, 0x04, 0x01, 0x00); // [4] unknown: 0
		byte[] Cmd65 = { 0x60, 0x02, 0x05, 0x00 };
		byte[] Cmd66 = { 0x60, 0x02, 0x06, 0x00 };
		byte[] Cmd67 = { 0x60, 0x02, 0x07, 0x00 };
		byte[] Cmd68 = { 0x60, 0x02, 0x08, 0x00 };
		byte[] Cmd69 = { 0x60, 0x02, 0x09, 0x00 };

		// Receive / transmit
		byte[] RecBuf = new byte[256];
		byte[] RecBufWork = new byte[256];
		byte[] RecBufWorkBoot = new byte[256];
		byte[] RecBufData = new byte[512];
		byte[] TxBuf = new byte[256];
		/// <summary>
		/// Byte-typed indices can only reach 0..255, the size of each 256-byte buffer.
		/// </summary>
		byte WritePtr, ReadPtr, WritePtrBoot, ReadPtrBoot;
		byte RxState, RxDataPos, MSGLenght, MSGLenght2, Rx_Cmd, CRCR;
		bool FL_FSYN, DataRdy;

		// Bootloader
		byte[] buffer = new byte[1100];
		int dataCount;
		byte checksum, RXByte, Rx_CmdBoot;
		bool DataRdyBoot;
		uint CurPtr, CurPtrV;
		public static byte RxStateBoot;
		/// <summary>
		/// Each of these holds 384 * 1024 = 393216 bytes: one for the image and one for its
		/// verification copy.
		/// </summary>
		public static byte[] brarr = new byte[384 * 1024];
		public static byte[] Verifyarr = new byte[384 * 1024];
		public static uint[] brarrAdr = new uint[1537];
		public static uint PacketNumber;
		public static byte HW1, HW2, HW3, HW4, FW1, FW2, FW3, FW4, CylNumFile, CylNum, CommVers;
		public static uint HW, FW, HwVersion;
		public static bool FL_Connected, FL_StartBoot, FL_RPM2, FL_FG, FL_TempTable;
		public static int Cnt_Comm, CounterStartBoot, TimeoutStartBoot, CounterRD_VER, TimeoutRD_VER, CounterER_FLASH, CounterRD_FLASH, CounterWT_FLASH, CounterRESET;
		int TimeoutER_FLASH, TimeoutRD_FLASH, TimeoutWT_FLASH, TimeoutRESET;

		// Tables
		byte[,] akoefArr = new byte[3, 32];
		int[,] ModeTable = new int[2, 32]; // data unknown: all modes equal
		PointF[] aptkoef = new PointF[32];
		PointF[] ArrptOBDCorr = new PointF[16];
		PointF[] ArrptOBDCorrOL = new PointF[2];
		sbyte[] ArrOBDCorr = new sbyte[17];
		ushort[] ArrOBD_AV = new ushort[10];
		byte[,] ArrSysErrors = new byte[256, 256];
		byte BrSysErrors, BrBytesSysErrors;
		byte[] CylinderArr = new byte[4];
		byte[] PressRangeTable = new byte[11];
		// curve offsets per power class: data unknown, flat (all 0)
		float[] STable = new float[32], MTable = new float[32], LTable = new float[32], FGTable = new float[32], DeltaTable = new float[32];
		public static string[,] LanguagesOBD;
		string Sequence = "";
		int StrArrLength;
		string Strtooltip;

		// Flags
		bool FL_DonotSend_BSHtoS, FL_DonotSend_BSPtoG, FL_DonotSend_CarsNoVac, FL_DonotSend_Cyl, FL_DonotSend_FG, FL_DonotSend_Fuel, FL_DonotSend_HP, FL_DonotSend_LambdaType, FL_DonotSend_Map, FL_DonotSend_NUDPPH;
		bool FL_DonotSend_OBDAdapt, FL_DonotSend_OBDAdaptOL, FL_DonotSend_OBDAdaptINV, FL_DonotSend_PCC, FL_DonotSend_PressS, FL_DonotSend_RPM2, FL_DonotSend_RPMGtoPIdleLed, FL_DonotSend_RPMGtoPLed, FL_DonotSend_Rail;
		bool FL_DonotSend_Reducer, FL_DonotSend_SwtoPOpenPI, FL_DonotSend_TCC, FL_DonotSend_TempS, FL_DonotSend_Together, FL_DonotSend_UseMap;
		bool FL_Valid_COM, FL_PortBusy, FL_Fuel, FL_LowPr, FL_Load, FL_Set_Def, FL_MustCalcKoef, FL_MustSendKoef, FL_ReadEE_Koef, FL_ReducerTemp, FL_Refresh_ball, FL_Together, FL_UseMap;
		bool FL_RPMGtoPLed, FL_RPMGtoPIdleLed, FL_MustLPG, FL_OBDRPM, FL_OBD_Connected, FL_OBD_VARIANT_Scan, FL_OBD_READ_ERS, FL_OBDClearESuport, FL_OBDClearEEnabled, FL_GrStart, FL_Stacked;

		// Tick counters (one tick = 100 ms)
		int Timer_RPMPtoG, Timer_RPMGtoP, Timer_RPMGtoPIdle, Timer_MinGASTime, Timer_MaxGASTime, Timer_StartPulse, Timer_MilSecPPH, Timer_HtoS, Timer_TempSwitch, Timer_IgnGAS, Timer_Dcold, Timer_Dwarm;
		int Timer_PressSwitch, Timer_TimeCyl, Timer_SecPPH, Timer_PWM, Timer_Overlap, Timer_SLDelay, Timer_SensorLevel, Timer_SelfCleaning, Timer_LowRes, Timer_TempGtoP, Timer_PressCorr, Timer_TempCorr;
		int Timer_TempCorrSum, Timer_GPHigh, Timer_GPLow, Timer_OBDRPM, Timer_OBDEClear, Timer_OBDCorr, Timer_OBDTest, Timer_Koef, Timer_01Sec, Timer_04Sec, Timer_Cycle;
		int br1, br2, br3, TimerOBDConnecting, CounterOBDConnect, TimeoutOBDConnect, CounterOBDVariant, TimeoutOBDVariant, CounterOBDGetConfig, TimeoutOBDGetConfig, CounterReducerTemp, TimeoutReducerTemp;
		int ReadTable_TimeOut, TimeOutLoad, Alg_Step, Alg_Timeout, Alg_Delay, KoefLowRetries, KoefHighRetries, BrMinPetrolTime, Equ_Cnt, Cyl_Cnt, PressWorkSum, PressWorkBr;
		byte BrLowPr;

		// Measured values and settings
		ushort InjBenzin, InjLPG, BenzinT_Old, RPMPtoG, RPMGtoP, RPMGtoPIdle, tempTime, MaxTimePOL, MinTimeP, MinTimeG;
		/// <summary>
		/// PressRange starts at 6.375, the same value used as the full scale of the pressure
		/// graphs.
		/// </summary>
		float PetrolTime, MinPetrolTime, MaxPetrolTime, SumMinPetrolTime, LowRange = 4f, PressRange = 6.375f;
		float HighRange = 25f; // not set by any line: the 0..25 ms scale
		short RPM, TempCorrSumLow, TempCorrSumHigh, PowerHP;
		int RPM_Old2, WorkKoef, WorkKoef_Old, tmpInt, len;
		sbyte ReducerTemp;
		byte Benzin_CK, BrCyl, Press_Type, Curr_PSensorBox, ST1Cyl_Old, ST2Cyl_Old, Cyl_Old, BatteryRaw, SWVers, MinSelColumn, MaxSelColumn, OBD_Test, SEParamLevel;
		uint FwVersion, WorkedTime;
		ushort Mask_OBD_config, Mask_OBD_config_W, Mask_OBD_support, OBD_AV_SET_Mask, OBD_AV_SET_Mask_Old, Mask_SysErrors;
		int CBSL_SI;
		string SPort, SLanguage;
		float GrPGT, GrPT, GrGT, GrRPM, GrDP, GrMAP, GrGP, GrLambda, GrBattery, GrReducerT, GrRailT, GrSTFT, GrLTFT;

		// Drawing (shades and colours are not set by any line)
		Color[] GreenColor = { Color.DarkGreen, Color.Lime, Color.PaleGreen };
		Color[] RedColor = { Color.DarkRed, Color.Red, Color.LightCoral };
		Color[] GreyColor = { Color.DimGray, Color.Gray, Color.Gainsboro };
		Color[] YellowColor = { Color.Olive, Color.Yellow, Color.LightYellow };
		Color[] BlueColor = { Color.Navy, Color.Blue, Color.LightSkyBlue };
		Pen pen4 = new Pen(Color.Red, 2);
		Brush myBrush = Brushes.Red, BrushS = Brushes.Red;
		Rectangle MBrc, MBrcn;
		Size MBsz = new Size(16, 16), MBszn = new Size(16, 16), MBszS = new Size(16, 16);
		int MBX, MBY, MBXn, MBYn, MBXS, MBYS, LXn, LXo, LYn, LYo;
		float grfx_step;

		// control arrays, created by InitializeMyComponent
		CButtonLib.CButton[] roundButtonArr, roundButtonArr2, buttonArrOBD;
		Label[] labelArr, labelArrPT, labelArrOBDVal, labelArrOBD;
		Label[,] labelArrD;
		NumericUpDown[] numericUpDownArr;
		RadioButton[] radioButtonArr;

		System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
		Timer mTimer = new Timer();
		UpdateForm up;
		Calculator calc;
		MapEditForm mt;
		PortSettingsForm ps;

		/// <summary>
		/// Order matters here. The language tables and SelLang are set before InitializeComponent
		/// and InitializeMyComponent, which read them. Graph and curve setup come after, because
		/// they need display and pictureBoxGraph to exist.
		/// </summary>
		public Form1()
		{
			akoefWork = new byte[32];
			TempTable = new byte[5];
			PressStep = 4;
			PressWork = 60;
			// The table is 18 languages by 275 texts. Resource line n is text n, and its
			// tab-separated fields are languages r. Surplus lines or fields are dropped, missing
			// ones stay null, and a literal backslash-n becomes a newline.
			Languages = new string[18, 275];
			string[] l = ReadRes("Drabetra.Languages.txt");
			for (int n = 0; n < l.Length && n < 275; n++)
			{
				string[] f = l[n].TrimEnd('\r').Split('\t');
				for (int r = 0; r < f.Length && r < 18; r++)
					Languages[r, n] = f[r].Replace("\\n", "\n");
			}
			// Blank lines are removed before sizing, so there is one column per non-empty line.
			// Only row 1 is filled; row 0 stays null.
			l = Array.FindAll(ReadRes("Drabetra.LanguagesOBD.txt"), s => s.Trim() != "");
			LanguagesOBD = new string[2, l.Length];
			for (int i = 0; i < l.Length; i++)
				LanguagesOBD[1, i] = l[i].TrimEnd('\r');
			SPort = "COM1";
			SLanguage = "English";
			// Init.txt holds port, language, OBD config mask and pressure type on its first four
			// lines. Any error is swallowed, and values read before it are kept. For example, a
			// two-line file sets port and language but leaves the mask and type at 0.
			try
			{
				l = File.ReadAllLines(Path.Combine(Application.StartupPath, "Init.txt"));
				SPort = l[0];
				SLanguage = l[1];
				Mask_OBD_config_W = ushort.Parse(l[2]);
				Press_Type = byte.Parse(l[3]);
			}
			catch
			{
			}
			// The mask read from file also becomes the working mask.
			Mask_OBD_config = Mask_OBD_config_W;
			// A language missing from PortSettingsForm.Names falls back to index 1.
			int k = Array.IndexOf(PortSettingsForm.Names, SLanguage);
			SelLang = (byte)(k < 0 ? 1 : k);

			InitializeComponent();
			InitializeMyComponent();
			up = new UpdateForm();
			calc = new Calculator();
			mt = new MapEditForm();
			ps = new PortSettingsForm { pName = SPort, lName = SLanguage };
			InitdataGridViewPress();
			InitdataGridViewTemp();
			InitdataGridViewTemp1();

			UnvisBut();
			string[] gn = { "Petrol ms", "Gas ms", "RPM", "dP bar", "MAP bar", "Gas P bar", "Lambda V", "Battery V", "Reducer °C", "Rail °C", "STFT %", "LTFT %" };
			Color[] gc = { Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.White, Color.DodgerBlue, Color.Pink, Color.Gold, Color.SpringGreen, Color.Violet };
			// Y ranges: the full scale of each raw value (lambda: type 0 range)
			float[] gy = { 0, 25, 0, 25, 0, 8000, 0, 6.375f, 0, 6.375f, 0, 6.375f, 0, 1.1f, 0, 25.5f, -128, 127, -128, 127, -128, 127, -128, 127 };
			// Channel i takes its Y range from gy[2i] and gy[2i+1], so channel 2 (RPM) gets
			// 0..8000. The order of gn must match the value and checkbox arrays in
			// updateGraphDataTimer.
			for (int i = 0; i < 12; i++)
			{
				GraphLib.DataSource d = new GraphLib.DataSource { Name = gn[i], GraphColor = gc[i] };
				d.SetDisplayRangeY(gy[2 * i], gy[2 * i + 1]);
				display.DataSources.Add(d);
			}

			// Points are stored in doubled coordinates. X runs from 68 (j = 0) in steps of 19.6 up
			// to 675.6 (j = 31). Y is (255 - coefficient) * 2, so with the fresh all-zero
			// akoefWork every point sits at 510.
			for (int j = 0; j < 32; j++)
			{
				aptkoef[j].X = (34 + j * 9.8F) * 2;
				aptkoef[j].Y = (255 - akoefWork[j]) * 2;
			}
			// This is one column width of 32 after a 44 px left margin; a 684 px box gives 20 px.
			grfx_step = (pictureBoxGraph.Width - 44) / 32f;
			SetLabelKoefLocation();
			DrawGraphKoef();
			SetNames();

			FL_Valid_COM = true;
			FL_PortBusy = false;
			TrytoOpenSP();
		}

		// array of n bytes starting with b, rest 0
		static byte[] Cmd(int n, params byte[] b)
		{
			// Array.Resize copies the given bytes into a zero-filled array of length n, or
			// truncates if n is shorter. Cmd(19, 0x19, 0x11) gives 0x19, 0x11 and 17 zeros.
			Array.Resize(ref b, n);
			return b;
		}

		static string[] ReadRes(string name)
		{
			Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
			// A missing resource yields an empty array, so the constructor's loops do nothing and
			// the table entries stay null.
			if (s == null)
				return new string[0];
			using (StreamReader r = new StreamReader(s, Encoding.UTF8))
				return r.ReadToEnd().Split('\n');
		}

		// raw byte 0..0xBF <-> coefficient 1 + raw/128
		public float HextoOne(byte raw)
		{
			// raw 64 gives 1.5, and 0xBF gives about 2.49.
			return 1f + raw / 128f;
		}

		public byte OnetoHex(decimal coef)
		{
			// Rounds to the nearest 1/128 step, with decimal Math.Round sending ties to even, then
			// clamps to 0..0xBF. 1.5 gives 64, anything below 1 gives 0, and anything above about
			// 2.49 gives 0xBF.
			decimal r = Math.Round((coef - 1) * 128);
			return (byte)(r < 0 ? 0 : r > 0xBF ? 0xBF : r);
		}

		// injection time in 4 us units; also leaves the ms value in GrPGT
		public string StrMS001(ushort ticks)
		{
			// 1000 ticks of 4 us give 4.00, so the result reads 4.00 ms.
			GrPGT = ticks / 250f;
			return GrPGT.ToString("0.00") + " ms";
		}

		// raw * range / 255 bar; type 1 (assumed): relative, minus 1 bar
		public string StrPress(byte raw, byte type, float range)
		{
			// With range 6.375, raw 128 gives 3.20, or 2.20 for type 1.
			float v = raw * range / 255f;
			if (type == 1)
				v -= 1f;
			return v.ToString("0.00");
		}

		PointF GraphPt(PointF p)
		{
			// For X, (X - 68) / 19.6 recovers the column index j, which is placed 44 px in plus j
			// column widths, the same step as grfx_step. For Y, 0..510 scales to 0..Height - 23,
			// so 510 lands 23 px above the bottom edge.
			return new PointF(44 + (p.X - 68) / 19.6f * (pictureBoxGraph.Width - 44) / 32f, p.Y / 510f * (pictureBoxGraph.Height - 23));
		}

		public void DrawGraphKoef()
		{
			// Draws into a fresh bitmap and sets it on the picture box before disposing the
			// previous image, so the control never holds a disposed one.
			Image o = pictureBoxGraph.Image;
			Bitmap b = new Bitmap(pictureBoxGraph.Width, pictureBoxGraph.Height);
			PointF[] p = new PointF[32];
			for (int i = 0; i < 32; i++)
				p[i] = GraphPt(aptkoef[i]);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.White);
				g.DrawLines(Pens.Blue, p);
			}
			pictureBoxGraph.Image = b;
			if (o != null)
				o.Dispose();
		}

		// closed-loop (16 points) and open-loop (2 points) OBD corrections over the curve
		public void DrawOBDGraphCorrBoth()
		{
			// Skipped while the first correction point still has the default X of 0.
			if (ArrptOBDCorr[0].X == 0)
				return;
			PointF[] p = new PointF[16];
			for (int i = 0; i < 16; i++)
				p[i] = GraphPt(ArrptOBDCorr[i]);
			// Draws over the image that DrawGraphKoef left in the picture box, so that method must
			// have run first. Refresh is needed because drawing into the image does not repaint
			// the control.
			using (Graphics g = Graphics.FromImage(pictureBoxGraph.Image))
			{
				g.DrawLines(Pens.Green, p);
				g.DrawLine(Pens.Orange, GraphPt(ArrptOBDCorrOL[0]), GraphPt(ArrptOBDCorrOL[1]));
			}
			pictureBoxGraph.Refresh();
		}

		// sends Cmd21 on the next tick unless a 0x94 reply cancels it
		public void ResetOBDCorr()
		{
			Timer_OBDCorr = 2;
		}

		void buttonResetOBDCorr_Click(object sender, EventArgs e)
		{
			ResetOBDCorr();
		}

		void buttonRefreshOBDCorr_Click(object sender, EventArgs e)
		{
			TX_ISR(Cmd1F);
		}

		// Cmd22: adapt, open loop, inverse; 1 = on, 2 = off (as the defaults send them)
		void checkBoxOBDAdapt_CheckedChanged(object sender, EventArgs e)
		{
			// While FL_DonotSend_OBDAdapt is set, the box can change without a Cmd22 being sent;
			// the other two boxes work the same way with their own flags.
			if (!FL_DonotSend_OBDAdapt)
				SendOBDAdapt();
		}

		void checkBoxOBDAdaptOL_CheckedChanged(object sender, EventArgs e)
		{
			if (!FL_DonotSend_OBDAdaptOL)
				SendOBDAdapt();
		}

		void checkBoxOBDAdaptINV_CheckedChanged(object sender, EventArgs e)
		{
			if (!FL_DonotSend_OBDAdaptINV)
				SendOBDAdapt();
		}

		void SendOBDAdapt()
		{
			// Each box is sent as 1 when checked and 2 when not, and all three go out together in
			// one Cmd22.
			Cmd22[2] = (byte)(checkBoxOBDAdapt.Checked ? 1 : 2);
			Cmd22[3] = (byte)(checkBoxOBDAdaptOL.Checked ? 1 : 2);
			Cmd22[4] = (byte)(checkBoxOBDAdaptINV.Checked ? 1 : 2);
			TX_ISR(Cmd22);
		}

		void updateGraphDataTimer()
		{
			// Values and checkboxes are listed in the order the channels were added in the
			// constructor, so index i in each array must refer to the same channel.
			float[] v = { GrPT, GrGT, GrRPM, GrDP, GrMAP, GrGP, GrLambda, GrBattery, GrReducerT, GrRailT, GrSTFT, GrLTFT };
			CheckBox[] c = { checkBoxG0, checkBoxG1, checkBoxG2, checkBoxG3, checkBoxG4, checkBoxG5, checkBoxG6, checkBoxG7, checkBoxG8, checkBoxG9, checkBoxG10, checkBoxG11 };
			for (int i = 0; i < 12; i++)
			{
				// Channel visibility follows its checkbox on every call, but samples are appended
				// only while recording is on.
				display.DataSources[i].Active = c[i].Checked;
				if (FL_GrStart)
					display.DataSources[i].Samples.Add(v[i]);
			}
			display.Refresh();
		}

		// the start button toggles recording (its text: 272 start, 274 pause); stop ends it
		void ButtonGrStart_ClickButtonArea(object Sender, MouseEventArgs e)
		{
			FL_GrStart = !FL_GrStart;
			ButtonGrStart.Text = Languages[SelLang, FL_GrStart ? 274 : 272];
		}

		void ButtonGrStop_ClickButtonArea(object Sender, MouseEventArgs e)
		{
			// Always turns recording off and restores the start text, whatever the current state.
			FL_GrStart = false;
			ButtonGrStart.Text = Languages[SelLang, 272];
		}
	}
}
