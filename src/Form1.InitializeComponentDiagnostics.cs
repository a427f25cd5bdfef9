using System.Drawing;
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1
	{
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
			// Live OBD trims/lambda; captions are not set by SetNames (labelLambda is in the top band, A1).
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
