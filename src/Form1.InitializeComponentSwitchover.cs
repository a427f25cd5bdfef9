using System.Drawing;
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1
	{
		/// <summary>
		/// Switchover, Advanced and Advanced2 pages (the pages come from InitializeComponent). Values are
		/// set before the handlers are wired, so nothing is sent while the form is built.
		/// </summary>
		private void InitializeComponentSwitchover()
		{
			this.groupBoxRPMPtoG = new GroupBox();
			this.groupBoxRPMGtoP = new GroupBox();
			this.groupBoxRPMGtoPIdle = new GroupBox();
			this.groupBoxTimeCyl = new GroupBox();
			this.groupBoxTempSwitch = new GroupBox();
			this.groupBoxPressSwitch = new GroupBox();
			this.groupBoxDcold = new GroupBox();
			this.groupBoxDwarm = new GroupBox();
			this.groupBoxIgnGAS = new GroupBox();
			this.groupBoxTempGtoP = new GroupBox();
			this.groupBoxSecPPH = new GroupBox();
			this.groupBoxMilSecPPH = new GroupBox();
			this.groupBoxStartPulse = new GroupBox();
			this.groupBoxMinGASTime = new GroupBox();
			this.groupBoxMaxGASTime = new GroupBox();
			this.groupBoxPWM = new GroupBox();
			this.groupBoxOverlap = new GroupBox();
			this.groupBoxSLDelay = new GroupBox();
			this.groupBoxSelfCleaning = new GroupBox();
			this.groupBoxHtoS = new GroupBox();
			this.trackBarRPMPtoG = new gTrackBar.gTrackBar();
			this.trackBarRPMGtoP = new gTrackBar.gTrackBar();
			this.trackBarRPMGtoPIdle = new gTrackBar.gTrackBar();
			this.trackBarTimeCyl = new gTrackBar.gTrackBar();
			this.trackBarTempSwitch = new gTrackBar.gTrackBar();
			this.trackBarPressSwitch = new gTrackBar.gTrackBar();
			this.trackBarDcold = new gTrackBar.gTrackBar();
			this.trackBarDwarm = new gTrackBar.gTrackBar();
			this.trackBarIgnGAS = new gTrackBar.gTrackBar();
			this.trackBarTempGtoP = new gTrackBar.gTrackBar();
			this.trackBarSecPPH = new gTrackBar.gTrackBar();
			this.trackBarMilSecPPH = new gTrackBar.gTrackBar();
			this.trackBarStartPulse = new gTrackBar.gTrackBar();
			this.trackBarMinGASTime = new gTrackBar.gTrackBar();
			this.trackBarMaxGASTime = new gTrackBar.gTrackBar();
			this.trackBarPWM = new gTrackBar.gTrackBar();
			this.trackBarOverlap = new gTrackBar.gTrackBar();
			this.trackBarSLDelay = new gTrackBar.gTrackBar();
			this.trackBarSelfCleaning = new gTrackBar.gTrackBar();
			this.trackBarHtoS = new gTrackBar.gTrackBar();
			this.GlabelRPMPtoG = new gLabel.gLabel();
			this.GlabelRPMGtoP = new gLabel.gLabel();
			this.GlabelRPMGtoPIdle = new gLabel.gLabel();
			this.GlabelTimeCyl = new gLabel.gLabel();
			this.GlabelTempSwitch = new gLabel.gLabel();
			this.GlabelPressPr = new gLabel.gLabel();
			this.GlabelDcold = new gLabel.gLabel();
			this.GlabelDwarm = new gLabel.gLabel();
			this.GlabelIgnGAS = new gLabel.gLabel();
			this.GlabelTempGtoP = new gLabel.gLabel();
			this.GlabelSecPPH = new gLabel.gLabel();
			this.GlabelMilSecPPH = new gLabel.gLabel();
			this.GlabelStartPulse = new gLabel.gLabel();
			this.GlabelMinGASTime = new gLabel.gLabel();
			this.GlabelMaxGASTime = new gLabel.gLabel();
			this.GlabelPWM = new gLabel.gLabel();
			this.labelOverlap = new Label();
			this.labelSLDelay = new Label();
			this.GlabelSelfCleaning = new gLabel.gLabel();
			this.GlabelHtoS = new gLabel.gLabel();
			this.checkBoxBSPtoG = new CheckBox();
			this.checkBoxRPMGtoPLed = new CheckBox();
			this.checkBoxRPMGtoPIdleLed = new CheckBox();
			this.checkBoxBSHtoS = new CheckBox();
			this.checkBoxFG = new CheckBox();
			this.groupBoxPtoGdelay = new GroupBox();
			this.groupBoxGasPetrolLow = new GroupBox();
			this.radioButtonGPLowG = new RadioButton();
			this.radioButtonGPLowRtoP = new RadioButton();
			this.radioButtonGPLowP = new RadioButton();
			this.LabelGPLowRPM = new Label();
			this.numericUpDownGPLowRPM = new NumericUpDown();
			this.checkBoxPAddNoGas = new CheckBox();
			this.groupBoxGasPetrolHigh = new GroupBox();
			this.radioButtonGPHighG = new RadioButton();
			this.radioButtonGPHighPAdd = new RadioButton();
			this.radioButtonGPHighP = new RadioButton();
			this.LabelGPHighRPM = new Label();
			this.numericUpDownGPHighRPMfrom = new NumericUpDown();
			this.numericUpDownGPHighRPMto = new NumericUpDown();
			this.LabelGPHighRPMPtimePA = new Label();
			this.numericUpDownGPHighRPMPtimePA = new NumericUpDown();
			this.LabelGPHighRPMPA = new Label();
			this.numericUpDownGPHighRPMPA = new NumericUpDown();
			this.groupBoxTogether = new GroupBox();
			this.checkBoxTogether = new CheckBox();
			this.groupBoxCarsNoVac = new GroupBox();
			this.checkBoxCarsNoVac = new CheckBox();
			this.groupBoxSwtoPOpenPI = new GroupBox();
			this.checkBoxSwtoPOpenPI = new CheckBox();
			// 
			// Slider groups, 306x100 in a grid of 312x106: slider on the left, readout on the right.
			// Captions and readouts come from SetNames and the ValueChanged handlers.
			// 
			TabPage[] tp = { this.tabPageSwitchover, this.tabPageАdvanced, this.tabPageАdvanced2 };
			GroupBox[] tg = { this.groupBoxRPMPtoG, this.groupBoxRPMGtoP, this.groupBoxRPMGtoPIdle, this.groupBoxTimeCyl,
				this.groupBoxTempSwitch, this.groupBoxPressSwitch, this.groupBoxDcold, this.groupBoxDwarm,
				this.groupBoxIgnGAS, this.groupBoxTempGtoP, this.groupBoxSecPPH, this.groupBoxMilSecPPH,
				this.groupBoxStartPulse, this.groupBoxMinGASTime, this.groupBoxMaxGASTime, this.groupBoxPWM,
				this.groupBoxOverlap, this.groupBoxSLDelay, this.groupBoxSelfCleaning, this.groupBoxHtoS };
			gTrackBar.gTrackBar[] tb = { this.trackBarRPMPtoG, this.trackBarRPMGtoP, this.trackBarRPMGtoPIdle, this.trackBarTimeCyl,
				this.trackBarTempSwitch, this.trackBarPressSwitch, this.trackBarDcold, this.trackBarDwarm,
				this.trackBarIgnGAS, this.trackBarTempGtoP, this.trackBarSecPPH, this.trackBarMilSecPPH,
				this.trackBarStartPulse, this.trackBarMinGASTime, this.trackBarMaxGASTime, this.trackBarPWM,
				this.trackBarOverlap, this.trackBarSLDelay, this.trackBarSelfCleaning, this.trackBarHtoS };
			Control[] tr = { this.GlabelRPMPtoG, this.GlabelRPMGtoP, this.GlabelRPMGtoPIdle, this.GlabelTimeCyl,
				this.GlabelTempSwitch, this.GlabelPressPr, this.GlabelDcold, this.GlabelDwarm,
				this.GlabelIgnGAS, this.GlabelTempGtoP, this.GlabelSecPPH, this.GlabelMilSecPPH,
				this.GlabelStartPulse, this.GlabelMinGASTime, this.GlabelMaxGASTime, this.GlabelPWM,
				this.labelOverlap, this.labelSLDelay, this.GlabelSelfCleaning, this.GlabelHtoS };
			gTrackBar.gTrackBar.ValueChangedEventHandler[] th = { this.trackBarRPMPtoG_ValueChanged, this.trackBarRPMGtoP_ValueChanged,
				this.trackBarRPMGtoPIdle_ValueChanged, this.trackBarTimeCyl_ValueChanged, this.trackBarTempSwitch_ValueChanged,
				this.trackBarPressSwitch_ValueChanged, this.trackBarDcold_ValueChanged, this.trackBarDwarm_ValueChanged,
				this.trackBarIgnGAS_ValueChanged, this.trackBarTempGtoP_ValueChanged, this.trackBarSecPPH_ValueChanged,
				this.trackBarMilSecPPH_ValueChanged, this.trackBarStartPulse_ValueChanged, this.trackBarMinGASTime_ValueChanged,
				this.trackBarMaxGASTime_ValueChanged, this.trackBarPWM_ValueChanged, this.trackBarOverlap_ValueChanged,
				this.trackBarSLDelay_ValueChanged, this.trackBarSelfCleaning_ValueChanged, this.trackBarHtoS_ValueChanged };
			// MaxValue, MinValue, Value, page, column, row. Value = the program's default settings (ButtonDefault).
			int[,] tv = {
				{ 50, 10, 50, 0, 0, 0 },	// RPMPtoG: x100 rpm, Max = off; 1000..4900 rpm chosen
				{ 80, 10, 80, 0, 1, 0 },	// RPMGtoP: x100 rpm, Max = off; 1000..7900 rpm chosen
				{ 40, 10, 40, 0, 2, 0 },	// RPMGtoPIdle: x50 rpm, Max = off; 500..1950 rpm chosen
				{ 20, 1, 3, 0, 3, 0 },		// TimeCyl: s, Max = off; 1..19 s chosen
				{ 80, 10, 40, 0, 0, 1 },	// TempSwitch: degC, holds the fallback 40; 10..80 chosen
				{ 120, 4, 29, 0, 1, 1 },	// PressSwitch: raw byte; 0.1..3.0 bar at PressRange 6.375 chosen
				{ 30, 1, 5, 0, 2, 1 },		// Dcold: s, holds the fallback 5; 1..30 chosen
				{ 30, 1, 2, 0, 3, 1 },		// Dwarm: s, holds the fallback 3; 1..30 chosen
				{ 80, 0, 80, 0, 0, 2 },		// IgnGAS: degC, Max = off; Min 0 as file and RX read a byte; Max 80 chosen
				{ 60, -20, 0, 0, 1, 2 },	// TempGtoP: degC signed, Min = off; -20..60 chosen
				{ 60, 0, 0, 0, 2, 2 },		// SecPPH: s, 0 = off; Max 60 chosen
				{ 99, 0, 0, 0, 3, 2 },		// MilSecPPH: 0.1 ms, Min = off; Max 99 = longest StrMS01 text (9.9 ms)
				{ 99, 10, 42, 1, 0, 0 },	// StartPulse: 0.1 ms, holds 30..42 and 38; 1.0..9.9 ms chosen (StrMS01)
				{ 99, 0, 0, 1, 1, 0 },		// MinGASTime: 0.1 ms, Min = off; Max 99 as MilSecPPH
				{ 100, 20, 60, 1, 2, 0 },	// MaxGASTime: 0.5 ms, Max = off; 10..49.5 ms chosen
				{ 100, 20, 40, 1, 3, 0 },	// PWM: %, holds the fallback 40; 20..100 chosen
				{ 250, 0, 250, 2, 0, 0 },	// Overlap: 10 ms, RX clamps to 250
				{ 8, 1, 4, 2, 1, 0 },		// SLDelay: 2^(v-1) s, 1 = 1 s; Max 8 (128 s) chosen
				{ 60, 0, 0, 2, 2, 0 },		// SelfCleaning: minutes, 0 = off; Max 60 chosen
				{ 100, 0, 0, 2, 3, 0 } };	// HtoS: x10 hours, Min = off; Max 100 (1000 h) chosen
			for (int i = 0; i < tb.Length; i++)
			{
				tb[i].Location = new Point(6, 16);
				tb[i].Size = new Size(200, 58);
				tb[i].MaxValue = tv[i, 0];
				tb[i].MinValue = tv[i, 1];
				tb[i].Value = tv[i, 2];
				tb[i].TabIndex = 0;
				tb[i].ValueChanged += th[i];
				tr[i].Location = new Point(210, 40);
				tr[i].Size = new Size(90, 20);
				tg[i].Controls.Add(tb[i]);
				tg[i].Controls.Add(tr[i]);
				tg[i].Location = new Point(6 + tv[i, 4] * 312, 6 + tv[i, 5] * 106);
				tg[i].Size = new Size(306, 100);
				tg[i].TabIndex = i;
				tp[tv[i, 3]].Controls.Add(tg[i]);
			}
			// Readouts of the start values that neither SetNames nor the read-back writes (0x36 = 250, 0x48 = 0)
			this.labelOverlap.Text = "2.50 Sec";
			this.GlabelTempGtoP.Text = "0°C";
			// 
			// Check boxes under a slider (BSPtoG/BSHtoS are shown only by Check_Error_File)
			// 
			CheckBox[] tc = { this.checkBoxBSPtoG, this.checkBoxRPMGtoPLed, this.checkBoxRPMGtoPIdleLed, this.checkBoxBSHtoS };
			GroupBox[] tcg = { this.groupBoxRPMPtoG, this.groupBoxRPMGtoP, this.groupBoxRPMGtoPIdle, this.groupBoxHtoS };
			for (int i = 0; i < tc.Length; i++)
			{
				tc[i].Location = new Point(6, 76);
				tc[i].Size = new Size(294, 20);
				tc[i].TabIndex = 1;
				tcg[i].Controls.Add(tc[i]);
			}
			this.checkBoxBSPtoG.Visible = false;
			this.checkBoxBSHtoS.Visible = false;
			this.checkBoxBSPtoG.CheckedChanged += new System.EventHandler(this.checkBoxBSPtoG_CheckedChanged);
			this.checkBoxRPMGtoPLed.CheckedChanged += new System.EventHandler(this.checkBoxRPMGtoPLed_CheckedChanged);
			this.checkBoxRPMGtoPIdleLed.CheckedChanged += new System.EventHandler(this.checkBoxRPMGtoPIdleLed_CheckedChanged);
			this.checkBoxBSHtoS.CheckedChanged += new System.EventHandler(this.checkBoxBSHtoS_CheckedChanged);
			// 
			// groupBoxPtoGdelay (shown instead of the temperature groups when the reducer sends its table)
			// 
			this.groupBoxPtoGdelay.Location = new Point(6, 324);
			this.groupBoxPtoGdelay.Name = "groupBoxPtoGdelay";
			this.groupBoxPtoGdelay.Size = new Size(618, 200);
			this.groupBoxPtoGdelay.TabIndex = 20;
			this.groupBoxPtoGdelay.TabStop = false;
			// 
			// groupBoxGasPetrolLow (own radio group)
			// 
			RadioButton[] rl = { this.radioButtonGPLowG, this.radioButtonGPLowRtoP, this.radioButtonGPLowP, this.radioButtonGPHighG, this.radioButtonGPHighPAdd, this.radioButtonGPHighP };
			for (int i = 0; i < rl.Length; i++)
			{
				rl[i].ForeColor = SystemColors.Highlight;
				rl[i].Location = new Point(8, 16 + (i % 3) * 22);
				rl[i].Size = new Size(290, 22);
				rl[i].TabIndex = i % 3;
				(i < 3 ? this.groupBoxGasPetrolLow : this.groupBoxGasPetrolHigh).Controls.Add(rl[i]);
			}
			this.radioButtonGPLowG.CheckedChanged += new System.EventHandler(this.radioButtonGPLowG_CheckedChanged);
			this.radioButtonGPLowRtoP.CheckedChanged += new System.EventHandler(this.radioButtonGPLowRtoP_CheckedChanged);
			this.radioButtonGPLowP.CheckedChanged += new System.EventHandler(this.radioButtonGPLowP_CheckedChanged);
			this.LabelGPLowRPM.Location = new Point(8, 86);
			this.LabelGPLowRPM.Name = "LabelGPLowRPM";
			this.LabelGPLowRPM.Size = new Size(200, 40);
			this.numericUpDownGPLowRPM.Increment = 10;
			this.numericUpDownGPLowRPM.Location = new Point(214, 92);
			this.numericUpDownGPLowRPM.Maximum = 1100;
			this.numericUpDownGPLowRPM.Name = "numericUpDownGPLowRPM";
			this.numericUpDownGPLowRPM.Size = new Size(80, 20);
			this.numericUpDownGPLowRPM.TabIndex = 3;
			this.numericUpDownGPLowRPM.ValueChanged += new System.EventHandler(this.numericUpDownGPLowRPM_ValueChanged);
			this.checkBoxPAddNoGas.ForeColor = SystemColors.Highlight;
			this.checkBoxPAddNoGas.Location = new Point(8, 134);
			this.checkBoxPAddNoGas.Name = "checkBoxPAddNoGas";
			this.checkBoxPAddNoGas.Size = new Size(290, 40);
			this.checkBoxPAddNoGas.TabIndex = 4;
			this.checkBoxPAddNoGas.CheckedChanged += new System.EventHandler(this.checkBoxPAddNoGas_CheckedChanged);
			this.groupBoxGasPetrolLow.Controls.Add(this.LabelGPLowRPM);
			this.groupBoxGasPetrolLow.Controls.Add(this.numericUpDownGPLowRPM);
			this.groupBoxGasPetrolLow.Controls.Add(this.checkBoxPAddNoGas);
			this.groupBoxGasPetrolLow.Location = new Point(630, 324);
			this.groupBoxGasPetrolLow.Name = "groupBoxGasPetrolLow";
			this.groupBoxGasPetrolLow.Size = new Size(306, 200);
			this.groupBoxGasPetrolLow.TabIndex = 21;
			this.groupBoxGasPetrolLow.TabStop = false;
			// 
			// groupBoxGasPetrolHigh (own radio group); start values = the RX fallbacks (90*50, 180*50, 15, 2.0)
			// 
			this.radioButtonGPHighG.CheckedChanged += new System.EventHandler(this.radioButtonGPHighG_CheckedChanged);
			this.radioButtonGPHighPAdd.CheckedChanged += new System.EventHandler(this.radioButtonGPHighPAdd_CheckedChanged);
			this.radioButtonGPHighP.CheckedChanged += new System.EventHandler(this.radioButtonGPHighP_CheckedChanged);
			this.LabelGPHighRPM.Location = new Point(8, 86);
			this.LabelGPHighRPM.Name = "LabelGPHighRPM";
			this.LabelGPHighRPM.Size = new Size(290, 20);
			this.numericUpDownGPHighRPMfrom.Increment = 50;
			this.numericUpDownGPHighRPMfrom.Location = new Point(8, 108);
			this.numericUpDownGPHighRPMfrom.Maximum = 12000;
			this.numericUpDownGPHighRPMfrom.Minimum = 100;
			this.numericUpDownGPHighRPMfrom.Name = "numericUpDownGPHighRPMfrom";
			this.numericUpDownGPHighRPMfrom.Size = new Size(80, 20);
			this.numericUpDownGPHighRPMfrom.TabIndex = 3;
			this.numericUpDownGPHighRPMfrom.Value = 4500;
			this.numericUpDownGPHighRPMfrom.ValueChanged += new System.EventHandler(this.numericUpDownGPHighRPMfrom_ValueChanged);
			this.numericUpDownGPHighRPMto.Increment = 50;
			this.numericUpDownGPHighRPMto.Location = new Point(100, 108);
			this.numericUpDownGPHighRPMto.Maximum = 12000;
			this.numericUpDownGPHighRPMto.Minimum = 100;
			this.numericUpDownGPHighRPMto.Name = "numericUpDownGPHighRPMto";
			this.numericUpDownGPHighRPMto.Size = new Size(80, 20);
			this.numericUpDownGPHighRPMto.TabIndex = 4;
			this.numericUpDownGPHighRPMto.Value = 9000;
			this.numericUpDownGPHighRPMto.ValueChanged += new System.EventHandler(this.numericUpDownGPHighRPMto_ValueChanged);
			this.LabelGPHighRPMPtimePA.Location = new Point(8, 136);
			this.LabelGPHighRPMPtimePA.Name = "LabelGPHighRPMPtimePA";
			this.LabelGPHighRPMPtimePA.Size = new Size(200, 40);
			this.numericUpDownGPHighRPMPtimePA.DecimalPlaces = 1;
			this.numericUpDownGPHighRPMPtimePA.Increment = 0.1M;
			this.numericUpDownGPHighRPMPtimePA.Location = new Point(214, 142);
			this.numericUpDownGPHighRPMPtimePA.Maximum = 25;
			this.numericUpDownGPHighRPMPtimePA.Name = "numericUpDownGPHighRPMPtimePA";
			this.numericUpDownGPHighRPMPtimePA.Size = new Size(80, 20);
			this.numericUpDownGPHighRPMPtimePA.TabIndex = 5;
			this.numericUpDownGPHighRPMPtimePA.Value = 15;
			this.numericUpDownGPHighRPMPtimePA.ValueChanged += new System.EventHandler(this.numericUpDownGPHighRPMPtimePA_ValueChanged);
			this.LabelGPHighRPMPA.Location = new Point(8, 184);
			this.LabelGPHighRPMPA.Name = "LabelGPHighRPMPA";
			this.LabelGPHighRPMPA.Size = new Size(200, 40);
			this.numericUpDownGPHighRPMPA.DecimalPlaces = 1;
			this.numericUpDownGPHighRPMPA.Increment = 0.1M;
			this.numericUpDownGPHighRPMPA.Location = new Point(214, 190);
			this.numericUpDownGPHighRPMPA.Maximum = 25;
			this.numericUpDownGPHighRPMPA.Name = "numericUpDownGPHighRPMPA";
			this.numericUpDownGPHighRPMPA.Size = new Size(80, 20);
			this.numericUpDownGPHighRPMPA.TabIndex = 6;
			this.numericUpDownGPHighRPMPA.Value = 2;
			this.numericUpDownGPHighRPMPA.ValueChanged += new System.EventHandler(this.numericUpDownGPHighRPMPA_ValueChanged);
			this.groupBoxGasPetrolHigh.Controls.Add(this.LabelGPHighRPM);
			this.groupBoxGasPetrolHigh.Controls.Add(this.numericUpDownGPHighRPMfrom);
			this.groupBoxGasPetrolHigh.Controls.Add(this.numericUpDownGPHighRPMto);
			this.groupBoxGasPetrolHigh.Controls.Add(this.LabelGPHighRPMPtimePA);
			this.groupBoxGasPetrolHigh.Controls.Add(this.numericUpDownGPHighRPMPtimePA);
			this.groupBoxGasPetrolHigh.Controls.Add(this.LabelGPHighRPMPA);
			this.groupBoxGasPetrolHigh.Controls.Add(this.numericUpDownGPHighRPMPA);
			this.groupBoxGasPetrolHigh.Location = new Point(942, 324);
			this.groupBoxGasPetrolHigh.Name = "groupBoxGasPetrolHigh";
			this.groupBoxGasPetrolHigh.Size = new Size(306, 232);
			this.groupBoxGasPetrolHigh.TabIndex = 22;
			this.groupBoxGasPetrolHigh.TabStop = false;
			this.tabPageSwitchover.Controls.Add(this.groupBoxPtoGdelay);
			this.tabPageSwitchover.Controls.Add(this.groupBoxGasPetrolLow);
			this.tabPageSwitchover.Controls.Add(this.groupBoxGasPetrolHigh);
			// 
			// checkBoxFG (Advanced)
			// 
			this.checkBoxFG.Location = new Point(12, 112);
			this.checkBoxFG.Name = "checkBoxFG";
			this.checkBoxFG.Size = new Size(294, 24);
			this.checkBoxFG.TabIndex = 20;
			this.checkBoxFG.CheckedChanged += new System.EventHandler(this.checkBoxFG_CheckedChanged);
			this.tabPageАdvanced.Controls.Add(this.checkBoxFG);
			// 
			// Advanced2: one check box per captioned group (they share caption key 99); CarsNoVac and
			// SwtoPOpenPI are shown only by the device or a 1.18 file
			// 
			GroupBox[] og = { this.groupBoxTogether, this.groupBoxCarsNoVac, this.groupBoxSwtoPOpenPI };
			CheckBox[] oc = { this.checkBoxTogether, this.checkBoxCarsNoVac, this.checkBoxSwtoPOpenPI };
			for (int i = 0; i < og.Length; i++)
			{
				oc[i].Location = new Point(8, 18);
				oc[i].Size = new Size(290, 24);
				oc[i].TabIndex = 0;
				og[i].Controls.Add(oc[i]);
				og[i].Location = new Point(6 + i * 312, 112);
				og[i].Size = new Size(306, 50);
				og[i].TabIndex = 20 + i;
				og[i].TabStop = false;
				this.tabPageАdvanced2.Controls.Add(og[i]);
			}
			this.groupBoxCarsNoVac.Visible = false;
			this.groupBoxSwtoPOpenPI.Visible = false;
			this.checkBoxTogether.CheckedChanged += new System.EventHandler(this.checkBoxTogether_CheckedChanged);
			this.checkBoxCarsNoVac.CheckedChanged += new System.EventHandler(this.checkBoxCarsNoVac_CheckedChanged);
			this.checkBoxSwtoPOpenPI.CheckedChanged += new System.EventHandler(this.checkBoxSwtoPOpenPI_CheckedChanged);
		}

		private System.Windows.Forms.GroupBox groupBoxRPMPtoG;
		private System.Windows.Forms.GroupBox groupBoxRPMGtoP;
		private System.Windows.Forms.GroupBox groupBoxRPMGtoPIdle;
		private System.Windows.Forms.GroupBox groupBoxTimeCyl;
		private System.Windows.Forms.GroupBox groupBoxTempSwitch;
		private System.Windows.Forms.GroupBox groupBoxPressSwitch;
		private System.Windows.Forms.GroupBox groupBoxDcold;
		private System.Windows.Forms.GroupBox groupBoxDwarm;
		private System.Windows.Forms.GroupBox groupBoxIgnGAS;
		private System.Windows.Forms.GroupBox groupBoxTempGtoP;
		private System.Windows.Forms.GroupBox groupBoxSecPPH;
		private System.Windows.Forms.GroupBox groupBoxMilSecPPH;
		private System.Windows.Forms.GroupBox groupBoxStartPulse;
		private System.Windows.Forms.GroupBox groupBoxMinGASTime;
		private System.Windows.Forms.GroupBox groupBoxMaxGASTime;
		private System.Windows.Forms.GroupBox groupBoxPWM;
		private System.Windows.Forms.GroupBox groupBoxOverlap;
		private System.Windows.Forms.GroupBox groupBoxSLDelay;
		private System.Windows.Forms.GroupBox groupBoxSelfCleaning;
		private System.Windows.Forms.GroupBox groupBoxHtoS;
		private gLabel.gLabel GlabelRPMPtoG;
		private gLabel.gLabel GlabelRPMGtoP;
		private gLabel.gLabel GlabelRPMGtoPIdle;
		private gLabel.gLabel GlabelTimeCyl;
		private gLabel.gLabel GlabelTempSwitch;
		private gLabel.gLabel GlabelPressPr;
		private gLabel.gLabel GlabelDcold;
		private gLabel.gLabel GlabelDwarm;
		private gLabel.gLabel GlabelIgnGAS;
		private gLabel.gLabel GlabelTempGtoP;
		private gLabel.gLabel GlabelSecPPH;
		private gLabel.gLabel GlabelMilSecPPH;
		private gLabel.gLabel GlabelStartPulse;
		private gLabel.gLabel GlabelMinGASTime;
		private gLabel.gLabel GlabelMaxGASTime;
		private gLabel.gLabel GlabelPWM;
		private System.Windows.Forms.Label labelOverlap;
		private System.Windows.Forms.Label labelSLDelay;
		private gLabel.gLabel GlabelSelfCleaning;
		private gLabel.gLabel GlabelHtoS;
		private System.Windows.Forms.CheckBox checkBoxRPMGtoPLed;
		private System.Windows.Forms.CheckBox checkBoxRPMGtoPIdleLed;
		private System.Windows.Forms.GroupBox groupBoxPtoGdelay;
		private System.Windows.Forms.GroupBox groupBoxGasPetrolLow;
		private System.Windows.Forms.Label LabelGPLowRPM;
		private System.Windows.Forms.GroupBox groupBoxGasPetrolHigh;
		private System.Windows.Forms.Label LabelGPHighRPM;
		private System.Windows.Forms.Label LabelGPHighRPMPtimePA;
		private System.Windows.Forms.Label LabelGPHighRPMPA;
		private System.Windows.Forms.GroupBox groupBoxTogether;
		private System.Windows.Forms.GroupBox groupBoxCarsNoVac;
		private System.Windows.Forms.GroupBox groupBoxSwtoPOpenPI;
	}
}
