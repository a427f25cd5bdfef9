using System.Drawing;
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new TabControl();
			this.tabPageSetup = new TabPage();
			this.tabPageSwitchover = new TabPage();
			this.tabPageAT = new TabPage();
			this.tabPageFT = new TabPage();
			this.tabPageMap = new TabPage();
			this.tabPageDiagnostics = new TabPage();
			this.tabPageSys_Errors = new TabPage();
			this.tabPageOBD_Errors = new TabPage();
			this.tabPageАdvanced = new TabPage();
			this.tabPageАdvanced2 = new TabPage();
			this.tabPageDB = new TabPage();
			this.tabPageCorrections = new TabPage();
			this.tabPageOscilloscope = new TabPage();
			this.timer1 = new Timer(this.components);
			this.toolTip1 = new ToolTip(this.components);
			this.toolTip2 = new ToolTip(this.components);
			this.openFileDialogAD = new OpenFileDialog();
			this.saveFileDialogAD = new SaveFileDialog();
			this.groupBox2 = new GroupBox();
			this.GlabelRPMText = new gLabel.gLabel();
			this.GlabelRPM = new gLabel.gLabel();
			this.GlabelPTText = new gLabel.gLabel();
			this.GlabelBenzinInjTime = new gLabel.gLabel();
			this.GlabelGTText = new gLabel.gLabel();
			this.GlabelLPGInjTime = new gLabel.gLabel();
			this.GlabelReducerTText = new gLabel.gLabel();
			this.GlabelTempIzp = new gLabel.gLabel();
			this.GlabelRailTText = new gLabel.gLabel();
			this.GlabelTempReika = new gLabel.gLabel();
			this.GlabelGasPrText = new gLabel.gLabel();
			this.GlabelGasPr = new gLabel.gLabel();
			this.GlabelMAPText = new gLabel.gLabel();
			this.GlabelMAP = new gLabel.gLabel();
			this.GlabelDiffPrText = new gLabel.gLabel();
			this.GlabelDiffPr = new gLabel.gLabel();
			this.GlabelBatteryVoltageText = new gLabel.gLabel();
			this.GlabelBatteryVoltage = new gLabel.gLabel();
			this.labelLambdaText = new Label();
			this.labelLambdaV = new Label();
			this.labelTempECU = new Label();
			this.label_LowPr = new Label();
			this.doaLabelGASLevel = new DOALibrary.DOALabel();
			this.doaLabelBENZINLevel = new DOALibrary.DOALabel();
			this.pictureBoxLPG = new PictureBox();
			this.pictureBoxBENZIN = new PictureBox();
			this.ButtonPetrol = new global::CButtonLib.CButton();
			this.ButtonGAS = new global::CButtonLib.CButton();
			this.ButtonFGAS = new global::CButtonLib.CButton();
			this.ButtonGASValve = new global::CButtonLib.CButton();
			this.LabelComm = new DOALibrary.DOALabel();
			this.pictureBoxComm = new PictureBox();
			this.doaLabelSV = new DOALibrary.DOALabel();
			this.LabelSV = new Label();
			this.doaLabelHV = new DOALibrary.DOALabel();
			this.LabelHV = new Label();
			this.buttonCalibrate = new Button();
			this.linkLabel1 = new LinkLabel();
			this.ButtonCOMLang = new global::CButtonLib.CButton();
			this.ButtonDefault = new global::CButtonLib.CButton();
			this.cButtonUpdate = new global::CButtonLib.CButton();
			this.ButtonNozzlesCalc = new global::CButtonLib.CButton();
			this.buttonHelp = new Button();
			this.buttonDemo = new Button();
			this.pictureBoxLambda = new PictureBox();
			this.labelLambda = new Label();
			this.labelFuelType = new Label();
			this.comboBoxFuelType = new DropDownContainer.DropDownContainer();
			this.radioButtonLPG = new RadioButton();
			this.radioButtonCNG = new RadioButton();
			this.labelBrCyl = new Label();
			this.comboBoxCyl = new DropDownContainer.DropDownContainer();
			this.radioButtonCyl3 = new RadioButton();
			this.radioButtonCyl4 = new RadioButton();
			this.radioButtonCyl5 = new RadioButton();
			this.radioButtonCyl6 = new RadioButton();
			this.radioButtonCyl8 = new RadioButton();
			this.labelPower = new Label();
			this.comboBoxPower = new DropDownContainer.DropDownContainer();
			this.radioButton70hp = new RadioButton();
			this.radioButton100hp = new RadioButton();
			this.radioButton150hp = new RadioButton();
			this.radioButton200hp = new RadioButton();
			this.radioButton250hp = new RadioButton();
			this.radioButton300hp = new RadioButton();
			this.radioButton350hp = new RadioButton();
			this.labelRail = new Label();
			this.comboBoxRail = new DropDownContainer.DropDownContainer();
			this.radioButtonRAIL3 = new RadioButton();
			this.radioButtonRAIL2 = new RadioButton();
			this.radioButtonRAIL15 = new RadioButton();
			this.radioButtonRAIL1 = new RadioButton();
			this.radioButtonMATRIX = new RadioButton();
			this.radioButtonSIGMA3 = new RadioButton();
			this.radioButtonHORIZON = new RadioButton();
			this.radioButtonDELTA3 = new RadioButton();
			this.radioButtonNIGS4 = new RadioButton();
			this.radioButtonH2000 = new RadioButton();
			this.radioButtonH2002 = new RadioButton();
			this.radioButtonH2003 = new RadioButton();
			this.radioButtonAS20 = new RadioButton();
			this.radioButtonAS15 = new RadioButton();
			this.radioButtonBarracuda = new RadioButton();
			this.labelReducer = new Label();
			this.comboBoxReducer = new DropDownContainer.DropDownContainer();
			this.radioButtonGAMA01 = new RadioButton();
			this.radioButtonTOMASSETO = new RadioButton();
			this.radioButtonMOTOR = new RadioButton();
			this.radioButtonBRC = new RadioButton();
			this.radioButtonROMANO = new RadioButton();
			this.radioButtonZAVOLI = new RadioButton();
			this.radioButtonVIKARS = new RadioButton();
			this.radioButtonREG = new RadioButton();
			this.radioButtonAGI = new RadioButton();
			this.radioButtonRUNO = new RadioButton();
			this.radioButtonRDUE = new RadioButton();
			this.labelLambdaType = new Label();
			this.comboBoxLambdaType = new DropDownContainer.DropDownContainer();
			this.radioButtonLambda0 = new RadioButton();
			this.radioButtonLambda1 = new RadioButton();
			this.radioButtonLambda2 = new RadioButton();
			this.radioButtonLambda3 = new RadioButton();
			this.radioButtonLambda4 = new RadioButton();
			this.labelTempSens = new Label();
			this.comboBoxTempS = new DropDownContainer.DropDownContainer();
			this.radioButton15K = new RadioButton();
			this.radioButton47K = new RadioButton();
			this.radioButton10K = new RadioButton();
			this.labelPressureSensor = new Label();
			this.comboBoxPressureSensor = new DropDownContainer.DropDownContainer();
			this.radioButtonVPS1 = new RadioButton();
			this.radioButtonVPS2 = new RadioButton();
			this.radioButtonVPS3 = new RadioButton();
			this.radioButtonVPS4 = new RadioButton();
			this.radioButtonVPS5 = new RadioButton();
			this.radioButtonVPS6 = new RadioButton();
			this.radioButtonVPS7 = new RadioButton();
			this.labelSensorLevel = new Label();
			this.comboBoxSensorLevel = new DropDownContainer.DropDownContainer();
			this.radioButtonSL0 = new RadioButton();
			this.radioButtonSL1 = new RadioButton();
			this.radioButtonSL2 = new RadioButton();
			this.radioButtonSL3 = new RadioButton();
			this.radioButtonSL4 = new RadioButton();
			this.radioButtonSL5 = new RadioButton();
			this.radioButtonSL6 = new RadioButton();
			this.radioButtonSL7 = new RadioButton();
			this.radioButtonSL8 = new RadioButton();
			this.labelCurrentLevel = new Label();
			this.labelCurrentLevelShow = new Label();
			this.doaLabelOneFour = new DOALibrary.DOALabel();
			this.doaLabelTwoFour = new DOALibrary.DOALabel();
			this.doaLabelThreeFour = new DOALibrary.DOALabel();
			this.doaLabelFourFour = new DOALibrary.DOALabel();
			this.checkBoxLowRes = new CheckBox();
			this.groupBoxLevelReferences = new GroupBox();
			this.labelReserve = new Label();
			this.trackBarReserve = new gTrackBar.gTrackBar();
			this.labelReserveShow = new Label();
			this.trackBarOneFour = new gTrackBar.gTrackBar();
			this.labelOneFourShow = new Label();
			this.trackBarTwoFour = new gTrackBar.gTrackBar();
			this.labelTwoFourShow = new Label();
			this.trackBarThreeFour = new gTrackBar.gTrackBar();
			this.labelThreeFourShow = new Label();
			this.checkBoxRPM2 = new CheckBox();
			this.buttonPressTypeN = new global::CButtonLib.CButton();
			this.groupBoxUsingCable = new GroupBox();
			this.cButtonUsingCable = new global::CButtonLib.CButton();
			this.panel10 = new Panel();
			this.tabControl1.SuspendLayout();
			this.tabPageSetup.SuspendLayout();
			this.tabPageSwitchover.SuspendLayout();
			this.tabPageAT.SuspendLayout();
			this.tabPageFT.SuspendLayout();
			this.tabPageMap.SuspendLayout();
			this.tabPageDiagnostics.SuspendLayout();
			this.tabPageSys_Errors.SuspendLayout();
			this.tabPageOBD_Errors.SuspendLayout();
			this.tabPageАdvanced.SuspendLayout();
			this.tabPageАdvanced2.SuspendLayout();
			this.tabPageDB.SuspendLayout();
			this.tabPageCorrections.SuspendLayout();
			this.tabPageOscilloscope.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxLevelReferences.SuspendLayout();
			this.groupBoxUsingCable.SuspendLayout();
			this.SuspendLayout();
			#region tabControl1, components
			TabPage[] pages = { this.tabPageSetup, this.tabPageSwitchover, this.tabPageAT, this.tabPageFT, this.tabPageMap, this.tabPageDiagnostics, this.tabPageSys_Errors, this.tabPageOBD_Errors, this.tabPageАdvanced, this.tabPageАdvanced2, this.tabPageDB, this.tabPageCorrections, this.tabPageOscilloscope };
			for (int i = 0; i < pages.Length; i++)
			{
				pages[i].Location = new Point(4, 22);
				pages[i].Size = new Size(1262, 716);
				pages[i].UseVisualStyleBackColor = true;
				this.tabControl1.Controls.Add(pages[i]);
			}
			this.tabControl1.Location = new Point(0, 248);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new Size(1270, 742);
			this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
			this.timer1.Interval = 100;
			this.timer1.Enabled = true;
			this.timer1.Tick += this.timer1_Tick;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.Popup += this.toolTip1_Popup;
			this.toolTip1.Draw += this.toolTip1_Draw;
			#endregion
			this.InitializeComponentSwitchover();
			this.InitializeComponentTuning();
			this.InitializeComponentDiagnostics();
			#region top band
			this.groupBox2.Location = new Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(1270, 245);
			this.groupBox2.TabStop = false;
			Label[] gaugeCaps = { this.GlabelRPMText, this.GlabelPTText, this.GlabelGTText, this.GlabelReducerTText, this.GlabelRailTText, this.GlabelGasPrText, this.GlabelMAPText, this.GlabelDiffPrText, this.GlabelBatteryVoltageText, this.labelLambdaText };
			Label[] gauges = { this.GlabelRPM, this.GlabelBenzinInjTime, this.GlabelLPGInjTime, this.GlabelTempIzp, this.GlabelTempReika, this.GlabelGasPr, this.GlabelMAP, this.GlabelDiffPr, this.GlabelBatteryVoltage, this.labelLambdaV };
			for (int i = 0; i < gauges.Length; i++)
			{
				gaugeCaps[i].Location = new Point(6 + i / 5 * 240, 17 + i % 5 * 26);
				gaugeCaps[i].Size = new Size(125, 20);
				this.groupBox2.Controls.Add(gaugeCaps[i]);
				gauges[i].Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
				gauges[i].Location = new Point(133 + i / 5 * 240, 14 + i % 5 * 26);
				gauges[i].Size = new Size(108, 24);
				this.groupBox2.Controls.Add(gauges[i]);
			}
			this.labelTempECU.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.labelTempECU.Location = new Point(6, 144);
			this.labelTempECU.Name = "labelTempECU";
			this.labelTempECU.Size = new Size(100, 24);
			this.groupBox2.Controls.Add(this.labelTempECU);
			this.label_LowPr.ForeColor = Color.Red;
			this.label_LowPr.Location = new Point(246, 147);
			this.label_LowPr.Name = "label_LowPr";
			this.label_LowPr.Size = new Size(234, 20);
			this.groupBox2.Controls.Add(this.label_LowPr);
			this.doaLabelGASLevel.Location = new Point(6, 174);
			this.doaLabelGASLevel.Name = "doaLabelGASLevel";
			this.doaLabelGASLevel.Size = new Size(110, 28);
			this.doaLabelGASLevel.Text = "Gas";
			this.groupBox2.Controls.Add(this.doaLabelGASLevel);
			this.doaLabelBENZINLevel.Location = new Point(122, 174);
			this.doaLabelBENZINLevel.Name = "doaLabelBENZINLevel";
			this.doaLabelBENZINLevel.Size = new Size(110, 28);
			this.doaLabelBENZINLevel.Text = "Petrol";
			this.groupBox2.Controls.Add(this.doaLabelBENZINLevel);
			this.pictureBoxLPG.BackColor = Color.DodgerBlue;
			this.pictureBoxLPG.Location = new Point(246, 174);
			this.pictureBoxLPG.Name = "pictureBoxLPG";
			this.pictureBoxLPG.Size = new Size(28, 28);
			this.groupBox2.Controls.Add(this.pictureBoxLPG);
			this.pictureBoxBENZIN.BackColor = Color.Gold;
			this.pictureBoxBENZIN.Location = new Point(282, 174);
			this.pictureBoxBENZIN.Name = "pictureBoxBENZIN";
			this.pictureBoxBENZIN.Size = new Size(28, 28);
			this.groupBox2.Controls.Add(this.pictureBoxBENZIN);
			this.ButtonPetrol.Location = new Point(488, 14);
			this.ButtonPetrol.Name = "ButtonPetrol";
			this.ButtonPetrol.Size = new Size(110, 34);
			this.groupBox2.Controls.Add(this.ButtonPetrol);
			this.ButtonPetrol.ClickButtonArea += this.ButtonPetrol_ClickButtonArea;
			this.ButtonGAS.Location = new Point(602, 14);
			this.ButtonGAS.Name = "ButtonGAS";
			this.ButtonGAS.Size = new Size(110, 34);
			this.groupBox2.Controls.Add(this.ButtonGAS);
			this.ButtonGAS.ClickButtonArea += this.ButtonGAS_ClickButtonArea;
			this.ButtonFGAS.Location = new Point(716, 14);
			this.ButtonFGAS.Name = "ButtonFGAS";
			this.ButtonFGAS.Size = new Size(110, 34);
			this.groupBox2.Controls.Add(this.ButtonFGAS);
			this.ButtonFGAS.ClickButtonArea += this.ButtonFGAS_ClickButtonArea;
			this.ButtonGASValve.Location = new Point(488, 52);
			this.ButtonGASValve.Name = "ButtonGASValve";
			this.ButtonGASValve.Size = new Size(224, 34);
			this.groupBox2.Controls.Add(this.ButtonGASValve);
			this.ButtonGASValve.ClickButtonArea += this.ButtonGASValve_ClickButtonArea;
			this.LabelComm.Location = new Point(716, 56);
			this.LabelComm.Name = "LabelComm";
			this.LabelComm.Size = new Size(84, 26);
			this.groupBox2.Controls.Add(this.LabelComm);
			this.pictureBoxComm.Image = global::Drabetra.Properties.Resources.Red_On;
			this.pictureBoxComm.Location = new Point(806, 61);
			this.pictureBoxComm.Name = "pictureBoxComm";
			this.pictureBoxComm.Size = new Size(16, 16);
			this.groupBox2.Controls.Add(this.pictureBoxComm);
			this.doaLabelSV.Location = new Point(488, 132);
			this.doaLabelSV.Name = "doaLabelSV";
			this.doaLabelSV.Size = new Size(110, 26);
			this.groupBox2.Controls.Add(this.doaLabelSV);
			this.LabelSV.Location = new Point(602, 135);
			this.LabelSV.Name = "LabelSV";
			this.LabelSV.Size = new Size(110, 20);
			this.groupBox2.Controls.Add(this.LabelSV);
			this.doaLabelHV.Location = new Point(488, 162);
			this.doaLabelHV.Name = "doaLabelHV";
			this.doaLabelHV.Size = new Size(110, 26);
			this.groupBox2.Controls.Add(this.doaLabelHV);
			this.LabelHV.Location = new Point(602, 165);
			this.LabelHV.Name = "LabelHV";
			this.LabelHV.Size = new Size(110, 20);
			this.groupBox2.Controls.Add(this.LabelHV);
			this.buttonCalibrate.Location = new Point(716, 132);
			this.buttonCalibrate.Name = "buttonCalibrate";
			this.buttonCalibrate.Size = new Size(110, 26);
			this.buttonCalibrate.Text = "Calibrate";
			this.groupBox2.Controls.Add(this.buttonCalibrate);
			this.buttonCalibrate.Click += this.buttonCalibrate_Click;
			this.linkLabel1.Location = new Point(488, 200);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(224, 20);
			this.linkLabel1.Text = "www.vendor.example";
			this.groupBox2.Controls.Add(this.linkLabel1);
			this.linkLabel1.LinkClicked += this.linkLabel1_LinkClicked;
			this.ButtonCOMLang.Location = new Point(838, 14);
			this.ButtonCOMLang.Name = "ButtonCOMLang";
			this.ButtonCOMLang.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.ButtonCOMLang);
			this.ButtonCOMLang.ClickButtonArea += this.ButtonCOMLang_ClickButtonArea;
			this.ButtonDefault.Location = new Point(838, 48);
			this.ButtonDefault.Name = "ButtonDefault";
			this.ButtonDefault.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.ButtonDefault);
			this.ButtonDefault.ClickButtonArea += this.ButtonDefault_ClickButtonArea;
			this.cButtonUpdate.Location = new Point(838, 82);
			this.cButtonUpdate.Name = "cButtonUpdate";
			this.cButtonUpdate.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.cButtonUpdate);
			this.cButtonUpdate.ClickButtonArea += this.cButtonUpdate_ClickButtonArea;
			this.ButtonNozzlesCalc.Location = new Point(838, 116);
			this.ButtonNozzlesCalc.Name = "ButtonNozzlesCalc";
			this.ButtonNozzlesCalc.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.ButtonNozzlesCalc);
			this.ButtonNozzlesCalc.ClickButtonArea += this.ButtonNozzlesCalc_ClickButtonArea;
			this.buttonHelp.Location = new Point(838, 150);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.buttonHelp);
			this.buttonHelp.Click += this.buttonHelp_Click;
			this.buttonDemo.Location = new Point(838, 184);
			this.buttonDemo.Name = "buttonDemo";
			this.buttonDemo.Size = new Size(118, 30);
			this.groupBox2.Controls.Add(this.buttonDemo);
			this.buttonDemo.Click += this.buttonDemo_Click;
			this.pictureBoxLambda.Image = global::Drabetra.Properties.Resources.Lambda;
			this.pictureBoxLambda.Location = new Point(962, 14);
			this.pictureBoxLambda.Name = "pictureBoxLambda";
			this.pictureBoxLambda.Size = new Size(300, 170);
			this.groupBox2.Controls.Add(this.pictureBoxLambda);
			this.pictureBoxLambda.DoubleClick += this.pictureBoxLambda_DoubleClick;
			this.labelLambda.Visible = false;
			this.labelLambda.Location = new Point(440, 523);
			this.labelLambda.Name = "labelLambda";
			this.labelLambda.Size = new Size(135, 22);
			this.labelLambda.Text = "Lambda";
			this.tabPageSys_Errors.Controls.Add(this.labelLambda);
			#endregion
			#region Setup page
			Label[] ddLabels = { this.labelFuelType, this.labelBrCyl, this.labelPower, this.labelRail, this.labelReducer, this.labelLambdaType, this.labelTempSens, this.labelPressureSensor, this.labelSensorLevel };
			DropDownContainer.DropDownContainer[] dds = { this.comboBoxFuelType, this.comboBoxCyl, this.comboBoxPower, this.comboBoxRail, this.comboBoxReducer, this.comboBoxLambdaType, this.comboBoxTempS, this.comboBoxPressureSensor, this.comboBoxSensorLevel };
			RadioButton[][] ddRadios = {
				new RadioButton[] { this.radioButtonLPG, this.radioButtonCNG },
				new RadioButton[] { this.radioButtonCyl3, this.radioButtonCyl4, this.radioButtonCyl5, this.radioButtonCyl6, this.radioButtonCyl8 },
				new RadioButton[] { this.radioButton70hp, this.radioButton100hp, this.radioButton150hp, this.radioButton200hp, this.radioButton250hp, this.radioButton300hp, this.radioButton350hp },
				new RadioButton[] { this.radioButtonRAIL3, this.radioButtonRAIL2, this.radioButtonRAIL15, this.radioButtonRAIL1, this.radioButtonMATRIX, this.radioButtonSIGMA3, this.radioButtonHORIZON, this.radioButtonDELTA3, this.radioButtonNIGS4, this.radioButtonH2000, this.radioButtonH2002, this.radioButtonH2003, this.radioButtonAS20, this.radioButtonAS15, this.radioButtonBarracuda },
				new RadioButton[] { this.radioButtonGAMA01, this.radioButtonTOMASSETO, this.radioButtonMOTOR, this.radioButtonBRC, this.radioButtonROMANO, this.radioButtonZAVOLI, this.radioButtonVIKARS, this.radioButtonREG, this.radioButtonAGI, this.radioButtonRUNO, this.radioButtonRDUE },
				new RadioButton[] { this.radioButtonLambda0, this.radioButtonLambda1, this.radioButtonLambda2, this.radioButtonLambda3, this.radioButtonLambda4 },
				new RadioButton[] { this.radioButton15K, this.radioButton47K, this.radioButton10K },
				new RadioButton[] { this.radioButtonVPS1, this.radioButtonVPS2, this.radioButtonVPS3, this.radioButtonVPS4, this.radioButtonVPS5, this.radioButtonVPS6, this.radioButtonVPS7 },
				new RadioButton[] { this.radioButtonSL0, this.radioButtonSL1, this.radioButtonSL2, this.radioButtonSL3, this.radioButtonSL4, this.radioButtonSL5, this.radioButtonSL6, this.radioButtonSL7, this.radioButtonSL8 }
			};
			// Choice captions that no code line sets: taken from the field names and the handlers' comments (SL* come from SetNames).
			string[] ddTexts = {
				"LPG|CNG",
				"3|4|5|6|8",
				"70 hp|100 hp|150 hp|200 hp|250 hp|300 hp|350 hp",
				"RAIL 3|RAIL 2|RAIL 1.5|RAIL 1|MATRIX|SIGMA3|HORIZON|DELTA3|NIGS4|H2000|H2002|H2003|A-S 2.0|A-S 1.5|Barracuda",
				"GAMA01|TOMASSETO|MOTOR|BRC|ROMANO|ZAVOLI|VIKARS|REG|AGI|RUNO|RDUE",
				"Type 0|Type 1|Type 2|Type 3|Type 4",
				"15K|47K|10K",
				"VPS1|VPS2|VPS3|VPS4|VPS5|VPS6|VPS7",
				"||||||||"
			};
			for (int i = 0; i < dds.Length; i++)
			{
				ddLabels[i].Location = new Point(10, 15 + i * 40);
				ddLabels[i].Size = new Size(250, 24);
				this.tabPageSetup.Controls.Add(ddLabels[i]);
				dds[i].Location = new Point(270, 12 + i * 40);
				dds[i].Size = new Size(250, 24);
				this.tabPageSetup.Controls.Add(dds[i]);
				string[] t = ddTexts[i].Split('|');
				for (int j = 0; j < ddRadios[i].Length; j++)
				{
					ddRadios[i][j].ForeColor = Color.DarkBlue;
					ddRadios[i][j].Location = new Point(0, j * 36);
					ddRadios[i][j].Size = new Size(250, 32);
					ddRadios[i][j].Text = t[j];
					dds[i].Controls.Add(ddRadios[i][j]);
				}
			}
			this.comboBoxFuelType.TextBoxChanged += this.comboBoxFuelType_TextBoxChanged;
			this.radioButtonLPG.CheckedChanged += this.radioButtonLPG_CheckedChanged;
			this.radioButtonLPG.Click += this.radioButtonLPG_Click;
			this.radioButtonCNG.CheckedChanged += this.radioButtonCNG_CheckedChanged;
			this.radioButtonCNG.Click += this.radioButtonCNG_Click;
			this.comboBoxCyl.TextBoxChanged += this.comboBoxCyl_TextBoxChanged;
			this.radioButtonCyl3.CheckedChanged += this.radioButtonCyl3_CheckedChanged;
			this.radioButtonCyl3.Click += this.radioButtonCyl3_Click;
			this.radioButtonCyl4.CheckedChanged += this.radioButtonCyl4_CheckedChanged;
			this.radioButtonCyl4.Click += this.radioButtonCyl4_Click;
			this.radioButtonCyl5.CheckedChanged += this.radioButtonCyl5_CheckedChanged;
			this.radioButtonCyl5.Click += this.radioButtonCyl5_Click;
			this.radioButtonCyl6.CheckedChanged += this.radioButtonCyl6_CheckedChanged;
			this.radioButtonCyl6.Click += this.radioButtonCyl6_Click;
			this.radioButtonCyl8.CheckedChanged += this.radioButtonCyl8_CheckedChanged;
			this.radioButtonCyl8.Click += this.radioButtonCyl8_Click;
			this.comboBoxPower.TextBoxChanged += this.comboBoxPower_TextBoxChanged;
			this.radioButton70hp.CheckedChanged += this.radioButton70hp_CheckedChanged;
			this.radioButton70hp.Click += this.radioButton70hp_Click;
			this.radioButton100hp.CheckedChanged += this.radioButton100hp_CheckedChanged;
			this.radioButton100hp.Click += this.radioButton100hp_Click;
			this.radioButton150hp.CheckedChanged += this.radioButton150hp_CheckedChanged;
			this.radioButton150hp.Click += this.radioButton150hp_Click;
			this.radioButton200hp.CheckedChanged += this.radioButton200hp_CheckedChanged;
			this.radioButton200hp.Click += this.radioButton200hp_Click;
			this.radioButton250hp.CheckedChanged += this.radioButton250hp_CheckedChanged;
			this.radioButton250hp.Click += this.radioButton250hp_Click;
			this.radioButton300hp.CheckedChanged += this.radioButton300hp_CheckedChanged;
			this.radioButton300hp.Click += this.radioButton300hp_Click;
			this.radioButton350hp.CheckedChanged += this.radioButton350hp_CheckedChanged;
			this.radioButton350hp.Click += this.radioButton350hp_Click;
			this.comboBoxRail.TextBoxChanged += this.comboBoxRail_TextBoxChanged;
			this.radioButtonRAIL3.CheckedChanged += this.radioButtonRAIL3_CheckedChanged;
			this.radioButtonRAIL3.Click += this.radioButtonRAIL3_Click;
			this.radioButtonRAIL2.CheckedChanged += this.radioButtonRAIL2_CheckedChanged;
			this.radioButtonRAIL2.Click += this.radioButtonRAIL2_Click;
			this.radioButtonRAIL15.CheckedChanged += this.radioButtonRAIL15_CheckedChanged;
			this.radioButtonRAIL15.Click += this.radioButtonRAIL15_Click;
			this.radioButtonRAIL1.CheckedChanged += this.radioButtonRAIL1_CheckedChanged;
			this.radioButtonRAIL1.Click += this.radioButtonRAIL1_Click;
			this.radioButtonMATRIX.CheckedChanged += this.radioButtonMATRIX_CheckedChanged;
			this.radioButtonMATRIX.Click += this.radioButtonMATRIX_Click;
			this.radioButtonSIGMA3.CheckedChanged += this.radioButtonSIGMA3_CheckedChanged;
			this.radioButtonSIGMA3.Click += this.radioButtonSIGMA3_Click;
			this.radioButtonHORIZON.CheckedChanged += this.radioButtonHORIZON_CheckedChanged;
			this.radioButtonHORIZON.Click += this.radioButtonHORIZON_Click;
			this.radioButtonDELTA3.CheckedChanged += this.radioButtonDELTA3_CheckedChanged;
			this.radioButtonDELTA3.Click += this.radioButtonDELTA3_Click;
			this.radioButtonNIGS4.CheckedChanged += this.radioButtonNIGS4_CheckedChanged;
			this.radioButtonNIGS4.Click += this.radioButtonNIGS4_Click;
			this.radioButtonH2000.CheckedChanged += this.radioButtonH2000_CheckedChanged;
			this.radioButtonH2000.Click += this.radioButtonH2000_Click;
			this.radioButtonH2002.CheckedChanged += this.radioButtonH2002_CheckedChanged;
			this.radioButtonH2002.Click += this.radioButtonH2002_Click;
			this.radioButtonH2003.CheckedChanged += this.radioButtonH2003_CheckedChanged;
			this.radioButtonH2003.Click += this.radioButtonH2003_Click;
			this.radioButtonAS20.CheckedChanged += this.radioButtonAS20_CheckedChanged;
			this.radioButtonAS20.Click += this.radioButtonAS20_Click;
			this.radioButtonAS15.CheckedChanged += this.radioButtonAS15_CheckedChanged;
			this.radioButtonAS15.Click += this.radioButtonAS15_Click;
			this.radioButtonBarracuda.CheckedChanged += this.radioButtonBarracuda_CheckedChanged;
			this.radioButtonBarracuda.Click += this.radioButtonBarracuda_Click;
			this.comboBoxReducer.TextBoxChanged += this.comboBoxReducer_TextBoxChanged;
			this.radioButtonGAMA01.CheckedChanged += this.radioButtonGAMA01_CheckedChanged;
			this.radioButtonGAMA01.Click += this.radioButtonGAMA01_Click;
			this.radioButtonTOMASSETO.CheckedChanged += this.radioButtonTOMASSETO_CheckedChanged;
			this.radioButtonTOMASSETO.Click += this.radioButtonTOMASSETO_Click;
			this.radioButtonMOTOR.CheckedChanged += this.radioButtonMOTOR_CheckedChanged;
			this.radioButtonMOTOR.Click += this.radioButtonMOTOR_Click;
			this.radioButtonBRC.CheckedChanged += this.radioButtonBRC_CheckedChanged;
			this.radioButtonBRC.Click += this.radioButtonBRC_Click;
			this.radioButtonROMANO.CheckedChanged += this.radioButtonROMANO_CheckedChanged;
			this.radioButtonROMANO.Click += this.radioButtonROMANO_Click;
			this.radioButtonZAVOLI.CheckedChanged += this.radioButtonZAVOLI_CheckedChanged;
			this.radioButtonZAVOLI.Click += this.radioButtonZAVOLI_Click;
			this.radioButtonVIKARS.CheckedChanged += this.radioButtonVIKARS_CheckedChanged;
			this.radioButtonVIKARS.Click += this.radioButtonVIKARS_Click;
			this.radioButtonREG.CheckedChanged += this.radioButtonREG_CheckedChanged;
			this.radioButtonREG.Click += this.radioButtonREG_Click;
			this.radioButtonAGI.CheckedChanged += this.radioButtonAGI_CheckedChanged;
			this.radioButtonAGI.Click += this.radioButtonAGI_Click;
			this.radioButtonRUNO.CheckedChanged += this.radioButtonRUNO_CheckedChanged;
			this.radioButtonRUNO.Click += this.radioButtonRUNO_Click;
			this.radioButtonRDUE.CheckedChanged += this.radioButtonRDUE_CheckedChanged;
			this.radioButtonRDUE.Click += this.radioButtonRDUE_Click;
			this.comboBoxLambdaType.TextBoxChanged += this.comboBoxLambdaType_TextBoxChanged;
			this.radioButtonLambda0.CheckedChanged += this.radioButtonLambda0_CheckedChanged;
			this.radioButtonLambda0.Click += this.radioButtonLambda0_Click;
			this.radioButtonLambda1.CheckedChanged += this.radioButtonLambda1_CheckedChanged;
			this.radioButtonLambda1.Click += this.radioButtonLambda1_Click;
			this.radioButtonLambda2.CheckedChanged += this.radioButtonLambda2_CheckedChanged;
			this.radioButtonLambda2.Click += this.radioButtonLambda2_Click;
			this.radioButtonLambda3.CheckedChanged += this.radioButtonLambda3_CheckedChanged;
			this.radioButtonLambda3.Click += this.radioButtonLambda3_Click;
			this.radioButtonLambda4.CheckedChanged += this.radioButtonLambda4_CheckedChanged;
			this.radioButtonLambda4.Click += this.radioButtonLambda4_Click;
			this.comboBoxTempS.TextBoxChanged += this.comboBoxTempS_TextBoxChanged;
			this.radioButton15K.CheckedChanged += this.radioButton15K_CheckedChanged;
			this.radioButton15K.Click += this.radioButton15K_Click;
			this.radioButton47K.CheckedChanged += this.radioButton47K_CheckedChanged;
			this.radioButton47K.Click += this.radioButton47K_Click;
			this.radioButton10K.CheckedChanged += this.radioButton10K_CheckedChanged;
			this.radioButton10K.Click += this.radioButton10K_Click;
			this.comboBoxPressureSensor.TextBoxChanged += this.comboBoxPressureSensor_TextBoxChanged;
			this.radioButtonVPS1.CheckedChanged += this.radioButtonVPS1_CheckedChanged;
			this.radioButtonVPS1.Click += this.radioButtonVPS1_Click;
			this.radioButtonVPS2.CheckedChanged += this.radioButtonVPS2_CheckedChanged;
			this.radioButtonVPS2.Click += this.radioButtonVPS2_Click;
			this.radioButtonVPS3.CheckedChanged += this.radioButtonVPS3_CheckedChanged;
			this.radioButtonVPS3.Click += this.radioButtonVPS3_Click;
			this.radioButtonVPS4.CheckedChanged += this.radioButtonVPS4_CheckedChanged;
			this.radioButtonVPS4.Click += this.radioButtonVPS4_Click;
			this.radioButtonVPS5.CheckedChanged += this.radioButtonVPS5_CheckedChanged;
			this.radioButtonVPS5.Click += this.radioButtonVPS5_Click;
			this.radioButtonVPS6.CheckedChanged += this.radioButtonVPS6_CheckedChanged;
			this.radioButtonVPS6.Click += this.radioButtonVPS6_Click;
			this.radioButtonVPS7.CheckedChanged += this.radioButtonVPS7_CheckedChanged;
			this.radioButtonVPS7.Click += this.radioButtonVPS7_Click;
			this.comboBoxSensorLevel.TextBoxChanged += this.comboBoxSensorLevel_TextBoxChanged;
			this.radioButtonSL0.CheckedChanged += this.radioButtonSL0_CheckedChanged;
			this.radioButtonSL0.Click += this.radioButtonSL0_Click;
			this.radioButtonSL1.CheckedChanged += this.radioButtonSL1_CheckedChanged;
			this.radioButtonSL1.Click += this.radioButtonSL1_Click;
			this.radioButtonSL2.CheckedChanged += this.radioButtonSL2_CheckedChanged;
			this.radioButtonSL2.Click += this.radioButtonSL2_Click;
			this.radioButtonSL3.CheckedChanged += this.radioButtonSL3_CheckedChanged;
			this.radioButtonSL3.Click += this.radioButtonSL3_Click;
			this.radioButtonSL4.CheckedChanged += this.radioButtonSL4_CheckedChanged;
			this.radioButtonSL4.Click += this.radioButtonSL4_Click;
			this.radioButtonSL5.CheckedChanged += this.radioButtonSL5_CheckedChanged;
			this.radioButtonSL5.Click += this.radioButtonSL5_Click;
			this.radioButtonSL6.CheckedChanged += this.radioButtonSL6_CheckedChanged;
			this.radioButtonSL6.Click += this.radioButtonSL6_Click;
			this.radioButtonSL7.CheckedChanged += this.radioButtonSL7_CheckedChanged;
			this.radioButtonSL7.Click += this.radioButtonSL7_Click;
			this.radioButtonSL8.CheckedChanged += this.radioButtonSL8_CheckedChanged;
			this.radioButtonSL8.Click += this.radioButtonSL8_Click;
			this.labelCurrentLevel.Location = new Point(10, 383);
			this.labelCurrentLevel.Name = "labelCurrentLevel";
			this.labelCurrentLevel.Size = new Size(250, 24);
			this.tabPageSetup.Controls.Add(this.labelCurrentLevel);
			this.labelCurrentLevelShow.Location = new Point(270, 383);
			this.labelCurrentLevelShow.Name = "labelCurrentLevelShow";
			this.labelCurrentLevelShow.Size = new Size(90, 24);
			this.tabPageSetup.Controls.Add(this.labelCurrentLevelShow);
			DOALibrary.DOALabel[] levelSegs = { this.doaLabelOneFour, this.doaLabelTwoFour, this.doaLabelThreeFour, this.doaLabelFourFour };
			for (int i = 0; i < levelSegs.Length; i++)
			{
				levelSegs[i].BackgroundGradientColor1 = Color.Olive;
				levelSegs[i].BackgroundGradientColor2 = Color.Olive;
				levelSegs[i].Location = new Point(370 + i * 40, 380);
				levelSegs[i].Size = new Size(36, 24);
				levelSegs[i].Text = (i + 1) + "/4";
				this.tabPageSetup.Controls.Add(levelSegs[i]);
			}
			this.checkBoxLowRes.Location = new Point(10, 415);
			this.checkBoxLowRes.Name = "checkBoxLowRes";
			this.checkBoxLowRes.Size = new Size(250, 24);
			this.checkBoxLowRes.Text = "Low Res";
			this.tabPageSetup.Controls.Add(this.checkBoxLowRes);
			this.checkBoxLowRes.CheckedChanged += this.checkBoxLowRes_CheckedChanged;
			this.groupBoxLevelReferences.Visible = false;
			this.groupBoxLevelReferences.Location = new Point(10, 445);
			this.groupBoxLevelReferences.Name = "groupBoxLevelReferences";
			this.groupBoxLevelReferences.Size = new Size(620, 230);
			this.tabPageSetup.Controls.Add(this.groupBoxLevelReferences);
			this.labelReserve.Location = new Point(10, 32);
			this.labelReserve.Name = "labelReserve";
			this.labelReserve.Size = new Size(145, 24);
			this.groupBoxLevelReferences.Controls.Add(this.labelReserve);
			gTrackBar.gTrackBar[] levelBars = { this.trackBarReserve, this.trackBarOneFour, this.trackBarTwoFour, this.trackBarThreeFour };
			Label[] levelShows = { this.labelReserveShow, this.labelOneFourShow, this.labelTwoFourShow, this.labelThreeFourShow };
			for (int i = 0; i < levelBars.Length; i++)
			{
				levelBars[i].MaxValue = 255;
				levelBars[i].MinValue = 0;
				levelBars[i].Value = 0;
				levelBars[i].Location = new Point(160, 20 + i * 52);
				levelBars[i].Size = new Size(340, 45);
				this.groupBoxLevelReferences.Controls.Add(levelBars[i]);
				levelShows[i].Location = new Point(510, 32 + i * 52);
				levelShows[i].Size = new Size(100, 24);
				this.groupBoxLevelReferences.Controls.Add(levelShows[i]);
			}
			this.trackBarReserve.ValueChanged += this.trackBarReserve_ValueChanged;
			this.trackBarOneFour.ValueChanged += this.trackBarOneFour_ValueChanged;
			this.trackBarTwoFour.ValueChanged += this.trackBarTwoFour_ValueChanged;
			this.trackBarThreeFour.ValueChanged += this.trackBarThreeFour_ValueChanged;
			this.checkBoxRPM2.Location = new Point(560, 12);
			this.checkBoxRPM2.Name = "checkBoxRPM2";
			this.checkBoxRPM2.Size = new Size(200, 24);
			this.checkBoxRPM2.Text = "RPM/2";
			this.tabPageSetup.Controls.Add(this.checkBoxRPM2);
			this.checkBoxRPM2.CheckedChanged += this.checkBoxRPM2_CheckedChanged;
			this.buttonPressTypeN.Location = new Point(560, 50);
			this.buttonPressTypeN.Name = "buttonPressTypeN";
			this.buttonPressTypeN.Size = new Size(320, 34);
			this.tabPageSetup.Controls.Add(this.buttonPressTypeN);
			this.buttonPressTypeN.ClickButtonArea += this.buttonPressTypeN_ClickButtonArea;
			this.groupBoxUsingCable.Location = new Point(560, 95);
			this.groupBoxUsingCable.Name = "groupBoxUsingCable";
			this.groupBoxUsingCable.Size = new Size(320, 75);
			this.tabPageSetup.Controls.Add(this.groupBoxUsingCable);
			this.cButtonUsingCable.Location = new Point(10, 25);
			this.cButtonUsingCable.Name = "cButtonUsingCable";
			this.cButtonUsingCable.Size = new Size(300, 36);
			this.groupBoxUsingCable.Controls.Add(this.cButtonUsingCable);
			this.cButtonUsingCable.ClickButtonArea += this.cButtonUsingCable_ClickButtonArea;
			this.panel10.Location = new Point(560, 185);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(220, 96);
			this.tabPageSetup.Controls.Add(this.panel10);
			#endregion
			this.ClientSize = new Size(1270, 990);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.groupBox2);
			this.KeyPreview = true;
			this.Name = "Form1";
			this.Text = "Drabetra";
			this.KeyUp += this.Form1_KeyUp;
			this.Resize += this.Form1_Resize;
			this.tabControl1.ResumeLayout(false);
			this.tabPageSetup.ResumeLayout(false);
			this.tabPageSwitchover.ResumeLayout(false);
			this.tabPageAT.ResumeLayout(false);
			this.tabPageFT.ResumeLayout(false);
			this.tabPageMap.ResumeLayout(false);
			this.tabPageDiagnostics.ResumeLayout(false);
			this.tabPageSys_Errors.ResumeLayout(false);
			this.tabPageOBD_Errors.ResumeLayout(false);
			this.tabPageАdvanced.ResumeLayout(false);
			this.tabPageАdvanced2.ResumeLayout(false);
			this.tabPageDB.ResumeLayout(false);
			this.tabPageCorrections.ResumeLayout(false);
			this.tabPageOscilloscope.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBoxLevelReferences.ResumeLayout(false);
			this.groupBoxUsingCable.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private TabControl tabControl1;
		private TabPage tabPageSetup;
		private TabPage tabPageSwitchover;
		private TabPage tabPageAT;
		private TabPage tabPageFT;
		private TabPage tabPageMap;
		private TabPage tabPageDiagnostics;
		private TabPage tabPageSys_Errors;
		private TabPage tabPageOBD_Errors;
		private TabPage tabPageАdvanced;
		private TabPage tabPageАdvanced2;
		private TabPage tabPageDB;
		private TabPage tabPageCorrections;
		private TabPage tabPageOscilloscope;
		private Timer timer1;
		private ToolTip toolTip1;
		private ToolTip toolTip2;
		private OpenFileDialog openFileDialogAD;
		private GroupBox groupBox2;
		private gLabel.gLabel GlabelRPMText;
		private gLabel.gLabel GlabelRPM;
		private gLabel.gLabel GlabelPTText;
		private gLabel.gLabel GlabelBenzinInjTime;
		private gLabel.gLabel GlabelGTText;
		private gLabel.gLabel GlabelLPGInjTime;
		private gLabel.gLabel GlabelReducerTText;
		private gLabel.gLabel GlabelTempIzp;
		private gLabel.gLabel GlabelRailTText;
		private gLabel.gLabel GlabelTempReika;
		private gLabel.gLabel GlabelGasPrText;
		private gLabel.gLabel GlabelGasPr;
		private gLabel.gLabel GlabelMAPText;
		private gLabel.gLabel GlabelMAP;
		private gLabel.gLabel GlabelDiffPrText;
		private gLabel.gLabel GlabelDiffPr;
		private gLabel.gLabel GlabelBatteryVoltageText;
		private gLabel.gLabel GlabelBatteryVoltage;
		private Label labelLambdaText;
		private Label labelLambdaV;
		private Label labelTempECU;
		private Label label_LowPr;
		private DOALibrary.DOALabel doaLabelGASLevel;
		private DOALibrary.DOALabel doaLabelBENZINLevel;
		private PictureBox pictureBoxLPG;
		private PictureBox pictureBoxBENZIN;
		private global::CButtonLib.CButton ButtonPetrol;
		private global::CButtonLib.CButton ButtonGAS;
		private global::CButtonLib.CButton ButtonFGAS;
		private global::CButtonLib.CButton ButtonGASValve;
		private DOALibrary.DOALabel LabelComm;
		private PictureBox pictureBoxComm;
		private DOALibrary.DOALabel doaLabelSV;
		private Label LabelSV;
		private DOALibrary.DOALabel doaLabelHV;
		private Label LabelHV;
		private Button buttonCalibrate;
		private LinkLabel linkLabel1;
		private global::CButtonLib.CButton ButtonCOMLang;
		private global::CButtonLib.CButton ButtonDefault;
		private global::CButtonLib.CButton cButtonUpdate;
		private global::CButtonLib.CButton ButtonNozzlesCalc;
		private Button buttonHelp;
		private Button buttonDemo;
		private PictureBox pictureBoxLambda;
		private Label labelLambda;
		private Label labelFuelType;
		private DropDownContainer.DropDownContainer comboBoxFuelType;
		private RadioButton radioButtonLPG;
		private RadioButton radioButtonCNG;
		private Label labelBrCyl;
		private DropDownContainer.DropDownContainer comboBoxCyl;
		private RadioButton radioButtonCyl3;
		private RadioButton radioButtonCyl4;
		private RadioButton radioButtonCyl5;
		private RadioButton radioButtonCyl6;
		private RadioButton radioButtonCyl8;
		private Label labelPower;
		private DropDownContainer.DropDownContainer comboBoxPower;
		private RadioButton radioButton70hp;
		private RadioButton radioButton100hp;
		private RadioButton radioButton150hp;
		private RadioButton radioButton200hp;
		private RadioButton radioButton250hp;
		private RadioButton radioButton300hp;
		private RadioButton radioButton350hp;
		private Label labelRail;
		private DropDownContainer.DropDownContainer comboBoxRail;
		private RadioButton radioButtonRAIL3;
		private RadioButton radioButtonRAIL2;
		private RadioButton radioButtonRAIL15;
		private RadioButton radioButtonRAIL1;
		private RadioButton radioButtonMATRIX;
		private RadioButton radioButtonSIGMA3;
		private RadioButton radioButtonHORIZON;
		private RadioButton radioButtonDELTA3;
		private RadioButton radioButtonNIGS4;
		private RadioButton radioButtonH2000;
		private RadioButton radioButtonH2002;
		private RadioButton radioButtonH2003;
		private RadioButton radioButtonAS20;
		private RadioButton radioButtonAS15;
		private RadioButton radioButtonBarracuda;
		private Label labelReducer;
		private DropDownContainer.DropDownContainer comboBoxReducer;
		private RadioButton radioButtonGAMA01;
		private RadioButton radioButtonTOMASSETO;
		private RadioButton radioButtonMOTOR;
		private RadioButton radioButtonBRC;
		private RadioButton radioButtonROMANO;
		private RadioButton radioButtonZAVOLI;
		private RadioButton radioButtonVIKARS;
		private RadioButton radioButtonREG;
		private RadioButton radioButtonAGI;
		private RadioButton radioButtonRUNO;
		private RadioButton radioButtonRDUE;
		private Label labelLambdaType;
		private DropDownContainer.DropDownContainer comboBoxLambdaType;
		private RadioButton radioButtonLambda0;
		private RadioButton radioButtonLambda1;
		private RadioButton radioButtonLambda2;
		private RadioButton radioButtonLambda3;
		private RadioButton radioButtonLambda4;
		private Label labelTempSens;
		private DropDownContainer.DropDownContainer comboBoxTempS;
		private RadioButton radioButton15K;
		private RadioButton radioButton47K;
		private RadioButton radioButton10K;
		private Label labelPressureSensor;
		private DropDownContainer.DropDownContainer comboBoxPressureSensor;
		private RadioButton radioButtonVPS1;
		private RadioButton radioButtonVPS2;
		private RadioButton radioButtonVPS3;
		private RadioButton radioButtonVPS4;
		private RadioButton radioButtonVPS5;
		private RadioButton radioButtonVPS6;
		private RadioButton radioButtonVPS7;
		private Label labelSensorLevel;
		private DropDownContainer.DropDownContainer comboBoxSensorLevel;
		private RadioButton radioButtonSL0;
		private RadioButton radioButtonSL1;
		private RadioButton radioButtonSL2;
		private RadioButton radioButtonSL3;
		private RadioButton radioButtonSL4;
		private RadioButton radioButtonSL5;
		private RadioButton radioButtonSL6;
		private RadioButton radioButtonSL7;
		private RadioButton radioButtonSL8;
		private Label labelCurrentLevel;
		private Label labelCurrentLevelShow;
		private DOALibrary.DOALabel doaLabelOneFour;
		private DOALibrary.DOALabel doaLabelTwoFour;
		private DOALibrary.DOALabel doaLabelThreeFour;
		private DOALibrary.DOALabel doaLabelFourFour;
		private GroupBox groupBoxLevelReferences;
		private Label labelReserve;
		private gTrackBar.gTrackBar trackBarReserve;
		private Label labelReserveShow;
		private gTrackBar.gTrackBar trackBarOneFour;
		private Label labelOneFourShow;
		private gTrackBar.gTrackBar trackBarTwoFour;
		private Label labelTwoFourShow;
		private gTrackBar.gTrackBar trackBarThreeFour;
		private Label labelThreeFourShow;
		private global::CButtonLib.CButton buttonPressTypeN;
		private GroupBox groupBoxUsingCable;
		private global::CButtonLib.CButton cButtonUsingCable;
		private Panel panel10;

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

		/// <summary>
		/// Sys_Errors, OBD_Errors and DB pages. The OBD value arrays of InitializeMyComponent occupy
		/// x 0..570, y 10..400 of tabPageSys_Errors, so these controls stay clear of that area.
		/// </summary>
		private void InitializeComponentDiagnostics()
		{
			this.listBoxSysErrors = new System.Windows.Forms.ListBox();
			this.textBoxSysErrorsDescription = new System.Windows.Forms.TextBox();
			this.textBoxSysErrorsSolution = new System.Windows.Forms.TextBox();
			this.ButtonREAD_SysErrors = new global::CButtonLib.CButton();
			this.ButtonCLEAR_SysErrors = new global::CButtonLib.CButton();
			this.groupBoxSysErrorsParam = new System.Windows.Forms.GroupBox();
			this.LabelSysErrorsRPM = new System.Windows.Forms.Label();
			this.LabelSysErrorsPT = new System.Windows.Forms.Label();
			this.LabelSysErrorsGT = new System.Windows.Forms.Label();
			this.LabelSysErrorsDifP = new System.Windows.Forms.Label();
			this.LabelSysErrorsVacuum = new System.Windows.Forms.Label();
			this.LabelSysErrorsReducerTemp = new System.Windows.Forms.Label();
			this.LabelSysErrorsRailTemp = new System.Windows.Forms.Label();
			this.LabelSysErrorsLevel = new System.Windows.Forms.Label();
			this.LabelSysErrorsRPMVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsPTVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsGTVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsDifPVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsVacuumVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsVoltageVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsReducerTempVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsRailTempVal = new System.Windows.Forms.Label();
			this.LabelSysErrorsLevelVal = new System.Windows.Forms.Label();
			this.gLabelSysErrorsMaxTPOL = new gLabel.gLabel();
			this.gLabelSysErrorsMaxTPOLVal = new gLabel.gLabel();
			this.gLabelSysErrorsMinTP = new gLabel.gLabel();
			this.gLabelSysErrorsMinTPVal = new gLabel.gLabel();
			this.gLabelSysErrorsMinTG = new gLabel.gLabel();
			this.gLabelSysErrorsMinTGVal = new gLabel.gLabel();
			this.LabelOneFourSE = new DOALibrary.DOALabel();
			this.LabelTwoFourSE = new DOALibrary.DOALabel();
			this.LabelThreeFourSE = new DOALibrary.DOALabel();
			this.LabelFourFourSE = new DOALibrary.DOALabel();
			this.ButtonOBD_CONNECT = new global::CButtonLib.CButton();
			this.labelOBD = new System.Windows.Forms.Label();
			this.labelOBDVariant = new System.Windows.Forms.Label();
			this.buttonCLRVariant = new System.Windows.Forms.Button();
			this.buttonOBD_Test = new System.Windows.Forms.Button();
			this.textBoxOBDTestInfo = new System.Windows.Forms.TextBox();
			this.labelShort = new System.Windows.Forms.Label();
			this.labelLong = new System.Windows.Forms.Label();
			this.labelOBD_STFT = new System.Windows.Forms.Label();
			this.labelOBD_LTFT = new System.Windows.Forms.Label();
			this.labelOBD_Lambda = new System.Windows.Forms.Label();
			this.groupBoxOBDAdapt = new System.Windows.Forms.GroupBox();
			this.checkBoxOBDAdapt = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDAdaptOL = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDAdaptINV = new System.Windows.Forms.CheckBox();
			this.buttonResetOBDCorr = new System.Windows.Forms.Button();
			this.buttonRefreshOBDCorr = new System.Windows.Forms.Button();
			this.groupBoxOBDRPM = new System.Windows.Forms.GroupBox();
			this.trackBarOBDRPM = new gTrackBar.gTrackBar();
			this.GlabelOBDRPM = new gLabel.gLabel();
			this.groupBoxCounters = new System.Windows.Forms.GroupBox();
			this.glabelWTP = new gLabel.gLabel();
			this.glabelWTPVal = new gLabel.gLabel();
			this.glabelWTG = new gLabel.gLabel();
			this.glabelWTGVal = new gLabel.gLabel();
			this.glabelBrInj = new gLabel.gLabel();
			this.glabelBrInjVal = new gLabel.gLabel();
			this.glabelMinGasLS = new gLabel.gLabel();
			this.glabelMinGasLSVal = new gLabel.gLabel();
			this.buttonEraseWTInj = new System.Windows.Forms.Button();
			this.buttonEraseAllWTInj = new System.Windows.Forms.Button();
			this.listBoxOBDErrors = new System.Windows.Forms.ListBox();
			this.textBoxOBDErrorsDescription = new System.Windows.Forms.TextBox();
			this.textBoxOBDErrorsDescription2 = new System.Windows.Forms.TextBox();
			this.ButtonOBD_READ_ERS = new global::CButtonLib.CButton();
			this.ButtonOBD_CLEAR_ERS = new global::CButtonLib.CButton();
			this.ButtonOBDERead = new global::CButtonLib.CButton();
			this.ButtonOBDEClear = new global::CButtonLib.CButton();
			this.checkBoxOBDEClearFT = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDEClearCat = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDEClearMF = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDEClearSel = new System.Windows.Forms.CheckBox();
			this.checkBoxOBDEClearAll = new System.Windows.Forms.CheckBox();
			this.comboBoxOBDE1 = new System.Windows.Forms.ComboBox();
			this.comboBoxOBDE2 = new System.Windows.Forms.ComboBox();
			this.comboBoxOBDE3 = new System.Windows.Forms.ComboBox();
			this.comboBoxOBDE4 = new System.Windows.Forms.ComboBox();
			this.button17 = new System.Windows.Forms.Button();
			this.groupBoxAutoData = new System.Windows.Forms.GroupBox();
			this.labelAutomobile = new System.Windows.Forms.Label();
			this.labelModel = new System.Windows.Forms.Label();
			this.labelEngineType = new System.Windows.Forms.Label();
			this.labelYear = new System.Windows.Forms.Label();
			this.labelNozzles = new System.Windows.Forms.Label();
			this.textBoxAutomobile = new System.Windows.Forms.TextBox();
			this.textBoxModel = new System.Windows.Forms.TextBox();
			this.textBoxEngineType = new System.Windows.Forms.TextBox();
			this.comboBoxYear = new System.Windows.Forms.ComboBox();
			this.comboBoxNozzles = new System.Windows.Forms.ComboBox();
			this.textBoxAddInfoA = new System.Windows.Forms.TextBox();
			this.groupBoxCustomerData = new System.Windows.Forms.GroupBox();
			this.labelCustomerName = new System.Windows.Forms.Label();
			this.labelCarNumber = new System.Windows.Forms.Label();
			this.labelEngineNumber = new System.Windows.Forms.Label();
			this.labelKm = new System.Windows.Forms.Label();
			this.labelInstDate = new System.Windows.Forms.Label();
			this.textBoxCustomerName = new System.Windows.Forms.TextBox();
			this.textBoxCarNumber = new System.Windows.Forms.TextBox();
			this.textBoxEngineNumber = new System.Windows.Forms.TextBox();
			this.textBoxKm = new System.Windows.Forms.TextBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.textBoxAddInfoC = new System.Windows.Forms.TextBox();
			this.buttonSaveAD = new global::CButtonLib.CButton();
			this.buttonLoadAD = new global::CButtonLib.CButton();
			this.buttonLoadECU = new global::CButtonLib.CButton();
			this.buttonSaveCD = new global::CButtonLib.CButton();
			this.buttonLoadCD = new global::CButtonLib.CButton();
			this.groupBoxSysErrorsParam.SuspendLayout();
			this.groupBoxOBDAdapt.SuspendLayout();
			this.groupBoxOBDRPM.SuspendLayout();
			this.groupBoxCounters.SuspendLayout();
			this.groupBoxAutoData.SuspendLayout();
			this.groupBoxCustomerData.SuspendLayout();
			// 
			// tabPageSys_Errors: system errors (right), OBD connection/test/adaptation (below the OBD arrays)
			// 
			this.listBoxSysErrors.Location = new Point(710, 5);
			this.listBoxSysErrors.Name = "listBoxSysErrors";
			this.listBoxSysErrors.Size = new Size(120, 199);
			this.listBoxSysErrors.TabIndex = 1;
			this.textBoxSysErrorsDescription.Location = new Point(840, 5);
			this.textBoxSysErrorsDescription.Multiline = true;
			this.textBoxSysErrorsDescription.Name = "textBoxSysErrorsDescription";
			this.textBoxSysErrorsDescription.ReadOnly = true;
			this.textBoxSysErrorsDescription.Size = new Size(415, 95);
			this.textBoxSysErrorsDescription.TabIndex = 2;
			this.textBoxSysErrorsSolution.Location = new Point(840, 105);
			this.textBoxSysErrorsSolution.Multiline = true;
			this.textBoxSysErrorsSolution.Name = "textBoxSysErrorsSolution";
			this.textBoxSysErrorsSolution.ReadOnly = true;
			this.textBoxSysErrorsSolution.Size = new Size(415, 100);
			this.textBoxSysErrorsSolution.TabIndex = 3;
			// READ/CLEAR_SysErrors have no handler in the present code.
			this.ButtonREAD_SysErrors.Location = new Point(710, 210);
			this.ButtonREAD_SysErrors.Name = "ButtonREAD_SysErrors";
			this.ButtonREAD_SysErrors.Size = new Size(160, 35);
			this.ButtonREAD_SysErrors.TabIndex = 4;
			this.ButtonCLEAR_SysErrors.Location = new Point(880, 210);
			this.ButtonCLEAR_SysErrors.Name = "ButtonCLEAR_SysErrors";
			this.ButtonCLEAR_SysErrors.Size = new Size(160, 35);
			this.ButtonCLEAR_SysErrors.TabIndex = 5;
			// 
			// groupBoxSysErrorsParam: caption + value rows (left), min/max times and level lamps (right)
			// 
			Label[] seCap = { this.LabelSysErrorsRPM, this.LabelSysErrorsPT, this.LabelSysErrorsGT, this.LabelSysErrorsDifP, this.LabelSysErrorsVacuum, null, this.LabelSysErrorsReducerTemp, this.LabelSysErrorsRailTemp };
			Label[] seVal = { this.LabelSysErrorsRPMVal, this.LabelSysErrorsPTVal, this.LabelSysErrorsGTVal, this.LabelSysErrorsDifPVal, this.LabelSysErrorsVacuumVal, this.LabelSysErrorsVoltageVal, this.LabelSysErrorsReducerTempVal, this.LabelSysErrorsRailTempVal };
			for (int i = 0; i < seVal.Length; i++)
			{
				if (seCap[i] != null)
				{
					seCap[i].Location = new Point(10, 22 + i * 26);
					seCap[i].Size = new Size(165, 22);
					this.groupBoxSysErrorsParam.Controls.Add(seCap[i]);
				}
				seVal[i].BorderStyle = BorderStyle.FixedSingle;
				seVal[i].Location = new Point(180, 22 + i * 26);
				seVal[i].Size = new Size(80, 22);
				seVal[i].Text = "-";
				this.groupBoxSysErrorsParam.Controls.Add(seVal[i]);
			}
			gLabel.gLabel[] seT = { this.gLabelSysErrorsMaxTPOL, this.gLabelSysErrorsMaxTPOLVal, this.gLabelSysErrorsMinTP, this.gLabelSysErrorsMinTPVal, this.gLabelSysErrorsMinTG, this.gLabelSysErrorsMinTGVal };
			for (int i = 0; i < seT.Length; i++)
			{
				seT[i].Location = new Point((i % 2 == 0) ? 275 : 445, 22 + (i / 2) * 26);
				seT[i].Size = new Size((i % 2 == 0) ? 165 : 80, 22);
				this.groupBoxSysErrorsParam.Controls.Add(seT[i]);
			}
			this.LabelSysErrorsLevel.Location = new Point(275, 110);
			this.LabelSysErrorsLevel.Size = new Size(165, 22);
			this.LabelSysErrorsLevelVal.BorderStyle = BorderStyle.FixedSingle;
			this.LabelSysErrorsLevelVal.Location = new Point(445, 110);
			this.LabelSysErrorsLevelVal.Size = new Size(80, 22);
			this.LabelSysErrorsLevelVal.Text = "-";
			DOALibrary.DOALabel[] seLev = { this.LabelOneFourSE, this.LabelTwoFourSE, this.LabelThreeFourSE, this.LabelFourFourSE };
			for (int i = 0; i < seLev.Length; i++)
			{
				seLev[i].BackgroundGradientColor1 = Color.Olive;
				seLev[i].BackgroundGradientColor2 = Color.Olive;
				seLev[i].Location = new Point(275 + i * 63, 140);
				seLev[i].Size = new Size(58, 24);
				seLev[i].Text = (i + 1) + "/4";
				this.groupBoxSysErrorsParam.Controls.Add(seLev[i]);
			}
			this.groupBoxSysErrorsParam.Controls.Add(this.LabelSysErrorsLevel);
			this.groupBoxSysErrorsParam.Controls.Add(this.LabelSysErrorsLevelVal);
			this.groupBoxSysErrorsParam.Location = new Point(710, 252);
			this.groupBoxSysErrorsParam.Name = "groupBoxSysErrorsParam";
			this.groupBoxSysErrorsParam.Size = new Size(545, 240);
			this.groupBoxSysErrorsParam.TabIndex = 6;
			this.groupBoxSysErrorsParam.TabStop = false;
			// 
			// groupBoxCounters (shown by reply 0x9F)
			// 
			gLabel.gLabel[] cnt = { this.glabelWTP, this.glabelWTPVal, this.glabelWTG, this.glabelWTGVal, this.glabelBrInj, this.glabelBrInjVal, this.glabelMinGasLS, this.glabelMinGasLSVal };
			for (int i = 0; i < cnt.Length; i++)
			{
				cnt[i].Location = new Point((i % 2 == 0) ? 10 : 320, 22 + (i / 2) * 28);
				cnt[i].Size = new Size((i % 2 == 0) ? 305 : 215, 24);
				this.groupBoxCounters.Controls.Add(cnt[i]);
			}
			this.buttonEraseWTInj.Location = new Point(10, 140);
			this.buttonEraseWTInj.Name = "buttonEraseWTInj";
			this.buttonEraseWTInj.Size = new Size(150, 30);
			this.buttonEraseWTInj.TabIndex = 1;
			this.buttonEraseWTInj.Click += new System.EventHandler(this.buttonEraseWTInj_Click);
			this.buttonEraseAllWTInj.Location = new Point(170, 140);
			this.buttonEraseAllWTInj.Name = "buttonEraseAllWTInj";
			this.buttonEraseAllWTInj.Size = new Size(150, 30);
			this.buttonEraseAllWTInj.TabIndex = 2;
			// No SetNames line captions this button.
			this.buttonEraseAllWTInj.Text = "Erase all";
			this.buttonEraseAllWTInj.Click += new System.EventHandler(this.buttonEraseAllWTInj_Click);
			this.groupBoxCounters.Controls.Add(this.buttonEraseWTInj);
			this.groupBoxCounters.Controls.Add(this.buttonEraseAllWTInj);
			this.groupBoxCounters.Location = new Point(710, 500);
			this.groupBoxCounters.Name = "groupBoxCounters";
			this.groupBoxCounters.Size = new Size(545, 185);
			this.groupBoxCounters.TabIndex = 7;
			this.groupBoxCounters.TabStop = false;
			this.groupBoxCounters.Visible = false;
			// 
			// OBD connection and test
			// 
			this.ButtonOBD_CONNECT.Location = new Point(0, 420);
			this.ButtonOBD_CONNECT.Name = "ButtonOBD_CONNECT";
			this.ButtonOBD_CONNECT.Size = new Size(160, 35);
			this.ButtonOBD_CONNECT.TabIndex = 8;
			this.ButtonOBD_CONNECT.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.ButtonOBD_CONNECT_ClickButtonArea);
			this.labelOBD.Location = new Point(170, 427);
			this.labelOBD.Name = "labelOBD";
			this.labelOBD.Size = new Size(250, 22);
			this.labelOBDVariant.Location = new Point(430, 427);
			this.labelOBDVariant.Name = "labelOBDVariant";
			this.labelOBDVariant.Size = new Size(150, 22);
			this.labelOBDVariant.Text = "-";
			this.buttonCLRVariant.Location = new Point(590, 422);
			this.buttonCLRVariant.Name = "buttonCLRVariant";
			this.buttonCLRVariant.Size = new Size(100, 30);
			this.buttonCLRVariant.TabIndex = 9;
			// Test button captions: no SetNames line sets them.
			this.buttonCLRVariant.Text = "Clear variant";
			this.buttonCLRVariant.Click += new System.EventHandler(this.buttonCLRVariant_Click);
			this.buttonOBD_Test.Location = new Point(0, 465);
			this.buttonOBD_Test.Name = "buttonOBD_Test";
			this.buttonOBD_Test.Size = new Size(120, 30);
			this.buttonOBD_Test.TabIndex = 10;
			this.buttonOBD_Test.Text = "OBD Test";
			this.buttonOBD_Test.Click += new System.EventHandler(this.buttonOBD_Test_Click);
			this.textBoxOBDTestInfo.Location = new Point(130, 465);
			this.textBoxOBDTestInfo.Multiline = true;
			this.textBoxOBDTestInfo.Name = "textBoxOBDTestInfo";
			this.textBoxOBDTestInfo.ReadOnly = true;
			this.textBoxOBDTestInfo.Size = new Size(300, 85);
			this.textBoxOBDTestInfo.TabIndex = 11;
			// Live OBD trims/lambda; captions are not set by SetNames (labelLambda is in the top band).
			Label[] obdL = { this.labelShort, this.labelOBD_STFT, this.labelLong, this.labelOBD_LTFT, null, this.labelOBD_Lambda };
			string[] obdT = { "Short Term FT", "", "Long Term FT", "", "", "" };
			for (int i = 0; i < obdL.Length; i++)
			{
				if (obdL[i] == null) continue;
				obdL[i].Location = new Point((i % 2 == 0) ? 440 : 580, 467 + (i / 2) * 28);
				obdL[i].Size = new Size((i % 2 == 0) ? 135 : 110, 22);
				obdL[i].Text = obdT[i];
				obdL[i].Visible = false;
				this.tabPageSys_Errors.Controls.Add(obdL[i]);
			}
			// 
			// groupBoxOBDAdapt (shown/enabled by the main data reply)
			// 
			CheckBox[] oa = { this.checkBoxOBDAdapt, this.checkBoxOBDAdaptOL, this.checkBoxOBDAdaptINV };
			for (int i = 0; i < oa.Length; i++)
			{
				oa[i].Location = new Point(10, 20 + i * 26);
				oa[i].Size = new Size(320, 24);
				oa[i].TabIndex = i;
				this.groupBoxOBDAdapt.Controls.Add(oa[i]);
			}
			this.checkBoxOBDAdapt.CheckedChanged += new System.EventHandler(this.checkBoxOBDAdapt_CheckedChanged);
			this.checkBoxOBDAdaptOL.CheckedChanged += new System.EventHandler(this.checkBoxOBDAdaptOL_CheckedChanged);
			this.checkBoxOBDAdaptINV.CheckedChanged += new System.EventHandler(this.checkBoxOBDAdaptINV_CheckedChanged);
			this.buttonResetOBDCorr.Location = new Point(10, 102);
			this.buttonResetOBDCorr.Name = "buttonResetOBDCorr";
			this.buttonResetOBDCorr.Size = new Size(150, 30);
			this.buttonResetOBDCorr.TabIndex = 3;
			this.buttonResetOBDCorr.Click += new System.EventHandler(this.buttonResetOBDCorr_Click);
			this.buttonRefreshOBDCorr.Location = new Point(170, 102);
			this.buttonRefreshOBDCorr.Name = "buttonRefreshOBDCorr";
			this.buttonRefreshOBDCorr.Size = new Size(150, 30);
			this.buttonRefreshOBDCorr.TabIndex = 4;
			this.buttonRefreshOBDCorr.Text = "Refresh";
			this.buttonRefreshOBDCorr.Visible = false;
			this.buttonRefreshOBDCorr.Click += new System.EventHandler(this.buttonRefreshOBDCorr_Click);
			this.groupBoxOBDAdapt.Controls.Add(this.buttonResetOBDCorr);
			this.groupBoxOBDAdapt.Controls.Add(this.buttonRefreshOBDCorr);
			this.groupBoxOBDAdapt.Enabled = false;
			this.groupBoxOBDAdapt.Location = new Point(0, 560);
			this.groupBoxOBDAdapt.Name = "groupBoxOBDAdapt";
			this.groupBoxOBDAdapt.Size = new Size(340, 145);
			this.groupBoxOBDAdapt.TabIndex = 12;
			this.groupBoxOBDAdapt.TabStop = false;
			this.groupBoxOBDAdapt.Visible = false;
			// 
			// groupBoxOBDRPM: value x10 rpm, MinValue = off; a byte is sent (plainest range 0..250)
			// 
			this.trackBarOBDRPM.Location = new Point(10, 25);
			this.trackBarOBDRPM.Name = "trackBarOBDRPM";
			this.trackBarOBDRPM.Size = new Size(220, 55);
			this.trackBarOBDRPM.MaxValue = 250;
			this.trackBarOBDRPM.MinValue = 0;
			this.trackBarOBDRPM.Value = 0;
			this.trackBarOBDRPM.TabIndex = 0;
			this.trackBarOBDRPM.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.trackBarOBDRPM_ValueChanged);
			this.GlabelOBDRPM.Location = new Point(240, 40);
			this.GlabelOBDRPM.Name = "GlabelOBDRPM";
			this.GlabelOBDRPM.Size = new Size(90, 24);
			this.groupBoxOBDRPM.Controls.Add(this.trackBarOBDRPM);
			this.groupBoxOBDRPM.Controls.Add(this.GlabelOBDRPM);
			this.groupBoxOBDRPM.Location = new Point(350, 560);
			this.groupBoxOBDRPM.Name = "groupBoxOBDRPM";
			this.groupBoxOBDRPM.Size = new Size(340, 100);
			this.groupBoxOBDRPM.TabIndex = 13;
			this.groupBoxOBDRPM.TabStop = false;
			this.groupBoxOBDRPM.Text = "OBD RPM";
			this.groupBoxOBDRPM.Visible = false;
			this.tabPageSys_Errors.Controls.Add(this.listBoxSysErrors);
			this.tabPageSys_Errors.Controls.Add(this.textBoxSysErrorsDescription);
			this.tabPageSys_Errors.Controls.Add(this.textBoxSysErrorsSolution);
			this.tabPageSys_Errors.Controls.Add(this.ButtonREAD_SysErrors);
			this.tabPageSys_Errors.Controls.Add(this.ButtonCLEAR_SysErrors);
			this.tabPageSys_Errors.Controls.Add(this.groupBoxSysErrorsParam);
			this.tabPageSys_Errors.Controls.Add(this.groupBoxCounters);
			this.tabPageSys_Errors.Controls.Add(this.ButtonOBD_CONNECT);
			this.tabPageSys_Errors.Controls.Add(this.labelOBD);
			this.tabPageSys_Errors.Controls.Add(this.labelOBDVariant);
			this.tabPageSys_Errors.Controls.Add(this.buttonCLRVariant);
			this.tabPageSys_Errors.Controls.Add(this.buttonOBD_Test);
			this.tabPageSys_Errors.Controls.Add(this.textBoxOBDTestInfo);
			this.tabPageSys_Errors.Controls.Add(this.groupBoxOBDAdapt);
			this.tabPageSys_Errors.Controls.Add(this.groupBoxOBDRPM);
			// 
			// tabPageOBD_Errors
			// 
			this.listBoxOBDErrors.Location = new Point(5, 5);
			this.listBoxOBDErrors.Name = "listBoxOBDErrors";
			this.listBoxOBDErrors.Size = new Size(150, 407);
			this.listBoxOBDErrors.TabIndex = 0;
			this.listBoxOBDErrors.SelectedIndexChanged += new System.EventHandler(this.listBoxOBDErrors_SelectedIndexChanged);
			this.textBoxOBDErrorsDescription.Location = new Point(165, 5);
			this.textBoxOBDErrorsDescription.Multiline = true;
			this.textBoxOBDErrorsDescription.Name = "textBoxOBDErrorsDescription";
			this.textBoxOBDErrorsDescription.ReadOnly = true;
			this.textBoxOBDErrorsDescription.Size = new Size(600, 120);
			this.textBoxOBDErrorsDescription.TabIndex = 1;
			this.textBoxOBDErrorsDescription2.Location = new Point(165, 130);
			this.textBoxOBDErrorsDescription2.Multiline = true;
			this.textBoxOBDErrorsDescription2.Name = "textBoxOBDErrorsDescription2";
			this.textBoxOBDErrorsDescription2.ReadOnly = true;
			this.textBoxOBDErrorsDescription2.Size = new Size(600, 80);
			this.textBoxOBDErrorsDescription2.TabIndex = 2;
			this.ButtonOBD_READ_ERS.Location = new Point(165, 220);
			this.ButtonOBD_READ_ERS.Name = "ButtonOBD_READ_ERS";
			this.ButtonOBD_READ_ERS.Size = new Size(180, 40);
			this.ButtonOBD_READ_ERS.TabIndex = 3;
			this.ButtonOBD_READ_ERS.Visible = false;
			this.ButtonOBD_READ_ERS.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.ButtonOBD_READ_ERS_ClickButtonArea);
			this.ButtonOBD_CLEAR_ERS.Location = new Point(355, 220);
			this.ButtonOBD_CLEAR_ERS.Name = "ButtonOBD_CLEAR_ERS";
			this.ButtonOBD_CLEAR_ERS.Size = new Size(180, 40);
			this.ButtonOBD_CLEAR_ERS.TabIndex = 4;
			this.ButtonOBD_CLEAR_ERS.Visible = false;
			this.ButtonOBD_CLEAR_ERS.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.ButtonOBD_CLEAR_ERS_ClickButtonArea);
			this.ButtonOBDERead.Location = new Point(165, 270);
			this.ButtonOBDERead.Name = "ButtonOBDERead";
			this.ButtonOBDERead.Size = new Size(180, 40);
			this.ButtonOBDERead.TabIndex = 5;
			this.ButtonOBDERead.Visible = false;
			this.ButtonOBDERead.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.ButtonOBDERead_ClickButtonArea);
			this.ButtonOBDEClear.Location = new Point(355, 270);
			this.ButtonOBDEClear.Name = "ButtonOBDEClear";
			this.ButtonOBDEClear.Size = new Size(180, 40);
			this.ButtonOBDEClear.TabIndex = 6;
			this.ButtonOBDEClear.Visible = false;
			this.ButtonOBDEClear.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.ButtonOBDEClear_ClickButtonArea);
			CheckBox[] oc = { this.checkBoxOBDEClearFT, this.checkBoxOBDEClearCat, this.checkBoxOBDEClearMF, this.checkBoxOBDEClearSel, this.checkBoxOBDEClearAll };
			for (int i = 0; i < oc.Length; i++)
			{
				oc[i].Location = new Point(780, 5 + i * 30);
				oc[i].Size = new Size(470, 26);
				oc[i].TabIndex = 7 + i;
				oc[i].Visible = false;
				this.tabPageOBD_Errors.Controls.Add(oc[i]);
			}
			this.checkBoxOBDEClearFT.CheckedChanged += new System.EventHandler(this.checkBoxOBDEClearFT_CheckedChanged);
			this.checkBoxOBDEClearCat.CheckedChanged += new System.EventHandler(this.checkBoxOBDEClearCat_CheckedChanged);
			this.checkBoxOBDEClearMF.CheckedChanged += new System.EventHandler(this.checkBoxOBDEClearMF_CheckedChanged);
			this.checkBoxOBDEClearSel.CheckedChanged += new System.EventHandler(this.checkBoxOBDEClearSel_CheckedChanged);
			this.checkBoxOBDEClearAll.CheckedChanged += new System.EventHandler(this.checkBoxOBDEClearAll_CheckedChanged);
			// Items: index i <-> code i + 99, i.e. "OFF", "P0100" ... "P2999" (the list button17 writes).
			object[] obdCodes = new object[2901];
			obdCodes[0] = "OFF";
			for (int i = 100; i < 3000; i++) obdCodes[i - 99] = "P" + i.ToString("0000");
			ComboBox[] oe = { this.comboBoxOBDE1, this.comboBoxOBDE2, this.comboBoxOBDE3, this.comboBoxOBDE4 };
			for (int i = 0; i < oe.Length; i++)
			{
				oe[i].DropDownStyle = ComboBoxStyle.DropDownList;
				oe[i].Items.AddRange(obdCodes);
				oe[i].Location = new Point(780, 160 + i * 32);
				oe[i].Size = new Size(120, 24);
				oe[i].TabIndex = 12 + i;
				oe[i].Visible = false;
				this.tabPageOBD_Errors.Controls.Add(oe[i]);
			}
			this.comboBoxOBDE1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOBDE1_SelectedIndexChanged);
			this.comboBoxOBDE2.SelectedIndexChanged += new System.EventHandler(this.comboBoxOBDE2_SelectedIndexChanged);
			this.comboBoxOBDE3.SelectedIndexChanged += new System.EventHandler(this.comboBoxOBDE3_SelectedIndexChanged);
			this.comboBoxOBDE4.SelectedIndexChanged += new System.EventHandler(this.comboBoxOBDE4_SelectedIndexChanged);
			// Developer tool (writes ClearOBD.txt); kept hidden.
			this.button17.Location = new Point(1150, 680);
			this.button17.Name = "button17";
			this.button17.Size = new Size(100, 30);
			this.button17.TabIndex = 16;
			this.button17.Text = "button17";
			this.button17.Visible = false;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			this.tabPageOBD_Errors.Controls.Add(this.listBoxOBDErrors);
			this.tabPageOBD_Errors.Controls.Add(this.textBoxOBDErrorsDescription);
			this.tabPageOBD_Errors.Controls.Add(this.textBoxOBDErrorsDescription2);
			this.tabPageOBD_Errors.Controls.Add(this.ButtonOBD_READ_ERS);
			this.tabPageOBD_Errors.Controls.Add(this.ButtonOBD_CLEAR_ERS);
			this.tabPageOBD_Errors.Controls.Add(this.ButtonOBDERead);
			this.tabPageOBD_Errors.Controls.Add(this.ButtonOBDEClear);
			this.tabPageOBD_Errors.Controls.Add(this.button17);
			// 
			// tabPageDB: vehicle data and customer data (label column + input column)
			// 
			Label[] adL = { this.labelAutomobile, this.labelModel, this.labelEngineType, this.labelYear, this.labelNozzles };
			Control[] adC = { this.textBoxAutomobile, this.textBoxModel, this.textBoxEngineType, this.comboBoxYear, this.comboBoxNozzles, this.textBoxAddInfoA };
			Label[] cdL = { this.labelCustomerName, this.labelCarNumber, this.labelEngineNumber, this.labelKm, this.labelInstDate };
			Control[] cdC = { this.textBoxCustomerName, this.textBoxCarNumber, this.textBoxEngineNumber, this.textBoxKm, this.dateTimePicker1, this.textBoxAddInfoC };
			for (int i = 0; i < 6; i++)
			{
				if (i < 5)
				{
					adL[i].Location = cdL[i].Location = new Point(10, 28 + i * 40);
					adL[i].Size = cdL[i].Size = new Size(200, 22);
					this.groupBoxAutoData.Controls.Add(adL[i]);
					this.groupBoxCustomerData.Controls.Add(cdL[i]);
				}
				adC[i].Location = cdC[i].Location = new Point(220, 25 + i * 40);
				adC[i].Size = cdC[i].Size = new Size(360, (i < 5) ? 24 : 80);
				adC[i].TabIndex = cdC[i].TabIndex = i;
				this.groupBoxAutoData.Controls.Add(adC[i]);
				this.groupBoxCustomerData.Controls.Add(cdC[i]);
			}
			// No code fills the year/nozzle lists; both are typed (and loaded from files) as text.
			this.textBoxAddInfoA.Multiline = true;
			this.textBoxAddInfoC.Multiline = true;
			this.groupBoxAutoData.Location = new Point(5, 5);
			this.groupBoxAutoData.Name = "groupBoxAutoData";
			this.groupBoxAutoData.Size = new Size(600, 320);
			this.groupBoxAutoData.TabIndex = 0;
			this.groupBoxAutoData.TabStop = false;
			this.groupBoxCustomerData.Location = new Point(620, 5);
			this.groupBoxCustomerData.Name = "groupBoxCustomerData";
			this.groupBoxCustomerData.Size = new Size(600, 320);
			this.groupBoxCustomerData.TabIndex = 1;
			this.groupBoxCustomerData.TabStop = false;
			global::CButtonLib.CButton[] db = { this.buttonSaveAD, this.buttonLoadAD, this.buttonLoadECU, this.buttonSaveCD, this.buttonLoadCD };
			for (int i = 0; i < db.Length; i++)
			{
				db[i].Location = new Point((i < 3) ? 5 + i * 200 : 620 + (i - 3) * 200, 340);
				db[i].Size = new Size(190, 40);
				db[i].TabIndex = 2 + i;
				this.tabPageDB.Controls.Add(db[i]);
			}
			this.buttonLoadECU.Visible = false;
			this.buttonSaveAD.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonSaveAD_ClickButtonArea);
			this.buttonLoadAD.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonLoadAD_ClickButtonArea);
			this.buttonLoadECU.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonLoadECU_ClickButtonArea);
			this.buttonSaveCD.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonSaveCD_ClickButtonArea);
			this.buttonLoadCD.ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonLoadCD_ClickButtonArea);
			this.tabPageDB.Controls.Add(this.groupBoxAutoData);
			this.tabPageDB.Controls.Add(this.groupBoxCustomerData);
			this.groupBoxSysErrorsParam.ResumeLayout(false);
			this.groupBoxOBDAdapt.ResumeLayout(false);
			this.groupBoxOBDRPM.ResumeLayout(false);
			this.groupBoxCounters.ResumeLayout(false);
			this.groupBoxAutoData.ResumeLayout(false);
			this.groupBoxAutoData.PerformLayout();
			this.groupBoxCustomerData.ResumeLayout(false);
			this.groupBoxCustomerData.PerformLayout();
		}

		private System.Windows.Forms.ListBox listBoxSysErrors;
		private System.Windows.Forms.TextBox textBoxSysErrorsDescription;
		private System.Windows.Forms.TextBox textBoxSysErrorsSolution;
		private global::CButtonLib.CButton ButtonREAD_SysErrors;
		private global::CButtonLib.CButton ButtonCLEAR_SysErrors;
		private System.Windows.Forms.GroupBox groupBoxSysErrorsParam;
		private System.Windows.Forms.Label LabelSysErrorsRPM;
		private System.Windows.Forms.Label LabelSysErrorsPT;
		private System.Windows.Forms.Label LabelSysErrorsGT;
		private System.Windows.Forms.Label LabelSysErrorsDifP;
		private System.Windows.Forms.Label LabelSysErrorsVacuum;
		private System.Windows.Forms.Label LabelSysErrorsReducerTemp;
		private System.Windows.Forms.Label LabelSysErrorsRailTemp;
		private System.Windows.Forms.Label LabelSysErrorsLevel;
		private System.Windows.Forms.Label LabelSysErrorsRPMVal;
		private System.Windows.Forms.Label LabelSysErrorsPTVal;
		private System.Windows.Forms.Label LabelSysErrorsGTVal;
		private System.Windows.Forms.Label LabelSysErrorsDifPVal;
		private System.Windows.Forms.Label LabelSysErrorsVacuumVal;
		private System.Windows.Forms.Label LabelSysErrorsVoltageVal;
		private System.Windows.Forms.Label LabelSysErrorsReducerTempVal;
		private System.Windows.Forms.Label LabelSysErrorsRailTempVal;
		private System.Windows.Forms.Label LabelSysErrorsLevelVal;
		private gLabel.gLabel gLabelSysErrorsMaxTPOL;
		private gLabel.gLabel gLabelSysErrorsMaxTPOLVal;
		private gLabel.gLabel gLabelSysErrorsMinTP;
		private gLabel.gLabel gLabelSysErrorsMinTPVal;
		private gLabel.gLabel gLabelSysErrorsMinTG;
		private gLabel.gLabel gLabelSysErrorsMinTGVal;
		private DOALibrary.DOALabel LabelOneFourSE;
		private DOALibrary.DOALabel LabelTwoFourSE;
		private DOALibrary.DOALabel LabelThreeFourSE;
		private DOALibrary.DOALabel LabelFourFourSE;
		private global::CButtonLib.CButton ButtonOBD_CONNECT;
		private System.Windows.Forms.Label labelOBD;
		private System.Windows.Forms.Label labelOBDVariant;
		private System.Windows.Forms.Button buttonCLRVariant;
		private System.Windows.Forms.Button buttonOBD_Test;
		private System.Windows.Forms.TextBox textBoxOBDTestInfo;
		private System.Windows.Forms.Label labelShort;
		private System.Windows.Forms.Label labelLong;
		private System.Windows.Forms.Label labelOBD_STFT;
		private System.Windows.Forms.Label labelOBD_LTFT;
		private System.Windows.Forms.Label labelOBD_Lambda;
		private System.Windows.Forms.GroupBox groupBoxOBDAdapt;
		private System.Windows.Forms.CheckBox checkBoxOBDAdapt;
		private System.Windows.Forms.CheckBox checkBoxOBDAdaptOL;
		private System.Windows.Forms.CheckBox checkBoxOBDAdaptINV;
		private System.Windows.Forms.Button buttonResetOBDCorr;
		private System.Windows.Forms.Button buttonRefreshOBDCorr;
		private System.Windows.Forms.GroupBox groupBoxOBDRPM;
		private gLabel.gLabel GlabelOBDRPM;
		private System.Windows.Forms.GroupBox groupBoxCounters;
		private gLabel.gLabel glabelWTP;
		private gLabel.gLabel glabelWTPVal;
		private gLabel.gLabel glabelWTG;
		private gLabel.gLabel glabelWTGVal;
		private gLabel.gLabel glabelBrInj;
		private gLabel.gLabel glabelBrInjVal;
		private gLabel.gLabel glabelMinGasLS;
		private gLabel.gLabel glabelMinGasLSVal;
		private System.Windows.Forms.Button buttonEraseWTInj;
		private System.Windows.Forms.Button buttonEraseAllWTInj;
		private System.Windows.Forms.ListBox listBoxOBDErrors;
		private System.Windows.Forms.TextBox textBoxOBDErrorsDescription;
		private System.Windows.Forms.TextBox textBoxOBDErrorsDescription2;
		private global::CButtonLib.CButton ButtonOBD_READ_ERS;
		private global::CButtonLib.CButton ButtonOBD_CLEAR_ERS;
		private global::CButtonLib.CButton ButtonOBDERead;
		private global::CButtonLib.CButton ButtonOBDEClear;
		private System.Windows.Forms.CheckBox checkBoxOBDEClearFT;
		private System.Windows.Forms.CheckBox checkBoxOBDEClearCat;
		private System.Windows.Forms.CheckBox checkBoxOBDEClearMF;
		private System.Windows.Forms.CheckBox checkBoxOBDEClearSel;
		private System.Windows.Forms.CheckBox checkBoxOBDEClearAll;
		private System.Windows.Forms.ComboBox comboBoxOBDE1;
		private System.Windows.Forms.ComboBox comboBoxOBDE2;
		private System.Windows.Forms.ComboBox comboBoxOBDE3;
		private System.Windows.Forms.ComboBox comboBoxOBDE4;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.GroupBox groupBoxAutoData;
		private System.Windows.Forms.Label labelAutomobile;
		private System.Windows.Forms.Label labelModel;
		private System.Windows.Forms.Label labelEngineType;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.Label labelNozzles;
		private System.Windows.Forms.GroupBox groupBoxCustomerData;
		private System.Windows.Forms.Label labelCustomerName;
		private System.Windows.Forms.Label labelCarNumber;
		private System.Windows.Forms.Label labelEngineNumber;
		private System.Windows.Forms.Label labelKm;
		private System.Windows.Forms.Label labelInstDate;
		private global::CButtonLib.CButton buttonSaveAD;
		private global::CButtonLib.CButton buttonLoadAD;
		private global::CButtonLib.CButton buttonLoadECU;
		private global::CButtonLib.CButton buttonSaveCD;
		private global::CButtonLib.CButton buttonLoadCD;
	}
}
