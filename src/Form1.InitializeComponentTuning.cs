using System.Drawing;
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1
	{
		/// <summary>
		/// AT, FT, Map, Diagnostics, Corrections and Oscilloscope pages. Values are set before the
		/// handlers are wired, so nothing is sent while the form is built.
		/// </summary>
		private void InitializeComponentTuning()
		{
			Font fs = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			Font fm = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
			Font fl = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
			// Name, place and size a control, then add it to its parent.
			void P(Control c, Control p, string n, int x, int y, int w, int h, Font f = null)
			{
				c.Name = n;
				c.Location = new Point(x, y);
				c.Size = new Size(w, h);
				c.TabIndex = p.Controls.Count;
				if (f != null) c.Font = f;
				p.Controls.Add(c);
			}
			global::CButtonLib.CButton B(Control p, string n, int x, int y, int w, int h, global::CButtonLib.CButton.ClickButtonAreaEventHandler ev)
			{
				global::CButtonLib.CButton b = new global::CButtonLib.CButton();
				b.Corners.All = 6;
				P(b, p, n, x, y, w, h, fm);
				if (ev != null) b.ClickButtonArea += ev;
				return b;
			}
			gTrackBar.gTrackBar T(Control p, string n, int x, int y, int w, int max, int min, int val)
			{
				gTrackBar.gTrackBar t = new gTrackBar.gTrackBar();
				t.MaxValue = max;
				t.MinValue = min;
				t.Value = val;
				t.TickInterval = (max - min) / 10;
				P(t, p, n, x, y, w, 55);
				return t;
			}
			Label L(Control p, string n, int x, int y, int w, int h, Font f = null)
			{
				Label l = new Label();
				P(l, p, n, x, y, w, h, f);
				return l;
			}
			GroupBox Gb(Control p, string n, int x, int y, int w, int h)
			{
				GroupBox g = new GroupBox();
				P(g, p, n, x, y, w, h, fm);
				return g;
			}
			NumericUpDown N(Control p, string n, int x, int y, int dec, decimal inc, decimal max, decimal min, decimal val)
			{
				NumericUpDown u = new NumericUpDown();
				u.DecimalPlaces = dec;
				u.Increment = inc;
				u.Maximum = max;
				u.Minimum = min;
				u.Value = val;
				P(u, p, n, x, y, 80, 22, fm);
				return u;
			}
			// Read-only grid with fixed 22-px rows: the map marker (timer1_Tick) takes Height/17 as the row height.
			DataGridView G(Control p, string n, int x, int y, int cols, int cw, int rhw, int rows)
			{
				DataGridView g = new DataGridView();
				g.AllowUserToAddRows = false;
				g.AllowUserToDeleteRows = false;
				g.AllowUserToResizeColumns = false;
				g.AllowUserToResizeRows = false;
				g.ReadOnly = true;
				g.ScrollBars = ScrollBars.None;
				g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
				g.ColumnHeadersHeight = 22;
				g.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
				g.RowHeadersWidth = rhw;
				g.RowTemplate.Height = 22;
				for (int i = 0; i < cols; i++)
				{
					DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
					c.Width = cw;
					c.SortMode = DataGridViewColumnSortMode.NotSortable;
					// Header texts not given by the code (temperature grids): the column number.
					c.HeaderText = i.ToString();
					g.Columns.Add(c);
				}
				P(g, p, n, x, y, rhw + cols * cw + 2, 22 * (rows + 1) + 2, new Font("Microsoft Sans Serif", 8.25F));
				return g;
			}
			// 
			// tabPageAT: auto tuning, hand tuning, driving mode, PPH
			// 
			this.groupBoxDrivingMode1 = Gb(this.tabPageAT, "groupBoxDrivingMode1", 10, 10, 250, 120);
			this.checkedListBox3 = new CheckedListBox();
			this.checkedListBox3.CheckOnClick = true;
			P(this.checkedListBox3, this.groupBoxDrivingMode1, "checkedListBox3", 10, 25, 230, 85);
			this.checkedListBox3.SelectedIndexChanged += this.checkedListBox3_SelectedIndexChanged;
			this.buttonSAutoTuningN = B(this.tabPageAT, "buttonSAutoTuningN", 280, 10, 220, 40, this.buttonSAutoTuningN_ClickButtonArea);
			this.buttonATNextN = B(this.tabPageAT, "buttonATNextN", 280, 55, 220, 40, this.buttonATNextN_ClickButtonArea);
			this.buttonATNextN.Visible = false;
			this.buttonSave2N = B(this.tabPageAT, "buttonSave2N", 280, 100, 220, 40, this.buttonSave2N_ClickButtonArea);
			this.groupBoxPPH = Gb(this.tabPageAT, "groupBoxPPH", 520, 10, 200, 60);
			// 0..7: the 0x8C reply is clamped to that range.
			this.numericUpDownPPH = N(this.groupBoxPPH, "numericUpDownPPH", 10, 25, 0, 1M, 7M, 0M, 0M);
			this.numericUpDownPPH.ValueChanged += this.numericUpDownPPH_ValueChanged;
			this.checkBoxHandTune = new CheckBox();
			P(this.checkBoxHandTune, this.tabPageAT, "checkBoxHandTune", 10, 145, 400, 24, fm);
			this.checkBoxHandTune.CheckedChanged += this.checkBoxHandTune_CheckedChanged;
			this.labelKoef2 = L(this.tabPageAT, "labelKoef2", 10, 180, 710, 60, fl);
			this.labelKoef2.ForeColor = Color.DarkBlue;
			this.labelKoef = L(this.tabPageAT, "labelKoef", 10, 250, 120, 30, fl);
			this.labelKoef.Text = "-";
			this.labelMaxPetrolTime = L(this.tabPageAT, "labelMaxPetrolTime", 140, 250, 150, 30, fl);
			this.labelMaxPetrolTime.Visible = false;
			// Hand tuning set, shown by checkBoxHandTune. trackBarKoefN holds a table byte 0..191 (start 0x33 = 1.40).
			this.trackBarKoefN = T(this.tabPageAT, "trackBarKoefN", 10, 295, 500, 191, 0, 0x33);
			this.trackBarKoefN.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.trackBarKoefN_ValueChanged);
			this.labelPTonP = L(this.tabPageAT, "labelPTonP", 10, 360, 230, 22, fm);
			this.labelOldPetrol = L(this.tabPageAT, "labelOldPetrol", 245, 360, 120, 22, fm);
			this.labelPTonG = L(this.tabPageAT, "labelPTonG", 10, 390, 230, 22, fm);
			this.labelNewPetrol = L(this.tabPageAT, "labelNewPetrol", 245, 390, 120, 22, fm);
			this.labelMinPT = L(this.tabPageAT, "labelMinPT", 10, 422, 230, 22, fm);
			this.labelMaxPT = L(this.tabPageAT, "labelMaxPT", 10, 452, 230, 22, fm);
			// Petrol injection times in ms (0..25, the range of the curve). Start values: 3 ms idle, 12 ms full load (example in MakeCurve).
			this.numericUpDownMinPT = N(this.tabPageAT, "numericUpDownMinPT", 245, 420, 1, 0.1M, 25M, 0M, 3M);
			this.numericUpDownMaxPT = N(this.tabPageAT, "numericUpDownMaxPT", 245, 450, 1, 0.1M, 25M, 0M, 12M);
			this.numericUpDownMinPT.ValueChanged += this.numericUpDownMinPT_ValueChanged;
			this.numericUpDownMaxPT.ValueChanged += this.numericUpDownMaxPT_ValueChanged;
			this.buttonSaveHTN = B(this.tabPageAT, "buttonSaveHTN", 10, 485, 220, 40, this.buttonSaveHTN_ClickButtonArea);
			foreach (Control c in new Control[] { this.trackBarKoefN, this.labelPTonP, this.labelOldPetrol, this.labelPTonG, this.labelNewPetrol, this.labelMinPT, this.labelMaxPT, this.numericUpDownMinPT, this.numericUpDownMaxPT, this.buttonSaveHTN })
				c.Visible = false;
			// 
			// tabPageFT: curve graph. numericUpDownArr rows sit at y 5 and y 400 (x 0..785), labelArr at x 1 and x 200 from y 30.
			// LabelKoef*/labelMovingcoef are moved over the graph at run time, so they are added before it (in front).
			// 
			Label[] lk = new Label[7];
			string[] lkn = { "LabelKoef0", "LabelKoef5", "LabelKoef10", "LabelKoef15", "LabelKoef20", "LabelKoef25", "LabelKoef31" };
			for (int i = 0; i < 7; i++)
			{
				lk[i] = L(this.tabPageFT, lkn[i], 120 + i * 75, 40, 40, 14, fs);
				lk[i].AutoSize = true;
				lk[i].BackColor = Color.White;
				lk[i].Visible = false;
			}
			this.LabelKoef0 = lk[0];
			this.LabelKoef5 = lk[1];
			this.LabelKoef10 = lk[2];
			this.LabelKoef15 = lk[3];
			this.LabelKoef20 = lk[4];
			this.LabelKoef25 = lk[5];
			this.LabelKoef31 = lk[6];
			this.labelMovingcoef = L(this.tabPageFT, "labelMovingcoef", 100, 40, 40, 14, fs);
			this.labelMovingcoef.AutoSize = true;
			this.labelMovingcoef.BackColor = Color.Yellow;
			this.labelMovingcoef.Visible = false;
			// 525x306: 15 px per table cell after the 44-px margin (marker X, LabelKoef steps), image Y 0..510 shown /1.8.
			this.pictureBoxGraph = new PictureBox();
			this.pictureBoxGraph.BackColor = Color.White;
			this.pictureBoxGraph.SizeMode = PictureBoxSizeMode.StretchImage;
			P(this.pictureBoxGraph, this.tabPageFT, "pictureBoxGraph", 100, 35, 525, 306);
			this.pictureBoxGraph.Paint += this.pictureBoxGraph_Paint;
			this.pictureBoxGraph.DoubleClick += this.pictureBoxGraph_DoubleClick;
			// Value = 255 - first table byte (0..191), so 64..255; start 0x33.
			this.vScrollBar1 = new VScrollBar();
			this.vScrollBar1.Maximum = 255;
			this.vScrollBar1.Minimum = 64;
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Value = 255 - 0x33;
			this.vScrollBar1.Enabled = false;
			P(this.vScrollBar1, this.tabPageFT, "vScrollBar1", 630, 35, 20, 306);
			this.vScrollBar1.ValueChanged += this.vScrollBar1_ValueChanged;
			// Curve anchors 0, 5, 10, 15, 20, 25, 31 under their LabelKoef columns: + above, - below.
			this.buttonSloadP = B(this.tabPageFT, "buttonSloadP", 112, 345, 55, 24, this.buttonSloadP_ClickButtonArea);
			this.buttonSloadM = B(this.tabPageFT, "buttonSloadM", 112, 371, 55, 24, this.buttonSloadM_ClickButtonArea);
			this.buttonM1loadP = B(this.tabPageFT, "buttonM1loadP", 187, 345, 55, 24, this.buttonM1loadP_ClickButtonArea);
			this.buttonM1loadM = B(this.tabPageFT, "buttonM1loadM", 187, 371, 55, 24, this.buttonM1loadM_ClickButtonArea);
			this.buttonM2loadP = B(this.tabPageFT, "buttonM2loadP", 262, 345, 55, 24, this.buttonM2loadP_ClickButtonArea);
			this.buttonM2loadM = B(this.tabPageFT, "buttonM2loadM", 262, 371, 55, 24, this.buttonM2loadM_ClickButtonArea);
			this.buttonM3loadP = B(this.tabPageFT, "buttonM3loadP", 337, 345, 55, 24, this.buttonM3loadP_ClickButtonArea);
			this.buttonM3loadM = B(this.tabPageFT, "buttonM3loadM", 337, 371, 55, 24, this.buttonM3loadM_ClickButtonArea);
			this.buttonM4loadP = B(this.tabPageFT, "buttonM4loadP", 412, 345, 55, 24, this.buttonM4loadP_ClickButtonArea);
			this.buttonM4loadM = B(this.tabPageFT, "buttonM4loadM", 412, 371, 55, 24, this.buttonM4loadM_ClickButtonArea);
			this.buttonM5loadP = B(this.tabPageFT, "buttonM5loadP", 487, 345, 55, 24, this.buttonM5loadP_ClickButtonArea);
			this.buttonM5loadM = B(this.tabPageFT, "buttonM5loadM", 487, 371, 55, 24, this.buttonM5loadM_ClickButtonArea);
			this.buttonLloadP = B(this.tabPageFT, "buttonLloadP", 562, 345, 55, 24, this.buttonLloadP_ClickButtonArea);
			this.buttonLloadM = B(this.tabPageFT, "buttonLloadM", 562, 371, 55, 24, this.buttonLloadM_ClickButtonArea);
			foreach (global::CButtonLib.CButton b in new global::CButtonLib.CButton[] { this.buttonSloadP, this.buttonM1loadP, this.buttonM2loadP, this.buttonM3loadP, this.buttonM4loadP, this.buttonM5loadP, this.buttonLloadP })
				b.Text = "+";
			foreach (global::CButtonLib.CButton b in new global::CButtonLib.CButton[] { this.buttonSloadM, this.buttonM1loadM, this.buttonM2loadM, this.buttonM3loadM, this.buttonM4loadM, this.buttonM5loadM, this.buttonLloadM })
				b.Text = "-";
			this.groupBoxDrivingMode2 = Gb(this.tabPageFT, "groupBoxDrivingMode2", 800, 10, 250, 120);
			this.checkedListBox4 = new CheckedListBox();
			this.checkedListBox4.CheckOnClick = true;
			P(this.checkedListBox4, this.groupBoxDrivingMode2, "checkedListBox4", 10, 25, 230, 85);
			this.checkedListBox4.SelectedIndexChanged += this.checkedListBox4_SelectedIndexChanged;
			this.buttonSaveN = B(this.tabPageFT, "buttonSaveN", 800, 140, 220, 40, this.buttonSaveN_ClickButtonArea);
			// 
			// tabPageMap: 16 petrol-time rows (1.56 ms, as labelArr) x 12 rpm columns (500 rpm: the marker spans 0..6000)
			// 
			this.dataGridView1 = G(this.tabPageMap, "dataGridView1", 10, 10, 12, 72, 90, 16);
			this.dataGridView1.Rows.Add(16);
			this.dataGridView1.TopLeftHeaderCell.Value = "ms/rpm";
			string[] ms = "0.0 1.6 3.1 4.7 6.2 7.8 9.4 10.9 12.5 14.0 15.6 17.2 18.7 20.3 21.8 23.4 25.0".Split(' ');
			for (int i = 0; i < 16; i++)
				this.dataGridView1.Rows[i].HeaderCell.Value = ms[i] + "-" + ms[i + 1];
			for (int i = 0; i < 12; i++)
				this.dataGridView1.Columns[i].HeaderText = (i * 500) + "-" + (i * 500 + 500);
			this.dataGridView1.Paint += this.dataGridView1_Paint;
			this.dataGridView1.KeyDown += this.dataGridView1_KeyDown;
			this.checkBoxUseMap = new CheckBox();
			P(this.checkBoxUseMap, this.tabPageMap, "checkBoxUseMap", 980, 10, 270, 24, fm);
			this.checkBoxUseMap.CheckedChanged += this.checkBoxMap_CheckedChanged;
			this.labelMapUse = L(this.tabPageMap, "labelMapUse", 980, 40, 270, 24, fm);
			this.labelMapUse.ForeColor = Color.Red;
			this.labelMapUse.Visible = false;
			this.buttonCalculateMAPN = B(this.tabPageMap, "buttonCalculateMAPN", 980, 80, 240, 40, this.buttonCalculateMAPN_ClickButtonArea);
			this.buttonRecordMAPN = B(this.tabPageMap, "buttonRecordMAPN", 980, 130, 240, 40, this.buttonRecordMAPN_ClickButtonArea);
			// 
			// tabPageDiagnostics: groupBox5 hosts roundButtonArr (to x 411, y 95), groupBox14 labelArrD/labelArrPT (to x 453, y 246)
			// 
			this.groupBox5 = Gb(this.tabPageDiagnostics, "groupBox5", 10, 10, 470, 105);
			this.groupBox14 = Gb(this.tabPageDiagnostics, "groupBox14", 10, 125, 470, 255);
			this.labelSequence = L(this.tabPageDiagnostics, "labelSequence", 10, 390, 470, 30, fl);
			this.labelSequence.BorderStyle = BorderStyle.Fixed3D;
			this.roundButtonPAdd = B(this.tabPageDiagnostics, "roundButtonPAdd", 500, 20, 45, 45, null);
			this.roundButtonPAdd.Shape = global::CButtonLib.CButton.eShape.Ellipse;
			this.roundButtonPAdd.BackColor = Color.Transparent;
			this.labelPetrolAdd = L(this.tabPageDiagnostics, "labelPetrolAdd", 555, 30, 80, 24, fl);
			this.labelPetrolAdd.Text = "-";
			// Display-only bars: gas time in 0.1 ms (InjLPG/25) and the petrol-add byte, 0..255.
			this.LabelG = L(this.tabPageDiagnostics, "LabelG", 500, 85, 200, 22, fm);
			this.TrackBarG = T(this.tabPageDiagnostics, "TrackBarG", 500, 108, 450, 255, 0, 0);
			this.LabelPAdd = L(this.tabPageDiagnostics, "LabelPAdd", 500, 175, 200, 22, fm);
			this.TrackBarPAdd = T(this.tabPageDiagnostics, "TrackBarPAdd", 500, 198, 450, 255, 0, 0);
			this.pictureBoxStat = new PictureBox();
			P(this.pictureBoxStat, this.tabPageDiagnostics, "pictureBoxStat", 500, 270, 150, 110);
			this.pictureBoxStat.Paint += this.pictureBoxStat_Paint;
			// 
			// tabPageCorrections: pressure (top), temperature sums and correction (middle), temperature sensor table (bottom)
			// 
			this.groupBoxPCC = Gb(this.tabPageCorrections, "groupBoxPCC", 10, 10, 300, 115);
			this.radioButtonPCC_off = new RadioButton();
			this.radioButtonPCC_hand = new RadioButton();
			this.labelWVPress = L(this.groupBoxPCC, "labelWVPress", 10, 82, 180, 22);
			P(this.radioButtonPCC_off, this.groupBoxPCC, "radioButtonPCC_off", 10, 22, 280, 24);
			P(this.radioButtonPCC_hand, this.groupBoxPCC, "radioButtonPCC_hand", 10, 50, 280, 24);
			// PressWork/(PressStep*10): 0.5..10 from the 0x90 reply, up to 25.5 from the measured average (byte/(1*10)).
			this.numericUpDownWorkPress = N(this.groupBoxPCC, "numericUpDownWorkPress", 195, 80, 2, 0.1M, 25.5M, 0M, 1.5M);
			this.dataGridViewPressCorr = G(this.tabPageCorrections, "dataGridViewPressCorr", 320, 10, 11, 50, 150, 1);
			// Correction bytes are sbyte (shown /2 in the grids); -100..100 chosen, 0 = no correction.
			this.TrackBarPressCorrLow = T(this.tabPageCorrections, "TrackBarPressCorrLow", 320, 65, 340, 100, -100, 0);
			this.TrackBarPressCorrHigh = T(this.tabPageCorrections, "TrackBarPressCorrHigh", 682, 65, 340, 100, -100, 0);
			this.ButtonDVPress = B(this.tabPageCorrections, "ButtonDVPress", 1040, 10, 210, 40, this.ButtonDVPress_ClickButtonArea);
			this.groupBoxTCC = Gb(this.tabPageCorrections, "groupBoxTCC", 10, 140, 300, 85);
			this.radioButtonTCC_off = new RadioButton();
			this.radioButtonTCC_hand = new RadioButton();
			P(this.radioButtonTCC_off, this.groupBoxTCC, "radioButtonTCC_off", 10, 22, 280, 24);
			P(this.radioButtonTCC_hand, this.groupBoxTCC, "radioButtonTCC_hand", 10, 50, 280, 24);
			foreach (RadioButton r in new RadioButton[] { this.radioButtonPCC_off, this.radioButtonPCC_hand, this.radioButtonTCC_off, this.radioButtonTCC_hand })
				r.ForeColor = Color.DarkBlue;
			// Sums in units of 25 (0.1 ms): low -50..0 (off at 0, default -15), high 0..50 (off at 0, default 15); start off.
			this.trackBarTempCorrSumLow = T(this.tabPageCorrections, "trackBarTempCorrSumLow", 320, 140, 250, 0, -50, 0);
			this.GlabelTempCorrSumLow = new gLabel.gLabel();
			P(this.GlabelTempCorrSumLow, this.tabPageCorrections, "GlabelTempCorrSumLow", 575, 155, 100, 24, fm);
			this.trackBarTempCorrSumHigh = T(this.tabPageCorrections, "trackBarTempCorrSumHigh", 680, 140, 250, 50, 0, 0);
			this.GlabelTempCorrSumHigh = new gLabel.gLabel();
			P(this.GlabelTempCorrSumHigh, this.tabPageCorrections, "GlabelTempCorrSumHigh", 935, 155, 100, 24, fm);
			this.ButtonDVTemp = B(this.tabPageCorrections, "ButtonDVTemp", 1040, 140, 210, 40, this.ButtonDVTemp_ClickButtonArea);
			this.dataGridViewTempCorr = G(this.tabPageCorrections, "dataGridViewTempCorr", 10, 235, 23, 45, 150, 1);
			this.TrackBarTempCorrLow = T(this.tabPageCorrections, "TrackBarTempCorrLow", 10, 290, 340, 100, -100, 0);
			this.TrackBarTempCorrHigh = T(this.tabPageCorrections, "TrackBarTempCorrHigh", 858, 290, 340, 100, -100, 0);
			this.dataGridViewTemp = G(this.groupBoxPtoGdelay, "dataGridViewTemp", 10, 24, 5, 60, 150, 1);
			this.radioButtonPCC_off.CheckedChanged += this.radioButtonPCC_off_CheckedChanged;
			this.radioButtonPCC_hand.CheckedChanged += this.radioButtonPCC_hand_CheckedChanged;
			this.radioButtonTCC_off.CheckedChanged += this.radioButtonTCC_off_CheckedChanged;
			this.radioButtonTCC_hand.CheckedChanged += this.radioButtonTCC_hand_CheckedChanged;
			this.numericUpDownWorkPress.ValueChanged += this.numericUpDownWorkPress_ValueChanged;
			this.TrackBarPressCorrLow.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.TrackBarPressCorrLow_ValueChanged);
			this.TrackBarPressCorrHigh.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.TrackBarPressCorrHigh_ValueChanged);
			this.TrackBarTempCorrLow.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.TrackBarTempCorrLow_ValueChanged);
			this.TrackBarTempCorrHigh.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.TrackBarTempCorrHigh_ValueChanged);
			this.trackBarTempCorrSumLow.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.trackBarTempCorrSumLow_ValueChanged);
			this.trackBarTempCorrSumHigh.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.trackBarTempCorrSumHigh_ValueChanged);
			this.dataGridViewTemp.KeyDown += this.dataGridViewTemp_KeyDown;
			this.dataGridViewTemp.DoubleClick += this.dataGridViewTemp_DoubleClick;
			// 
			// tabPageOscilloscope: buttons on top, channel boxes G0..G11 (Gr* order) on the right
			// 
			this.ButtonGrStart = B(this.tabPageOscilloscope, "ButtonGrStart", 5, 3, 150, 34, this.ButtonGrStart_ClickButtonArea);
			this.ButtonGrStop = B(this.tabPageOscilloscope, "ButtonGrStop", 160, 3, 150, 34, this.ButtonGrStop_ClickButtonArea);
			this.ButtonOscMode = B(this.tabPageOscilloscope, "ButtonOscMode", 315, 3, 150, 34, this.ButtonOscMode_ClickButtonArea);
			this.ButtonOscMode.Text = "Mode";
			this.display = new GraphLib.PlotterDisplayEx();
			P(this.display, this.tabPageOscilloscope, "display", 0, 40, 1095, 676);
			CheckBox[] gc = new CheckBox[12];
			for (int i = 0; i < 12; i++)
			{
				gc[i] = new CheckBox();
				gc[i].Checked = true;
				P(gc[i], this.tabPageOscilloscope, "checkBoxG" + i, 1100, 45 + i * 28, 160, 24, fs);
			}
			this.checkBoxG0 = gc[0];
			this.checkBoxG1 = gc[1];
			this.checkBoxG2 = gc[2];
			this.checkBoxG3 = gc[3];
			this.checkBoxG4 = gc[4];
			this.checkBoxG5 = gc[5];
			this.checkBoxG6 = gc[6];
			this.checkBoxG7 = gc[7];
			this.checkBoxG8 = gc[8];
			this.checkBoxG9 = gc[9];
			this.checkBoxG10 = gc[10];
			this.checkBoxG11 = gc[11];
			// STFT/LTFT: shown only with OBD fuel trims; no SetNames caption.
			this.checkBoxG10.Text = "STFT";
			this.checkBoxG11.Text = "LTFT";
			this.checkBoxG10.Visible = false;
			this.checkBoxG11.Visible = false;
		}

		private global::CButtonLib.CButton buttonSAutoTuningN, buttonATNextN, buttonSave2N, buttonSaveN, buttonSaveHTN;
		private global::CButtonLib.CButton buttonSloadM, buttonSloadP, buttonM1loadM, buttonM1loadP, buttonM2loadM, buttonM2loadP, buttonM3loadM, buttonM3loadP;
		private global::CButtonLib.CButton buttonM4loadM, buttonM4loadP, buttonM5loadM, buttonM5loadP, buttonLloadM, buttonLloadP;
		private global::CButtonLib.CButton buttonRecordMAPN, buttonCalculateMAPN, roundButtonPAdd, ButtonDVPress, ButtonDVTemp, ButtonGrStart, ButtonGrStop, ButtonOscMode;
		private Label labelKoef, labelKoef2, labelMaxPetrolTime, labelMinPT, labelMaxPT, labelOldPetrol, labelNewPetrol, labelPTonP, labelPTonG;
		private Label LabelKoef0, LabelKoef5, LabelKoef10, LabelKoef15, LabelKoef20, LabelKoef25, LabelKoef31, labelMovingcoef;
		private Label labelMapUse, labelSequence, LabelG, LabelPAdd, labelPetrolAdd, labelWVPress;
		private CheckBox checkBoxHandTune, checkBoxG0, checkBoxG1, checkBoxG2, checkBoxG3, checkBoxG4, checkBoxG5, checkBoxG6, checkBoxG7, checkBoxG8, checkBoxG9, checkBoxG10, checkBoxG11;
		private gTrackBar.gTrackBar trackBarKoefN, TrackBarG, TrackBarPAdd, TrackBarPressCorrLow, TrackBarPressCorrHigh, TrackBarTempCorrLow, TrackBarTempCorrHigh;
		private gLabel.gLabel GlabelTempCorrSumLow, GlabelTempCorrSumHigh;
		private NumericUpDown numericUpDownMinPT, numericUpDownMaxPT, numericUpDownPPH, numericUpDownWorkPress;
		private GroupBox groupBoxDrivingMode1, groupBoxDrivingMode2, groupBoxPPH, groupBox14, groupBox5, groupBoxPCC, groupBoxTCC;
		private CheckedListBox checkedListBox3, checkedListBox4;
		private PictureBox pictureBoxGraph, pictureBoxStat;
		private VScrollBar vScrollBar1;
		private DataGridView dataGridView1, dataGridViewPressCorr, dataGridViewTempCorr, dataGridViewTemp;
		private RadioButton radioButtonPCC_off, radioButtonTCC_off;
		private GraphLib.PlotterDisplayEx display;
	}
}
