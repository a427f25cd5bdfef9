/*
 * Sets the caption of every localized control on the main form from the two-dimensional Languages
 * table. SetNames first turns the language name in SLanguage into a row index, SelLang, and then
 * reads fixed columns of that row into control texts, list items, grid header cells and a tooltip.
 * Several columns are shared by more than one control, so one table entry can feed many captions.
 * Some captions depend on form state (Press_Type, UsingCable, FL_GrStart, CylNum and track bar
 * positions), so the method gives the right text only when that state is already set before it
 * runs.
 */
using System.Windows.Forms;

namespace Drabetra
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Rebuilds all localized captions in one pass, so it can run again after SLanguage
		/// changes. The largest column it reads is 274, so every row of Languages needs at least
		/// 275 entries. The largest row is 17, so the table needs at least 18 rows; a smaller table
		/// throws IndexOutOfRangeException partway through, leaving earlier controls in the new
		/// language and later ones in the old.
		/// </summary>
		public void SetNames()
		{
            // Matching uses exact, case-sensitive strings, so each case must be spelled exactly as
            // the stored language name. A null or unrecognized SLanguage falls to the default and
            // gets row 1, the same row as "English". Row numbers must stay in step with the row
            // order of Languages; reordering either side shifts every caption to another language.
            switch (SLanguage)
            {
                case "Български":
                    SelLang = 0;
                    break;
                case "English":
                    SelLang = 1;
                    break;
                case "Serbian":
                    SelLang = 2;
                    break;
                case "Hungarian":
                    SelLang = 3;
                    break;
                case "Macedonian":
                    SelLang = 4;
                    break;
                case "Italiano":
                    SelLang = 5;
                    break;
                case "ภาษาไทย":
                    SelLang = 6;
                    break;
                case "Turkce":
                    SelLang = 7;
                    break;
                case "Русский":
                    SelLang = 8;
                    break;
                case "Deutsch":
                    SelLang = 9;
                    break;
                case "Finnish":
                    SelLang = 10;
                    break;
                case "Español":
                    SelLang = 11;
                    break;
                case "Português":
                    SelLang = 12;
                    break;
                case "Français":
                    SelLang = 13;
                    break;
                case "زواج":
                    SelLang = 14;
                    break;
                case "Ελληνικά":
                    SelLang = 15;
                    break;
                case "Romana":
                    SelLang = 16;
                    break;
                case "Lietuvių":
                    SelLang = 17;
                    break;
                default:
                    SelLang = 1;
                    break;
            }
            
			//#Setup Gauge lables
			GlabelRPMText.Text = Languages[SelLang, 0];
			// Columns 0 to 8 hold the gauge captions. The diagnostics labels and the checkBoxG
			// checkboxes further down read the same columns again, so changing one of these
			// entries renames the gauge and its diagnostics counterpart together.
			GlabelPTText.Text = Languages[SelLang, 1];
			GlabelGTText.Text = Languages[SelLang, 2];
			labelLambdaText.Text = Languages[SelLang, 3];
			GlabelReducerTText.Text = Languages[SelLang, 4];
			GlabelRailTText.Text = Languages[SelLang, 5];
			GlabelGasPrText.Text = Languages[SelLang, 6];
			GlabelMAPText.Text = Languages[SelLang, 7];
			GlabelDiffPrText.Text = Languages[SelLang, 8];
			
			//#Setup ButtonDefault, ButtonGAS, ButtonPetrol, ButtonFGAS, ButtonCOMLang
			ButtonDefault.Text = Languages[SelLang, 9];
			ButtonGAS.Text = Languages[SelLang, 10];
			// The "(P)" and "(G)" suffixes are appended untranslated and are identical in every
			// language. If column 11 is "Petrol", the button reads "Petrol(P)".
			ButtonPetrol.Text = Languages[SelLang, 11] + "(P)";
			ButtonFGAS.Text = Languages[SelLang, 12] + "(G)";
			ButtonCOMLang.Text = Languages[SelLang, 13];
			
			//#Setup LabelComm
			LabelComm.Text = Languages[SelLang, 14];
			
			//#Setup doaLabelSV, doaLabelHV, groupBoxDcold, groupBoxDwarm
			doaLabelSV.Text = Languages[SelLang, 15];
			doaLabelHV.Text = Languages[SelLang, 16];
			groupBoxDcold.Text = Languages[SelLang, 17];//D_cold
			groupBoxDwarm.Text = Languages[SelLang, 18];//D_warm
			groupBoxPressSwitch.Text = Languages[SelLang, 19];//Pressure_switch
			groupBoxTempSwitch.Text = Languages[SelLang, 20];//Temperature_switch
			labelTempSens.Text = Languages[SelLang, 21];
			labelPower.Text = Languages[SelLang, 22];
			labelBrCyl.Text = Languages[SelLang, 23];
			
			//#Setup tab pages
			tabPageAT.Text = Languages[SelLang, 25] + "(F3)";
			tabPageFT.Text = Languages[SelLang, 26] + "(F4)";
			tabPageDiagnostics.Text = Languages[SelLang, 27] + "(F6)";
			tabPageDB.Text = Languages[SelLang, 28] + "(F11)";
			
			//#Setup buttonSAutoTuningN, buttonSave2N, groupBoxDrivingMode1
			buttonSAutoTuningN.Text = Languages[SelLang, 30];
			buttonSave2N.Text = Languages[SelLang, 32] + "(S)";
			groupBoxDrivingMode1.Text = Languages[SelLang, 33];
			// Clear comes before AddRange, so repeated calls replace the three driving-mode items
			// instead of appending another three each time. The rebuilt items are new entries, and
			// any check marks set on the old ones are not carried over.
			checkedListBox3.Items.Clear();
			this.checkedListBox3.Items.AddRange(new object[] {Languages[SelLang, 34], //Городско,
																	Languages[SelLang, 35], //Мoщно каране
																	Languages[SelLang, 36]});//Икономично
			// Column 32 is shared by four save and record buttons. Three of them also get the
			// "(S)" hint, while buttonRecordMAPN shows the bare text.
			buttonSaveN.Text = Languages[SelLang, 32] + "(S)";
			buttonSaveHTN.Text = Languages[SelLang, 32] + "(S)";
			buttonRecordMAPN.Text = Languages[SelLang, 32];
			groupBoxDrivingMode2.Text = Languages[SelLang, 33];
			checkedListBox4.Items.Clear();
			// Same rebuild as checkedListBox3, using the same columns 34 to 36, so both lists
			// always show identical item texts.
			this.checkedListBox4.Items.AddRange(new object[] {Languages[SelLang, 34], //Городско,
																	Languages[SelLang, 35], //Мoщно каране,
																	Languages[SelLang, 36]});//Икономично
			groupBox5.Text = Languages[SelLang, 37];//Performance
			ButtonGASValve.Text = Languages[SelLang, 39];//Lorrovik valve
			groupBox14.Text = Languages[SelLang, 40];//Recomended setup values :
			labelKoef2.Text = Languages[SelLang, 52];
			labelFuelType.Text = Languages[SelLang, 57];
			groupBoxAutoData.Text = Languages[SelLang, 58];
			labelAutomobile.Text = Languages[SelLang, 59];
			labelModel.Text = Languages[SelLang, 60];
			labelEngineType.Text = Languages[SelLang, 61];
			labelYear.Text = Languages[SelLang, 62];
			labelNozzles.Text = Languages[SelLang, 63];
			labelReducer.Text = Languages[SelLang, 64];
			labelRail.Text = Languages[SelLang, 65];
			groupBoxCustomerData.Text = Languages[SelLang, 66];
			labelCustomerName.Text = Languages[SelLang, 67];
			labelCarNumber.Text = Languages[SelLang, 68];
			labelEngineNumber.Text = Languages[SelLang, 69];
			labelKm.Text = Languages[SelLang, 70];
			labelInstDate.Text = Languages[SelLang, 71];
			buttonSaveAD.Text = Languages[SelLang, 72];
			buttonLoadAD.Text = Languages[SelLang, 73];
			buttonLoadECU.Text = Languages[SelLang, 74];
			buttonSaveCD.Text = Languages[SelLang, 75];
			buttonLoadCD.Text = Languages[SelLang, 76];
			tabPageMap.Text = Languages[SelLang, 84] + "(F5)";
			checkBoxUseMap.Text = Languages[SelLang, 85];
			checkBoxFG.Text = Languages[SelLang, 92];
			groupBoxRPMGtoP.Text = Languages[SelLang, 94];
			groupBoxPPH.Text = Languages[SelLang, 96];
			groupBoxTogether.Text = Languages[SelLang, 97];
			tabPageАdvanced.Text = Languages[SelLang, 98] + "(F9)";
			// One entry serves two tabs. If column 98 is "Advanced", the tabs read "Advanced(F9)"
			// and "Advanced2(F10)".
			tabPageАdvanced2.Text = Languages[SelLang, 98] + "2(F10)";
			checkBoxTogether.Text = Languages[SelLang, 99];
			// Column 99 is reused as the caption of three separate checkboxes, so they always show
			// the same wording.
			checkBoxCarsNoVac.Text = Languages[SelLang, 99];
			checkBoxSwtoPOpenPI.Text = Languages[SelLang, 99];
			buttonCalculateMAPN.Text = Languages[SelLang, 100];
			checkBoxHandTune.Text = Languages[SelLang, 101];
			radioButtonSL0.Text = Languages[SelLang, 102];
			radioButtonSL1.Text = Languages[SelLang, 103];
			radioButtonSL2.Text = Languages[SelLang, 104];
			radioButtonSL3.Text = Languages[SelLang, 105];
			radioButtonSL4.Text = Languages[SelLang, 106];
			radioButtonSL5.Text = Languages[SelLang, 107];
			radioButtonSL6.Text = Languages[SelLang, 108];
			radioButtonSL7.Text = Languages[SelLang, 109];
			// radioButtonSL8 reads column 114 instead of continuing the run 102 to 109 used by SL0
			// to SL7. Columns 110 to 113 belong to the level labels below.
			radioButtonSL8.Text = Languages[SelLang, 114];
			labelSensorLevel.Text = Languages[SelLang, 110];
			groupBoxLevelReferences.Text = Languages[SelLang, 111];
			labelReserve.Text = Languages[SelLang, 112];
			labelCurrentLevel.Text = Languages[SelLang, 113];
			groupBoxSecPPH.Text = Languages[SelLang, 115];
			groupBoxMilSecPPH.Text = Languages[SelLang, 116];
			labelPressureSensor.Text = Languages[SelLang, 117];
			groupBoxRPMPtoG.Text = Languages[SelLang, 118];
			labelPTonP.Text = Languages[SelLang, 119];
			labelPTonG.Text = Languages[SelLang, 120];
			groupBoxStartPulse.Text = Languages[SelLang, 121];
			groupBoxTimeCyl.Text = Languages[SelLang, 122];
			groupBoxOverlap.Text = Languages[SelLang, 123];
			groupBoxPWM.Text = Languages[SelLang, 124];
			
			// These two captions are set through up rather than through this form. If up is null
			// at this point, the assignment throws and no later caption is set.
			up.buttonUpdateOpen.Text = Languages[SelLang, 132];//select Firmware update file
			up.buttonSend.Text = Languages[SelLang, 133];//Send File To ESC
			cButtonUpdate.Text = Languages[SelLang, 134];//Update ECU
			tabPageSys_Errors.Text = Languages[SelLang, 140] + "(F7)";
			tabPageOBD_Errors.Text = Languages[SelLang, 141] + "(F8)";
			labelMinPT.Text = Languages[SelLang, 144];
			labelMaxPT.Text = Languages[SelLang, 145];
			groupBoxHtoS.Text = Languages[SelLang, 146];//"Switchover petrol vacuum pressure",
			groupBoxSelfCleaning.Text = Languages[SelLang, 147];//"Self cleaning",
			glabelWTP.Text = Languages[SelLang, 148];//"Petrol Injectors Opened",
			glabelWTG.Text = Languages[SelLang, 149];//"Gas Injectors Opened",
			glabelBrInj.Text = Languages[SelLang, 150];//"Injectors Closed (All)",
			glabelMinGasLS.Text = Languages[SelLang, 151];//"Threshold of low pressure that sets status OFF",
			buttonEraseWTInj.Text = Languages[SelLang, 152];//Erase,
			// labelArrOBD needs at least ten elements, since indices 0 to 9 map to columns 153 to
			// 162 in order. For example, element 4 gets column 157.
			labelArrOBD[0].Text = Languages[SelLang, 153];
			labelArrOBD[1].Text = Languages[SelLang, 154];
			labelArrOBD[2].Text = Languages[SelLang, 155];
			labelArrOBD[3].Text = Languages[SelLang, 156];
			labelArrOBD[4].Text = Languages[SelLang, 157];
			labelArrOBD[5].Text = Languages[SelLang, 158];
			labelArrOBD[6].Text = Languages[SelLang, 159];
			labelArrOBD[7].Text = Languages[SelLang, 160];
			labelArrOBD[8].Text = Languages[SelLang, 161];
			labelArrOBD[9].Text = Languages[SelLang, 162];
			ButtonOBD_CONNECT.Text = Languages[SelLang, 163];
			ButtonOBD_READ_ERS.Text = Languages[SelLang, 164];//"Read ERS",
			ButtonOBD_CLEAR_ERS.Text = Languages[SelLang, 165];//"Clear ERS",
			// The system-error buttons reuse columns 164 and 165 from the OBD read and clear
			// buttons, so both pairs show the same wording.
			ButtonREAD_SysErrors.Text = Languages[SelLang, 164];//"Read ERS",
			ButtonCLEAR_SysErrors.Text = Languages[SelLang, 165];//"Clear ERS",
			buttonATNextN.Text = Languages[SelLang, 168];//"Next,
			groupBoxMinGASTime.Text = Languages[SelLang, 169];  //"Minimal gasoline after ignition",
			groupBoxIgnGAS.Text = Languages[SelLang, 171]  ;  //"Time before ignition for injectors starting";
			ButtonNozzlesCalc.Text = Languages[SelLang, 172];
			groupBoxRPMGtoPIdle.Text = Languages[SelLang, 176];
			// Press_Type 0 picks column 178. Any other value, not only 1, picks column 179.
			if(Press_Type == 0)
				buttonPressTypeN.Text = Languages[SelLang, 178]; //sensor 2,5 bar
			else 
				buttonPressTypeN.Text = Languages[SelLang, 179];
			groupBoxSLDelay.Text = Languages[SelLang, 180];
			GlabelBatteryVoltageText.Text = Languages[SelLang,181];
			// labelLambdaType and the UsingCable == 0 caption of cButtonUsingCable both read
			// column 183.
			labelLambdaType.Text = Languages[SelLang,183];
			groupBoxUsingCable.Text = Languages[SelLang,182];//"Использование кабеля по умолчанию",			
			// Only UsingCable values 0 and 1 are handled. Any other value leaves cButtonUsingCable
			// with whatever text it already had, which may still be in the previous language.
			if(UsingCable == 0)
				cButtonUsingCable.Text = Languages[SelLang,183];//lambda-sond with spiral heater;
			if(UsingCable == 1)
				cButtonUsingCable.Text = Languages[SelLang,184];//lambda-sond with resistor;
			buttonHelp.Text = Languages[SelLang, 185];
			buttonDemo.Text = Languages[SelLang, 186];
			groupBoxMaxGASTime.Text = Languages[SelLang, 200];
			groupBoxTempGtoP.Text = Languages[SelLang, 201];
			// The top-left header cell of each grid gets a unit appended to the shared column 202.
			// For example, dataGridViewTempCorr shows the translated text followed by " [°C]".
			dataGridViewPressCorr.TopLeftHeaderCell.Value = Languages[SelLang, 202] + " [bar]";//rail
			dataGridViewTempCorr.TopLeftHeaderCell.Value =  Languages[SelLang, 202] + " [°C]";// temp corr
			dataGridViewTemp.TopLeftHeaderCell.Value =  Languages[SelLang, 202] + " [°C]";// temp sens
			// Rows[0] must already exist in each grid. An empty grid raises
			// ArgumentOutOfRangeException here, and no caption after it is set.
			dataGridViewPressCorr.Rows[0].HeaderCell.Value = Languages[SelLang, 203];//text of correction header
			dataGridViewTempCorr.Rows[0].HeaderCell.Value = Languages[SelLang, 203];
			dataGridViewTemp.Rows[0].HeaderCell.Value = Languages[SelLang, 247];

			tabPageCorrections.Text = Languages[SelLang, 204] + "(F12)";
			tabPageSetup.Text = Languages[SelLang, 190] + "(F1)";
			tabPageSwitchover.Text = Languages[SelLang, 191] + "(F2)";
			groupBoxPCC.Text = Languages[SelLang, 205];
			labelWVPress.Text = Languages[SelLang, 206];
			radioButtonPCC_off.Text = Languages[SelLang, 207];
			radioButtonPCC_hand.Text = Languages[SelLang, 208];
			// The off and hand radio buttons of the temperature group reuse columns 207 and 208
			// from the pressure group.
			radioButtonTCC_off.Text = Languages[SelLang, 207]; ;
			radioButtonTCC_hand.Text = Languages[SelLang, 208];
			groupBoxTCC.Text = Languages[SelLang, 209];
			checkBoxRPMGtoPLed.Text = Languages[SelLang, 210];//using Correction of irregular idling on gasoline
			checkBoxRPMGtoPIdleLed.Text = Languages[SelLang, 210];//using Correction of irregular idling on gasoline
			ButtonDVPress.Text = Languages[SelLang, 214];
			ButtonDVTemp.Text = Languages[SelLang, 214];
			labelMapUse.Text = Languages[SelLang, 215];
			checkBoxOBDAdapt.Text = Languages[SelLang, 216];
			checkBoxOBDAdaptOL.Text = Languages[SelLang, 217];
			checkBoxOBDAdaptINV.Text = Languages[SelLang, 218];
			buttonResetOBDCorr.Text = Languages[SelLang, 219];

			//=============D_Diagnostics===================================================================
			//=============Общи параметри================================================
			//------#Setup labels for parameters
			LabelSysErrorsRPM.Text = Languages[SelLang, 0];
			LabelSysErrorsPT.Text = Languages[SelLang, 1];
			LabelSysErrorsGT.Text = Languages[SelLang, 2];
			LabelSysErrorsDifP.Text = Languages[SelLang, 8];
			LabelSysErrorsVacuum.Text = Languages[SelLang, 7];
			LabelSysErrorsLevel.Text = Languages[SelLang, 110];
			LabelSysErrorsReducerTemp.Text = Languages[SelLang, 4];
			LabelSysErrorsRailTemp.Text = Languages[SelLang, 5];
			
			//#Setup Necessary parameters checkboxes
			checkBoxG0.Text = Languages[SelLang, 1];
			checkBoxG1.Text = Languages[SelLang, 2];
			checkBoxG2.Text = Languages[SelLang, 0];
			checkBoxG3.Text = Languages[SelLang, 8];
			checkBoxG4.Text = Languages[SelLang, 7];
			checkBoxG5.Text = Languages[SelLang, 6];
			checkBoxG6.Text = Languages[SelLang, 3];
			checkBoxG7.Text = Languages[SelLang, 181];
			checkBoxG8.Text = Languages[SelLang, 4];
			checkBoxG9.Text = Languages[SelLang, 5];
			groupBoxSysErrorsParam.Text = Languages[SelLang, 235];
			gLabelSysErrorsMaxTPOL.Text = Languages[SelLang, 244];
			gLabelSysErrorsMinTP.Text = Languages[SelLang, 245];
			gLabelSysErrorsMinTG.Text = Languages[SelLang, 246];

            //#Setup groupBoxPtoGdelay
            groupBoxPtoGdelay.Text = Languages[SelLang, 248];
            //Setup groupBoxGasPetrolLow
            groupBoxGasPetrolLow.Text = Languages[SelLang, 249];
            // Running on gas and running on petrol reuse columns 10 and 11, the same entries as
            // ButtonGAS and ButtonPetrol. Only the mixed mode has its own column, 250.
            radioButtonGPLowG.Text = Languages[SelLang, 10]; //"Работа на Газ";
            radioButtonGPLowRtoP.Text = Languages[SelLang, 250];//"Работа на газ с петролна добавка";
            radioButtonGPLowP.Text = Languages[SelLang, 11];//"Работа на Бензин";
            LabelGPLowRPM.Text = Languages[SelLang, 251];//"Зона на работа на газ с добавка от бензина под обороти";
            checkBoxPAddNoGas.Text = Languages[SelLang, 252];//"Работа на газ с добавка без контрол на газа";
            //Setup groupBoxGasPetrolHigh
            groupBoxGasPetrolHigh.Text = Languages[SelLang, 253];
            // The high-RPM group reuses columns 10 and 11 for its gas and petrol choices. Its
            // mixed mode uses column 254, not the 250 used by the low group.
            radioButtonGPHighG.Text = Languages[SelLang, 10];//"Работа на Газ";
            radioButtonGPHighPAdd.Text = Languages[SelLang, 254];//"Работа на газ с петролна добавка";
            radioButtonGPHighP.Text = Languages[SelLang, 11];//"Работа на Бензин";
            LabelGPHighRPM.Text = Languages[SelLang, 255];  //"Преход от бензин към гaз при повишени обороти";
            LabelGPHighRPMPtimePA.Text = Languages[SelLang, 256];//"Време за засилен ъглест на запалване с бензин за синхронизация с превключване";
            LabelGPHighRPMPA.Text = Languages[SelLang, 257];    //"Засилен ъглест на запалване с бензин за синхронизация с превключване";
            //#Setup groupBoxCarsNoVac
            groupBoxCarsNoVac.Text = Languages[SelLang, 258];
            //#Setup groupBoxSwtoPOpenPI
            groupBoxSwtoPOpenPI.Text = Languages[SelLang, 259];
            
            //#Setup check-button OBD Erase All_mod and All checkboxes 
            checkBoxOBDEClearFT.Text = Languages[SelLang, 261];
            checkBoxOBDEClearCat.Text = Languages[SelLang, 262];
            checkBoxOBDEClearMF.Text = Languages[SelLang, 263];
            checkBoxOBDEClearSel.Text = Languages[SelLang, 264];
            checkBoxOBDEClearAll.Text = Languages[SelLang, 265];
            ButtonOBDERead.Text = Languages[SelLang, 266];
            ButtonOBDEClear.Text = Languages[SelLang, 267];
			// Both vacuum checkboxes share column 270.
			checkBoxBSHtoS.Text = Languages[SelLang, 270];  //"Вакуум при автоматичен режим на работа с бензин";
			checkBoxBSPtoG.Text = Languages[SelLang, 270];
			tabPageOscilloscope.Text = Languages[SelLang, 271];
            // The start button caption follows FL_GrStart. When it is false the button gets column
            // 272, and when it is true it gets 274. After a language change the button therefore
            // keeps showing the text for its current state, while the stop button always gets 273.
            if (!FL_GrStart)
                ButtonGrStart.Text = Languages[SelLang, 272];
            else
                ButtonGrStart.Text = Languages[SelLang, 274];
            ButtonGrStop.Text = Languages[SelLang, 273];
            // The tooltip joins column 54, a space and CylNum as text. With CylNum equal to 4, it
            // reads column 54 followed by " 4". If CylNum changes later, this tooltip keeps the
            // old number until SetNames runs again.
            toolTip2.SetToolTip(this.doaLabelHV, Languages[SelLang, 54] + " " + System.Convert.ToString(CylNum));
            // Each of the following checks swaps a value label for the column 95 text only while
            // its track bar sits at one particular end. Some bars test MaxValue and others
            // MinValue. Any other position leaves the label untouched here.
            if (this.trackBarRPMPtoG.Value == this.trackBarRPMPtoG.MaxValue)
                this.GlabelRPMPtoG.Text = Languages[SelLang, 95];
            if (this.trackBarRPMGtoP.Value == this.trackBarRPMGtoP.MaxValue)
                this.GlabelRPMGtoP.Text = Languages[SelLang, 95];
            if (this.trackBarRPMGtoPIdle.Value == this.trackBarRPMGtoPIdle.MaxValue)
                this.GlabelRPMGtoPIdle.Text = Languages[SelLang, 95];
            if (this.trackBarMinGASTime.Value == this.trackBarMinGASTime.MinValue)
                this.GlabelMinGASTime.Text = Languages[SelLang, 95];
            if (this.trackBarMaxGASTime.Value == this.trackBarMaxGASTime.MaxValue)
                this.GlabelMaxGASTime.Text = Languages[SelLang, 95];
            if (this.trackBarMilSecPPH.Value == this.trackBarMilSecPPH.MinValue)
                this.GlabelMilSecPPH.Text = Languages[SelLang, 95];
            if (this.trackBarHtoS.Value == this.trackBarHtoS.MinValue)
                this.GlabelHtoS.Text = Languages[SelLang, 95];
            if (this.trackBarIgnGAS.Value == this.trackBarIgnGAS.MaxValue)
                this.GlabelIgnGAS.Text = Languages[SelLang, 95];
            if (this.trackBarTimeCyl.Value == this.trackBarTimeCyl.MaxValue)
                this.GlabelTimeCyl.Text = Languages[SelLang, 95];
            // SecPPH and SelfCleaning compare with the literal 0 rather than MinValue, so their
            // special text appears only when the value is exactly 0.
            if (this.trackBarSecPPH.Value == 0)
                this.GlabelSecPPH.Text = Languages[SelLang, 95];
            if (this.trackBarSelfCleaning.Value == 0)
                this.GlabelSelfCleaning.Text = Languages[SelLang, 95];
            if (this.trackBarTempGtoP.Value == this.trackBarTempGtoP.MinValue)
                this.GlabelTempGtoP.Text = Languages[SelLang, 95];
			// TempCorrSumLow tests its maximum while TempCorrSumHigh tests its minimum. For
			// example, if trackBarTempCorrSumLow.Value equals its MaxValue, GlabelTempCorrSumLow
			// shows column 95.
			if (this.trackBarTempCorrSumLow.Value == this.trackBarTempCorrSumLow.MaxValue)
                this.GlabelTempCorrSumLow.Text = Languages[SelLang, 95];
            if (this.trackBarTempCorrSumHigh.Value == this.trackBarTempCorrSumHigh.MinValue)
                this.GlabelTempCorrSumHigh.Text = Languages[SelLang, 95];
            // OBDRPM is the last special case. Like the others, if the bar is not at MinValue,
            // GlabelOBDRPM keeps its current text, which is not re-translated here.
            if (this.trackBarOBDRPM.Value == this.trackBarOBDRPM.MinValue)
                this.GlabelOBDRPM.Text = Languages[SelLang, 95];
        }

    }
}
