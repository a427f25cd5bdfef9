/*
 * Loads one saved settings record, already split into string fields, into the form in two passes.
 * The first pass parses every fixed-index field and, where the form has a matching control, checks
 * it against that control's limits. Only after that pass are values written to text boxes, track
 * bars, radio buttons, tables and Form1 fields. Any failed check calls Show_Error_File and returns
 * false, and true means the record was applied. Fields past index 110 are read only when
 * StrArr.Length, shifted by AddLenght, is long enough, so shorter records from older layouts still
 * load.
 */
using System;
using System.Windows.Forms;
using CButtonLib;
using gLabel;
using DropDownContainer;
using gTrackBar;
using GraphLib;
using System.IO.Ports;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;


namespace Drabetra
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// StrArr holds one field per entry. Entries 0–5 are copied as text, 6–55 are numbers,
        /// 56–72 are hexadecimal strings, 73–110 are numbers again, and 111 onward are optional.
        /// AddLenght only raises the length thresholds for the optional fields; it never changes
        /// the indices that are read. Numeric fields outside the try block further down are parsed
        /// without a catch, so non-numeric text, or a number too large for its type, throws
        /// FormatException or OverflowException out of this method instead of returning false.
        /// </summary>
        public bool Check_Error_File(String[] StrArr, Byte AddLenght)
        {
            // StrArrLength is stored before any check, so it reflects this array even when the
            // method rejects it.
            StrArrLength = StrArr.Length;//меняется длину строки от версии к версии

            // This is the only length test before the fixed-index fields. An array of 68 or fewer
            // entries is rejected before anything is parsed.
            if (StrArr.Length < 69)
            {
                Show_Error_File();
                return false;
            }
            // Each block only limits the scope of mi, so the same name can be reused for every
            // field.
            {
                // Fields 6–13 are parsed as Int32 and compared with the MinValue and MaxValue of
                // the track bar that later receives them. A value the control cannot hold is
                // refused here, before any control has been changed.
                Int32 mi = Int32.Parse(StrArr[6], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarRPMPtoG.MinValue) || (mi > trackBarRPMPtoG.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[7], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarRPMGtoP.MinValue) || (mi > trackBarRPMGtoP.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[8], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarRPMGtoPIdle.MinValue) || (mi > trackBarRPMGtoPIdle.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[9], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarMinGASTime.MinValue) || (mi > trackBarMinGASTime.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[10], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarMaxGASTime.MinValue) || (mi > trackBarMaxGASTime.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[11], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarStartPulse.MinValue) || (mi > trackBarStartPulse.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[12], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarMilSecPPH.MinValue) || (mi > trackBarMilSecPPH.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Int32 mi = Int32.Parse(StrArr[13], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarHtoS.MinValue) || (mi > trackBarHtoS.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                // From field 14 onward these scalar fields are parsed as Byte. Text such as "-1"
                // or "300" therefore throws OverflowException before the range test is reached.
                Byte mi = Byte.Parse(StrArr[14], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarTempSwitch.MinValue) || (mi > trackBarTempSwitch.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[15], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarIgnGAS.MinValue) || (mi > trackBarIgnGAS.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[16], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarDcold.MinValue) || (mi > trackBarDcold.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[17], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarDwarm.MinValue) || (mi > trackBarDwarm.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[18], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarPressSwitch.MinValue) || (mi > trackBarPressSwitch.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[19], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarTimeCyl.MinValue) || (mi > trackBarTimeCyl.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[20], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarSecPPH.MinValue) || (mi > trackBarSecPPH.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[21], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarPWM.MinValue) || (mi > trackBarPWM.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                // Field 22 only has to parse as a Byte; it has no range test.
                Byte mi = Byte.Parse(StrArr[22], System.Globalization.NumberStyles.Integer);
            }
            {
                Byte mi = Byte.Parse(StrArr[23], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarSLDelay.MinValue) || (mi > trackBarSLDelay.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                // Fields 24 and 26 only have to parse here. In the apply pass they are stored as
                // they are in Support_TSensor and Support_PSensor.
                Byte mi = Byte.Parse(StrArr[24], System.Globalization.NumberStyles.Integer);
            }//Support_TSensor
            {
                // Fields 25 and 27 must be 0, 1 or 2. Those are exactly the cases of the
                // radio-button switches that apply them, so every accepted value selects a button.
                Byte mi = Byte.Parse(StrArr[25], System.Globalization.NumberStyles.Integer);
                if ((mi > 2))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[26], System.Globalization.NumberStyles.Integer);
            }//Support_PSensor
            {
                Byte mi = Byte.Parse(StrArr[27], System.Globalization.NumberStyles.Integer);
                if ((mi > 2))
                {
                    Show_Error_File(); return false;
                }
            }//CYS_PSensor
            // Fields 28–32 are parsed into tB_CBSL, which is kept for the apply pass. Only the
            // first byte is limited here, to 0–7. Bytes 1–4 later go straight to trackBarReserve,
            // trackBarOneFour, trackBarTwoFour and trackBarThreeFour.
            Byte[] tB_CBSL = new Byte[5];
            {
                for (Int32 i = 0; i < 5; i++)
                {
                    // The index offset maps i = 0..4 to fields 28..32.
                    tB_CBSL[i] = Byte.Parse(StrArr[i + 28], System.Globalization.NumberStyles.Integer);
                }
                if (tB_CBSL[0] > 7)
                {
                    Show_Error_File(); return false;
                }
            }//Начало данных для SensorLevel
            {
                // These blocks only check that flag fields 33, 34, 36, 37, 38 and 39 parse as
                // Byte. In the apply pass, 33, 36, 37 and 39 count as checked only when equal to
                // 1, and 34 is read as a bit set.
                Byte mi = Byte.Parse(StrArr[33], System.Globalization.NumberStyles.Integer);//FGnotG
            }
            {
                Byte mi = Byte.Parse(StrArr[34], System.Globalization.NumberStyles.Integer);//checkBoxRPMGtoPLed
            }
            {
                Byte mi = Byte.Parse(StrArr[35], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarSelfCleaning.MinValue) || (mi > trackBarSelfCleaning.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                Byte mi = Byte.Parse(StrArr[36], System.Globalization.NumberStyles.Integer);//checkBoxUseMap
            }
            {
                Byte mi = Byte.Parse(StrArr[37], System.Globalization.NumberStyles.Integer);
            }//checkBoxTogether
            {
                Byte mi = Byte.Parse(StrArr[38], System.Globalization.NumberStyles.Integer);
            }
            {
                Byte mi = Byte.Parse(StrArr[39], System.Globalization.NumberStyles.Integer);
            }//checkBoxLowRes
            {
                // Field 40 is parsed as SByte, so anything from −128 to 127 gets through parsing
                // before the track-bar limits are applied.
                SByte mi = SByte.Parse(StrArr[40], System.Globalization.NumberStyles.Integer);
                if ((mi < trackBarTempGtoP.MinValue) || (mi > trackBarTempGtoP.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }
            {
                // Fields 41 and 42 allow only 0 or 1, matching the two-button switches that apply
                // them.
                Byte mi = Byte.Parse(StrArr[41], System.Globalization.NumberStyles.Integer);
                if ((mi > 1))
                {
                    Show_Error_File(); return false;
                }//TCC 0 - not use, 1 - use
            }
            {
                Byte mi = Byte.Parse(StrArr[42], System.Globalization.NumberStyles.Integer);
                if ((mi > 1))
                {
                    Show_Error_File(); return false;
                }//PCC 0 - not use, 1 - use
            }
            {
                // Fields 43–47 only have to parse as Byte; there is no range test.
                Byte mi = Byte.Parse(StrArr[43], System.Globalization.NumberStyles.Integer);//TCConst
            }
            {
                Byte mi = Byte.Parse(StrArr[44], System.Globalization.NumberStyles.Integer);//TCLinear
            }
            {
                Byte mi = Byte.Parse(StrArr[45], System.Globalization.NumberStyles.Integer);//PCConst
            }
            {
                Byte mi = Byte.Parse(StrArr[46], System.Globalization.NumberStyles.Integer);//PCLinear
            }
            {
                Byte mi = Byte.Parse(StrArr[47], System.Globalization.NumberStyles.Integer);
            }//нечего
            {
                // Each enumerated field below has its upper bound equal to the last case of its
                // switch in the apply pass: 48→1, 50→4, 51→4, 52→6, 53→10, 54→14 and 55→2. For
                // example, a field-53 value of 11 is rejected here because that switch ends at
                // case 10.
                Byte mi = Byte.Parse(StrArr[48], System.Globalization.NumberStyles.Integer);
                if ((mi > 1))
                {
                    Show_Error_File(); return false;
                }//FUEL 0 - GAS, 1 - CNG
            }
            {
                Byte mi = Byte.Parse(StrArr[49], System.Globalization.NumberStyles.Integer);//RPM2
            }
            {
                Byte mi = Byte.Parse(StrArr[50], System.Globalization.NumberStyles.Integer);
                if ((mi > 4))
                {
                    Show_Error_File(); return false;
                }//LAMBDA
            }
            {
                Byte mi = Byte.Parse(StrArr[51], System.Globalization.NumberStyles.Integer);
                if ((mi > 4))
                {
                    Show_Error_File(); return false;
                }//CYL
            }
            {
                Byte mi = Byte.Parse(StrArr[52], System.Globalization.NumberStyles.Integer);
                if ((mi > 6))
                {
                    Show_Error_File(); return false;
                }//HP
            }
            {
                Byte mi = Byte.Parse(StrArr[53], System.Globalization.NumberStyles.Integer);
                if ((mi > 10))
                {
                    Show_Error_File(); return false;
                }//Reducer
            }
            {
                Byte mi = Byte.Parse(StrArr[54], System.Globalization.NumberStyles.Integer);
                if ((mi > 14))
                {
                    Show_Error_File(); return false;
                }//Rail
            }
            {
                Byte mi = Byte.Parse(StrArr[55], System.Globalization.NumberStyles.Integer);
                if ((mi > 2))
                {
                    Show_Error_File(); return false;
                }//DrivingMode
            }
            // Field 56 is read as 64 hex characters, two at a time, giving 32 coefficient bytes.
            Byte[] MAPkoef = new Byte[32];
            {
                String MAPkoefStr = StrArr[56];
                Byte vbyte;
                for (int i = 0; i < 64; i = i + 2)
                {
                    // A pair that fails to parse becomes 0. So does a pair beyond the end of a
                    // shorter string, because Substring throws inside the try. This table
                    // therefore never rejects the record: for example, "0A1B" yields 10 and 27
                    // followed by thirty zeros.
                    try { vbyte = Byte.Parse(MAPkoefStr.Substring(i, 2), System.Globalization.NumberStyles.HexNumber); }
                    catch { vbyte = 0; }
                    MAPkoef[i / 2] = vbyte;
                }
            }//Коэффициенты MAP
            // Fields 57–72 are the 16 rows of the map table. Each row is 24 hex characters giving
            // 12 bytes, so row j fills mMAPTable[j, 0..11].
            Byte[,] mMAPTable = new Byte[16, 12];
            {
                for (int j = 0; j < 16; j++)
                {
                    String MAPRow = StrArr[j + 57];
                    Byte vbyte;
                    for (int i = 0; i < 24; i = i + 2)
                    {
                        // This uses the same zero-on-failure decoding as the coefficients, so a
                        // short or malformed row gives zeros and does not cause an error.
                        try { vbyte = Byte.Parse(MAPRow.Substring(i, 2), System.Globalization.NumberStyles.HexNumber); }
                        catch { vbyte = 0; }
                        mMAPTable[j, i / 2] = vbyte;
                    }
                }
            }//Таблица MAP
            Byte mPressWork;
            {
                // Field 73 must lie in 20–100 inclusive. These bounds are literals and are not
                // taken from a control.
                mPressWork = Byte.Parse(StrArr[73], System.Globalization.NumberStyles.Integer);
                if ((mPressWork < 20) || (mPressWork > 100))
                {
                    Show_Error_File(); return false;
                }
            }//Давление
            Byte mPressStep;
            {
                // Field 74 is limited to 0–4.
                mPressStep = Byte.Parse(StrArr[74], System.Globalization.NumberStyles.Integer);
                if ((mPressStep > 4))
                {
                    Show_Error_File(); return false;
                }
            }//Шаг коррекции давления
            // Fields 75–85 form an 11-entry signed table. Only entries 0 and 10 are range-checked,
            // against the low and high track bars that later show them. The nine inner entries
            // only have to parse as SByte.
            SByte[] mPressCorrTable;
            mPressCorrTable = new SByte[11];
            {
                for (Int32 i = 0; i < 11; i++)
                {
                    mPressCorrTable[i] = SByte.Parse(StrArr[i + 75], System.Globalization.NumberStyles.Integer);
                }
                if ((mPressCorrTable[0] < TrackBarPressCorrLow.MinValue) || (mPressCorrTable[0] > TrackBarPressCorrLow.MaxValue))
                {
                    Show_Error_File(); return false;
                }
                if ((mPressCorrTable[10] < TrackBarPressCorrHigh.MinValue) || (mPressCorrTable[10] > TrackBarPressCorrHigh.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }//Коррекция по давлению
            // Fields 86–108 form a 23-entry signed table with the same end-only checks: entry 0
            // against TrackBarTempCorrLow and entry 22 against TrackBarTempCorrHigh.
            SByte[] mTempCorrTable = new SByte[23];
            {
                for (Int32 i = 0; i < 23; i++)
                {
                    mTempCorrTable[i] = SByte.Parse(StrArr[i + 86], System.Globalization.NumberStyles.Integer);
                }
                if ((mTempCorrTable[0] < TrackBarTempCorrLow.MinValue) || (mTempCorrTable[0] > TrackBarTempCorrLow.MaxValue))
                {
                    Show_Error_File(); return false;
                }
                if ((mTempCorrTable[22] < TrackBarTempCorrHigh.MinValue) || (mTempCorrTable[22] > TrackBarTempCorrHigh.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }//Коррекция по температуре
            Int16 mTempCorrSumLow;
            {
                // Fields 109 and 110 are parsed as Int16, so −32768 to 32767 gets through parsing
                // before the track-bar limits are applied.
                mTempCorrSumLow = Int16.Parse(StrArr[109], System.Globalization.NumberStyles.Integer);
                if ((mTempCorrSumLow < trackBarTempCorrSumLow.MinValue) || (mTempCorrSumLow > trackBarTempCorrSumLow.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }//Добавка от температуры
            Int16 mTempCorrSumHigh;
            {
                mTempCorrSumHigh = Int16.Parse(StrArr[110], System.Globalization.NumberStyles.Integer);
                if ((mTempCorrSumHigh < trackBarTempCorrSumHigh.MinValue) || (mTempCorrSumHigh > trackBarTempCorrSumHigh.MaxValue))
                {
                    Show_Error_File(); return false;
                }
            }//Добавка от температуры
            // mTempTable and mUsingCable get starting values so the apply pass can use them
            // whether or not the record carries fields 111 and 112.
            Byte[] mTempTable = new Byte[5];
            Byte mUsingCable = 0;
            // With AddLenght 0, field 111 is read when the array has 112 or more entries; with
            // AddLenght 2, it needs 114. The field is still read from index 111 in both cases.
            if (StrArr.Length > (111 + AddLenght)) // версия 1.13 
            {
                String ttempstr = StrArr[111];
                // FL_ReducerTemp starts true and is cleared by the first nonzero byte. It ends
                // true when the five-byte table is missing, all zeros or undecodable, and false
                // otherwise. For example, "0000050000" clears it at the third pair. It is set
                // here, during validation.
                FL_ReducerTemp = true;
                {
                    Byte tByte;
                    for (int i = 0; i < 5 * 2; i = i + 2)
                    {
                        // This is the same zero-on-failure decoding as the map rows; a string
                        // shorter than ten characters gives zeros for the missing pairs.
                        try { tByte = Byte.Parse(ttempstr.Substring(i, 2), System.Globalization.NumberStyles.HexNumber); }
                        catch { tByte = 0; }
                        mTempTable[i / 2] = tByte;
                        if (tByte != 0) { FL_ReducerTemp = false; }
                    }
                }//таблица для температурного редуктора
            }
            else
            {
                FL_ReducerTemp = true;
            }
            if (StrArr.Length > (112 + AddLenght))     //версия 1.13   
            {
                // Unlike the hex fields, this Byte.Parse has no catch, so malformed text in field
                // 112 throws out of the method.
                mUsingCable = Byte.Parse(StrArr[112], System.Globalization.NumberStyles.Integer);
                //0 - нет, 1 - да, 2 - выключен на линии
            }
            else
            {
                // A record without field 112 gets 2, which the apply pass turns into a hidden
                // groupBoxUsingCable.
                mUsingCable = 2;//во всех версиях < 1.13
            }
            //Новое 1.18
            Byte mvar113 = 0, mvar114 = 0;
            // These defaults for fields 113–125 are used only by the apply block, and only when
            // the record reached those fields.
            Decimal mvar115 = 0, mvar116 = 0, mvar117 = 0, mvar118 = 0;
            Byte mvar119 = 0;
            Decimal mvar120 = 0;
            Byte mvar121 = 0, mvar122 = 0, mvar123 = 0, mvar124 = 0, mvar125=0;
            // Fields 113–122 are read as a group and need at least 123 + AddLenght entries, for
            // example 123 when AddLenght is 0. Fields 123, 124 and 125 each need one more entry
            // than the one before, and each is tested separately below.
            if (StrArr.Length >= (123 + AddLenght))    //версия 1.18
            {
                // Inside this try, a parse failure and an out-of-range value both end in
                // Show_Error_File and false. The parses above this block throw instead.
                try
                {
                    mvar113 = Byte.Parse(StrArr[113], System.Globalization.NumberStyles.Integer);
                    mvar114 = Byte.Parse(StrArr[114], System.Globalization.NumberStyles.Integer);
                    if ((mvar114 > 2))
                    {
                        Show_Error_File(); return false;
                    }
                    // Decimal.Parse without a format provider uses the current culture, so the
                    // decimal separator the record must use depends on the machine's regional
                    // settings.
                    mvar115 = Decimal.Parse(StrArr[115]);
                    // Each Decimal field is checked against the Minimum and Maximum of the
                    // NumericUpDown that will receive it. Setting NumericUpDown.Value outside that
                    // range would throw ArgumentOutOfRangeException in the apply pass.
                    if ((mvar115 < numericUpDownGPHighRPMPtimePA.Minimum) || (mvar115 > numericUpDownGPHighRPMPtimePA.Maximum))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar116 = Decimal.Parse(StrArr[116]);
                    if ((mvar116 < numericUpDownGPHighRPMPA.Minimum) || (mvar116 > numericUpDownGPHighRPMPA.Maximum))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar117 = Decimal.Parse(StrArr[117]);
                    if ((mvar117 < numericUpDownGPHighRPMfrom.Minimum) || (mvar117 > numericUpDownGPHighRPMfrom.Maximum))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar118 = Decimal.Parse(StrArr[118]);
                    if ((mvar118 < numericUpDownGPHighRPMto.Minimum) || (mvar118 > numericUpDownGPHighRPMto.Maximum))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar119 = Byte.Parse(StrArr[119], System.Globalization.NumberStyles.Integer);
                    if ((mvar119 > 2))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar120 = Decimal.Parse(StrArr[120]);
                    if ((mvar120 < numericUpDownGPLowRPM.Minimum) || (mvar120 > numericUpDownGPLowRPM.Maximum))
                    {
                        Show_Error_File(); return false;
                    }
                    mvar121 = Byte.Parse(StrArr[121], System.Globalization.NumberStyles.Integer);
                    // Field 121 is compared only with trackBarOBDRPM.MaxValue.
                    if ((mvar121 > trackBarOBDRPM.MaxValue))
                    {
                        Show_Error_File(); return false;
                    }

                    mvar122 = Byte.Parse(StrArr[122], System.Globalization.NumberStyles.Integer);
                    // Fields 123, 124 and 125 stay 0 unless the array is long enough to contain
                    // each one.
                    if (StrArr.Length > (123 + AddLenght))
                    { 
                        mvar123 = Byte.Parse(StrArr[123], System.Globalization.NumberStyles.Integer);
                    } 
                    if (StrArr.Length > (124 + AddLenght))
                    {
                        mvar124 = Byte.Parse(StrArr[124], System.Globalization.NumberStyles.Integer);
                    }
                    if (StrArr.Length > (125 + AddLenght))
                    {
                        mvar125 = Byte.Parse(StrArr[125], System.Globalization.NumberStyles.Integer);
                    }
                    // These visibility changes happen during validation, before the record is
                    // applied, and only for records with fields 113–122. An older record leaves
                    // these group boxes and FL_OBDRPM as they were.
                    groupBoxGasPetrolLow.Visible = true;
                    groupBoxGasPetrolHigh.Visible = true;
                    groupBoxRPMGtoP.Visible = false;
                    groupBoxRPMGtoPIdle.Visible = false;
                    FL_OBDRPM = true;
                    groupBoxCarsNoVac.Visible = true;
                    // Each optional control is made visible only when its field exists, using the
                    // same thresholds as the parses above.
                    if (StrArr.Length > (123 + AddLenght))
                    {
                        groupBoxSwtoPOpenPI.Visible = true;
                    }
                    if (StrArr.Length > (124 + AddLenght))
                    {
                        checkBoxBSHtoS.Visible = true;
                    }
                    if (StrArr.Length > (125 + AddLenght))
                    {
                        checkBoxBSPtoG.Visible = true;
                    }
                }
                catch
                {
                    // This catches any exception raised by the parses or property settings inside
                    // the try.
                    Show_Error_File(); return false;
                }
            }//GasPetrol and OBD RPM


            //~Новое 1.18


            textBoxAutomobile.Text = StrArr[0];
            // The apply pass starts just above, at field 0. Fields 0–5 are copied as text with no
            // check.
            textBoxModel.Text = StrArr[1];
            textBoxEngineType.Text = StrArr[2];
            comboBoxYear.Text = StrArr[3];
            comboBoxNozzles.Text = StrArr[4];
            textBoxAddInfoA.Text = StrArr[5];
            // Fields 6–23 are parsed a second time from the strings because the validation
            // variables were scoped to their blocks. Each Timer_ field is set to zero right after
            // its track bar receives the value.
            trackBarRPMPtoG.Value = Int32.Parse(StrArr[6], System.Globalization.NumberStyles.Integer); Timer_RPMPtoG = 00;
            trackBarRPMGtoP.Value = Int32.Parse(StrArr[7], System.Globalization.NumberStyles.Integer); Timer_RPMGtoP = 00;
            trackBarRPMGtoPIdle.Value = Int32.Parse(StrArr[8], System.Globalization.NumberStyles.Integer); Timer_RPMGtoPIdle = 00;
            trackBarMinGASTime.Value = Int32.Parse(StrArr[9], System.Globalization.NumberStyles.Integer); Timer_MinGASTime = 00;
            trackBarMaxGASTime.Value = Int32.Parse(StrArr[10], System.Globalization.NumberStyles.Integer); Timer_MaxGASTime = 00;
            trackBarStartPulse.Value = Int32.Parse(StrArr[11], System.Globalization.NumberStyles.Integer); Timer_StartPulse = 00;
            trackBarMilSecPPH.Value = Int32.Parse(StrArr[12], System.Globalization.NumberStyles.Integer); Timer_MilSecPPH = 00;
            trackBarHtoS.Value = Int32.Parse(StrArr[13], System.Globalization.NumberStyles.Integer); Timer_HtoS = 00;
            trackBarTempSwitch.Value = Byte.Parse(StrArr[14], System.Globalization.NumberStyles.Integer); Timer_TempSwitch = 00;
            trackBarIgnGAS.Value = Byte.Parse(StrArr[15], System.Globalization.NumberStyles.Integer); Timer_IgnGAS = 00;
            trackBarDcold.Value = Byte.Parse(StrArr[16], System.Globalization.NumberStyles.Integer); Timer_Dcold = 00;
            trackBarDwarm.Value = Byte.Parse(StrArr[17], System.Globalization.NumberStyles.Integer); Timer_Dwarm = 00;
            trackBarPressSwitch.Value = Byte.Parse(StrArr[18], System.Globalization.NumberStyles.Integer); Timer_PressSwitch = 00;
            trackBarTimeCyl.Value = Byte.Parse(StrArr[19], System.Globalization.NumberStyles.Integer); Timer_TimeCyl = 00;
            trackBarSecPPH.Value = Byte.Parse(StrArr[20], System.Globalization.NumberStyles.Integer); Timer_SecPPH = 00;
            trackBarPWM.Value = Byte.Parse(StrArr[21], System.Globalization.NumberStyles.Integer); Timer_PWM = 00;
            trackBarSLDelay.Value = Byte.Parse(StrArr[23], System.Globalization.NumberStyles.Integer); Timer_SLDelay = 00;
            // Support_TSensor takes field 24 without a range test.
            Support_TSensor = Byte.Parse(StrArr[24], System.Globalization.NumberStyles.Integer);
            // FL_DonotSend_TempS is true only while the radio button changes, so any handler that
            // runs during that change sees it set. The same bracketing is used for the other
            // FL_DonotSend_ flags below.
            FL_DonotSend_TempS = true;
            switch (Byte.Parse(StrArr[25], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButton15K.Checked = true; break;
                case 1: radioButton47K.Checked = true; break;
                case 2: radioButton10K.Checked = true; break;
            }
            FL_DonotSend_TempS = false;
            Support_PSensor = Byte.Parse(StrArr[26], System.Globalization.NumberStyles.Integer);
            FL_DonotSend_PressS = true;
            switch (Byte.Parse(StrArr[27], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonVPS1.Checked = true; break;
                case 1: radioButtonVPS2.Checked = true; break;
                case 2: radioButtonVPS3.Checked = true; break;
            }
            FL_DonotSend_PressS = false;
            // CBSL_SI first takes the record's own byte, and then SetSLSI receives all five bytes.
            // Any result other than 0xFF replaces CBSL_SI; 0xFF keeps the record's value.
            CBSL_SI = tB_CBSL[0];
            Byte t0_CBSL;
            t0_CBSL = SetSLSI(tB_CBSL);
            if (t0_CBSL != 0xFF) // определились SL
            {
                CBSL_SI = t0_CBSL;
            }
            // After validation the record's byte is 0–7, so case 8 can be reached only through a
            // value returned by SetSLSI.
            switch (CBSL_SI)
            {
                case 0: radioButtonSL0.Checked = true; break;
                case 1: radioButtonSL1.Checked = true; break;
                case 2: radioButtonSL2.Checked = true; break;
                case 3: radioButtonSL3.Checked = true; break;
                case 4: radioButtonSL4.Checked = true; break;
                case 5: radioButtonSL5.Checked = true; break;
                case 6: radioButtonSL6.Checked = true; break;
                case 7: radioButtonSL7.Checked = true; break;
                case 8: radioButtonSL8.Checked = true; break;
            }
            // Bytes 1–4 of the block go directly to their track bars, and Timer_SensorLevel is
            // zeroed once for all four.
            trackBarReserve.Value = tB_CBSL[1];
            trackBarOneFour.Value = tB_CBSL[2];
            trackBarTwoFour.Value = tB_CBSL[3];
            trackBarThreeFour.Value = tB_CBSL[4];
            Timer_SensorLevel = 00;
            FL_DonotSend_FG = true;
            if (Byte.Parse(StrArr[33], System.Globalization.NumberStyles.Integer) == 1)
            { checkBoxFG.CheckState = System.Windows.Forms.CheckState.Checked; }
            else
            { checkBoxFG.CheckState = System.Windows.Forms.CheckState.Unchecked; };
            FL_DonotSend_FG = false;
            FL_DonotSend_RPMGtoPLed = true;
            // Field 34 is stored whole in RPMGtoPLed and also read bit by bit. Bit 0 drives
            // checkBoxRPMGtoPLed and FL_RPMGtoPLed; bit 1 drives checkBoxRPMGtoPIdleLed and
            // FL_RPMGtoPIdleLed. For example, 2 leaves the first box unchecked and checks the
            // second, while 3 checks both.
            Byte mByteChB = Byte.Parse(StrArr[34], System.Globalization.NumberStyles.Integer);
            RPMGtoPLed = mByteChB;
            if ((mByteChB & 0x01) != 0)
            {
                checkBoxRPMGtoPLed.CheckState = System.Windows.Forms.CheckState.Checked; FL_RPMGtoPLed = true;
            }
            else
            {
                checkBoxRPMGtoPLed.CheckState = System.Windows.Forms.CheckState.Unchecked; FL_RPMGtoPLed = false;
            }
            FL_DonotSend_RPMGtoPLed = false;
            FL_DonotSend_RPMGtoPIdleLed = true;
            if ((mByteChB & 0x02) != 0)
            {
                checkBoxRPMGtoPIdleLed.CheckState = System.Windows.Forms.CheckState.Checked; FL_RPMGtoPIdleLed = true;
            }
            else
            {
                checkBoxRPMGtoPIdleLed.CheckState = System.Windows.Forms.CheckState.Unchecked; FL_RPMGtoPIdleLed = false;
            }
            FL_DonotSend_RPMGtoPIdleLed = false;
            trackBarSelfCleaning.Value = Byte.Parse(StrArr[35], System.Globalization.NumberStyles.Integer); Timer_SelfCleaning = 00;
            FL_DonotSend_UseMap = true;
            // Only the value 1 checks the box; 0 or any other value, such as 2, clears it.
            if (Byte.Parse(StrArr[36], System.Globalization.NumberStyles.Integer) == 1)
            { checkBoxUseMap.CheckState = System.Windows.Forms.CheckState.Checked; }
            else
            { checkBoxUseMap.CheckState = System.Windows.Forms.CheckState.Unchecked; };
            FL_DonotSend_UseMap = false;
            FL_DonotSend_Together = true;
            if (Byte.Parse(StrArr[37], System.Globalization.NumberStyles.Integer) == 1)
            { checkBoxTogether.CheckState = System.Windows.Forms.CheckState.Checked; }
            else
            { checkBoxTogether.CheckState = System.Windows.Forms.CheckState.Unchecked; };
            FL_DonotSend_Together = false;
            // Field 39 follows the same rule that only 1 means checked, and Timer_LowRes is zeroed
            // afterwards.
            if (Byte.Parse(StrArr[39], System.Globalization.NumberStyles.Integer) == 1)
            { checkBoxLowRes.CheckState = System.Windows.Forms.CheckState.Checked; }
            else
            { checkBoxLowRes.CheckState = System.Windows.Forms.CheckState.Unchecked; };
            Timer_LowRes = 00;
            // Because field 40 is parsed as SByte, a negative value reaches this track bar.
            trackBarTempGtoP.Value = SByte.Parse(StrArr[40], System.Globalization.NumberStyles.Integer); Timer_TempGtoP = 00;
            FL_DonotSend_TCC = true;
            // Fields 41, 42 and 48 were limited to 0 or 1, so each of their switches always hits
            // one of its two cases.
            switch (Byte.Parse(StrArr[41], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonTCC_off.Checked = true; break;
                case 1: radioButtonTCC_hand.Checked = true; break;
            }
            FL_DonotSend_TCC = false;
            FL_DonotSend_PCC = true;
            switch (Byte.Parse(StrArr[42], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonPCC_off.Checked = true; break;
                case 1: radioButtonPCC_hand.Checked = true; break;
            }
            FL_DonotSend_PCC = false;
            FL_DonotSend_Fuel = true;
            switch (Byte.Parse(StrArr[48], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonLPG.Checked = true; break;
                case 1: radioButtonCNG.Checked = true; break;
            }
            FL_DonotSend_Fuel = false;
            FL_DonotSend_RPM2 = true;
            // Field 49 also sets FL_RPM2 to match the box.
            if (Byte.Parse(StrArr[49], System.Globalization.NumberStyles.Integer) == 1)
            { checkBoxRPM2.CheckState = System.Windows.Forms.CheckState.Checked; FL_RPM2 = true; }
            else
            { checkBoxRPM2.CheckState = System.Windows.Forms.CheckState.Unchecked; FL_RPM2 = false; }
            FL_DonotSend_RPM2 = false;
            FL_DonotSend_LambdaType = true;
            // The bounds checked earlier match these switches case for case, so every accepted
            // value selects exactly one radio button.
            switch (Byte.Parse(StrArr[50], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonLambda0.Checked = true; break;
                case 1: radioButtonLambda1.Checked = true; break;
                case 2: radioButtonLambda2.Checked = true; break;
                case 3: radioButtonLambda3.Checked = true; break;
                case 4: radioButtonLambda4.Checked = true; break;
            }
            FL_DonotSend_LambdaType = false;
            FL_DonotSend_Cyl = true;
            switch (Byte.Parse(StrArr[51], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonCyl3.Checked = true; break;
                case 1: radioButtonCyl4.Checked = true; break;
                case 2: radioButtonCyl5.Checked = true; break;
                case 3: radioButtonCyl6.Checked = true; break;
                case 4: radioButtonCyl8.Checked = true; break;
            }
            FL_DonotSend_Cyl = false;
            FL_DonotSend_HP = true;
            switch (Byte.Parse(StrArr[52], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButton70hp.Checked = true; break;
                case 1: radioButton100hp.Checked = true; break;
                case 2: radioButton150hp.Checked = true; break;
                case 3: radioButton200hp.Checked = true; break;
                case 4: radioButton250hp.Checked = true; break;
                case 5: radioButton300hp.Checked = true; break;
                case 6: radioButton350hp.Checked = true; break;
            }
            FL_DonotSend_HP = false;
            FL_DonotSend_Reducer = true;
            switch (Byte.Parse(StrArr[53], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonGAMA01.Checked = true; break;
                case 1: radioButtonTOMASSETO.Checked = true; break;
                case 2: radioButtonMOTOR.Checked = true; break;
                case 3: radioButtonBRC.Checked = true; break;
                case 4: radioButtonROMANO.Checked = true; break;
                case 5: radioButtonZAVOLI.Checked = true; break;
                case 6: radioButtonVIKARS.Checked = true; break;
                case 7: radioButtonREG.Checked = true; break;
                case 8: radioButtonAGI.Checked = true; break;
                case 9: radioButtonRUNO.Checked = true; break;
                case 10: radioButtonRDUE.Checked = true; break;
            }
            FL_DonotSend_Reducer = false;
            FL_DonotSend_Rail = true;
            switch (Byte.Parse(StrArr[54], System.Globalization.NumberStyles.Integer))
            {
                case 0: radioButtonRAIL3.Checked = true; break;
                case 1: radioButtonRAIL2.Checked = true; break;
                case 2: radioButtonRAIL15.Checked = true; break;
                case 3: radioButtonRAIL1.Checked = true; break;
                case 4: radioButtonMATRIX.Checked = true; break;
                case 5: radioButtonSIGMA3.Checked = true; break;
                case 6: radioButtonHORIZON.Checked = true; break;
                case 7: radioButtonDELTA3.Checked = true; break;
                case 8: radioButtonNIGS4.Checked = true; break;
                case 9: radioButtonH2000.Checked = true; break;
                case 10: radioButtonH2002.Checked = true; break;
                case 11: radioButtonH2003.Checked = true; break;
                case 12: radioButtonAS20.Checked = true; break;
                case 13: radioButtonAS15.Checked = true; break;
                case 14: radioButtonBarracuda.Checked = true; break;
            }
            FL_DonotSend_Rail = false;
            // DrivingMode holds 0–2 after validation and indexes the checked-list items below.
            DrivingMode = Byte.Parse(StrArr[55], System.Globalization.NumberStyles.Integer);
            // The coefficients are copied while FL_MustSendKoef is false; it is switched to true
            // only after the map selection below.
            FL_MustCalcKoef = true;
            FL_MustSendKoef = false;
            // Each of the 32 coefficient bytes goes into akoefWork. It is also converted through
            // HextoOne and float to Decimal and placed in the NumericUpDown at the same index.
            for (Int32 i = 0; i < 32; i++)
            {
                akoefWork[i] = MAPkoef[i];
                numericUpDownArr[i].Value = (Decimal)(float)HextoOne(akoefWork[i]);
            }

            // Items 0–2 of both lists are cleared first, so after the two calls that use
            // DrivingMode exactly one of those items per list is checked.
            FL_DonotSend_Map = true;
            checkedListBox3.SetItemCheckState(0, CheckState.Unchecked);
            checkedListBox3.SetItemCheckState(1, CheckState.Unchecked);
            checkedListBox3.SetItemCheckState(2, CheckState.Unchecked);
            checkedListBox4.SetItemCheckState(0, CheckState.Unchecked);
            checkedListBox4.SetItemCheckState(1, CheckState.Unchecked);
            checkedListBox4.SetItemCheckState(2, CheckState.Unchecked);
            checkedListBox4.SetItemCheckState(DrivingMode, CheckState.Checked);
            checkedListBox3.SetItemCheckState(DrivingMode, CheckState.Checked);
            FL_DonotSend_Map = false;

            FL_MustCalcKoef = true;
            FL_MustSendKoef = true;
            // mMAPTable is copied cell by cell into MAPTable, 16 rows by 12 columns, before
            // FillMyGrid runs, so any read of MAPTable during that call sees the loaded rows.
            for (Int32 i = 0; i < 16; i++)
            {
                for (Int32 j = 0; j < 12; j++)
                {
                    MAPTable[i, j] = mMAPTable[i, j];
                }
            }
            FillMyGrid();

            // PressWork, PressStep and the whole 11-entry table are stored, but only entries 0 and
            // 10 are shown on the two track bars. The grid refresh comes after the copy.
            PressWork = mPressWork;
            PressStep = mPressStep;
            for (Int32 i = 0; i < 11; i++)
            { PressCorrTable[i] = mPressCorrTable[i]; }
            TrackBarPressCorrLow.Value = mPressCorrTable[0]; TrackBarPressCorrHigh.Value = mPressCorrTable[10];
            FilldataGridViewPress();
            Timer_PressCorr = 00;
            // The 23-entry temperature table follows the same pattern, with entries 0 and 22 going
            // to the track bars.
            for (Int32 i = 0; i < 23; i++)
            { TempCorrTable[i] = mTempCorrTable[i]; }
            TrackBarTempCorrLow.Value = mTempCorrTable[0]; TrackBarTempCorrHigh.Value = mTempCorrTable[22];
            FilldataGridViewTemp();
            Timer_TempCorr = 00;
            // Both temperature-sum track bars share Timer_TempCorrSum.
            trackBarTempCorrSumLow.Value = mTempCorrSumLow;
            Timer_TempCorrSum = 00;
            trackBarTempCorrSumHigh.Value = mTempCorrSumHigh;
            Timer_TempCorrSum = 00; 
            // TempTable is replaced only when the record carried a five-byte table with at least
            // one nonzero byte; otherwise it keeps its previous contents. RefreshTrackBarsTemp
            // runs in both cases.
            if (!FL_ReducerTemp)
            {
                for (Int32 i = 0; i < 5; i++)
                { TempTable[i] = mTempTable[i]; }
                FilldataGridViewTemp1();
            }
            RefreshTrackBarsTemp();

            UsingCable = mUsingCable;
            // 0 and 1 show the group and choose the button caption from the language table, and
            // anything above 1 hides the group.
            if (UsingCable > 1)
            {
                groupBoxUsingCable.Visible = false;
            }
            else if (UsingCable == 1)
            {
                cButtonUsingCable.Text = Languages[SelLang, 184];
                groupBoxUsingCable.Visible = true;
            }
            else
            {
                cButtonUsingCable.Text = Languages[SelLang, 183];
                groupBoxUsingCable.Visible = true;
            }
            // This test is the same as the one that guarded the earlier parse, because Length >
            // 122 + AddLenght equals Length ≥ 123 + AddLenght. So every value used here was read
            // from the record.
            if (StrArr.Length > (122 + AddLenght))
            {
                try
                {
                    // Field 113 checks checkBoxPAddNoGas for any nonzero value, whereas the other
                    // flags need exactly 1.
                    if (mvar113 == 0) { checkBoxPAddNoGas.CheckState = CheckState.Unchecked; }
                    else { checkBoxPAddNoGas.CheckState = CheckState.Checked; };
                    // mvar114 and mvar119 were limited to 0–2, matching the three buttons of each
                    // switch.
                    switch (mvar114)
                    {
                        case 0: radioButtonGPHighG.Checked = true; break;
                        case 1: radioButtonGPHighPAdd.Checked = true; break;
                        case 2: radioButtonGPHighP.Checked = true; break;
                    }
                    // The four high-RPM values and the low-RPM value were already checked against
                    // these same controls' Minimum and Maximum, so the assignments stay in range.
                    numericUpDownGPHighRPMPtimePA.Value = mvar115;
                    numericUpDownGPHighRPMPA.Value = mvar116;
                    numericUpDownGPHighRPMfrom.Value = mvar117;
                    numericUpDownGPHighRPMto.Value = mvar118;
                    Timer_GPHigh = 0;
                    switch (mvar119)
                    {
                        case 0: radioButtonGPLowG.Checked = true; break;
                        case 1: radioButtonGPLowRtoP.Checked = true; break;
                        case 2: radioButtonGPLowP.Checked = true; break;
                    }
                    numericUpDownGPLowRPM.Value = mvar120;
                    Timer_GPLow = 0;
                    // Field 121 goes to trackBarOBDRPM, and Timer_OBDRPM is zeroed afterwards.
                    trackBarOBDRPM.Value = mvar121;
                    Timer_OBDRPM = 0;
                    FL_DonotSend_CarsNoVac = true;
                    if (mvar122 == 1)
                    { checkBoxCarsNoVac.CheckState = System.Windows.Forms.CheckState.Checked; }
                    else
                    { checkBoxCarsNoVac.CheckState = System.Windows.Forms.CheckState.Unchecked; };
                    FL_DonotSend_CarsNoVac = false;
                    // These use the same length thresholds as the parses, so each of fields
                    // 123–125 is applied only if it was read.
                    if (StrArr.Length > (123 + AddLenght))
                    {
                        FL_DonotSend_SwtoPOpenPI = true;
                        if (mvar123 == 1)
                        { checkBoxSwtoPOpenPI.CheckState = System.Windows.Forms.CheckState.Checked; }
                        else
                        { checkBoxSwtoPOpenPI.CheckState = System.Windows.Forms.CheckState.Unchecked; };
                        FL_DonotSend_SwtoPOpenPI = false;
                    }
                    // Fields 124 and 125 are applied in the same way, each only when the file
                    // reaches it.
                    if (StrArr.Length > (124 + AddLenght))
                    {
                        FL_DonotSend_BSHtoS = true;
                        if (mvar124 == 1)
                        { checkBoxBSHtoS.CheckState = System.Windows.Forms.CheckState.Checked; }
                        else
                        { checkBoxBSHtoS.CheckState = System.Windows.Forms.CheckState.Unchecked; };
                        FL_DonotSend_BSHtoS = false;
                    }
                    if (StrArr.Length > (125 + AddLenght))
                    {
                        FL_DonotSend_BSPtoG = true;
                        if (mvar125 == 1)
                        { checkBoxBSPtoG.CheckState = System.Windows.Forms.CheckState.Checked; }
                        else
                        { checkBoxBSPtoG.CheckState = System.Windows.Forms.CheckState.Unchecked; };
                        FL_DonotSend_BSPtoG = false;
                    }
                    
                }
                catch
                {
                    // Any exception while applying these values ends with Show_Error_File and
                    // false. The controls already set earlier in the apply pass keep their new
                    // values.
                    Show_Error_File(); return false;
                }
            }//SecondGenerationParameters

            // Reaching this point means every field present in the record passed validation and
            // was applied.
            return true;
        }


    }
}
