/*
 * Builds the form's repeated controls in loops and places each one by arithmetic on its loop
 * index. It creates ten OBD rows of caption, value label and query button on the system-errors
 * tab, two rows of eight numbered round buttons, 32 hidden label and spinner pairs on the FT tab,
 * a 5-by-8 grid of cells with a row of eight value labels under it, and the LPG radio buttons
 * picked by a bit mask. Each button or spinner carries its loop index in Tag, and all controls of
 * one kind share one handler. The code reads Languages, SelLang and the colour arrays, so the
 * constructor has to fill those and run InitializeComponent before calling it. Check_Entered then
 * gates further work on the cylinder count, power and four vehicle text fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DropDownContainer;
using CButtonLib;


using System.IO.Ports;
using System.Drawing.Drawing2D;



namespace Drabetra
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Must run after InitializeComponent, because it adds into tabPageSys_Errors, groupBox5,
        /// groupBox2, tabPageFT, groupBox14 and panel10 and sets ButtonGAS. It must also run after
        /// Languages and SelLang are filled. Calling it twice would add a second set of controls
        /// while the first set stays in the containers.
        /// </summary>
        private void InitializeMyComponent()
        {
            // Both rows have eight entries. The loop that builds them is bounded by
            // roundButtonArr.Length, so roundButtonArr2 must be at least as long.
            roundButtonArr = new CButton[8];
            roundButtonArr2 = new CButton[8];

            // labelArr and numericUpDownArr are filled by one loop bounded by labelArr.Length, so
            // the two lengths must stay equal. Only the first 16 labels receive text later.
            labelArr = new System.Windows.Forms.Label[32];
            numericUpDownArr = new NumericUpDown[32];
            // labelArrD is indexed [row, column]: five rows of eight cells. labelArrPT holds one
            // extra label per column.
            labelArrD = new Label[5, 8];
            labelArrPT = new Label[8];

            // OBD labels  labelArrOBD
            labelArrOBDVal = new Label[10];
            /// OBD captions
            labelArrOBD = new Label[10];

            // OBD   buttons    buttonArrOBD
            buttonArrOBD = new CButton[10];

            // There are four slots, but the bit mask further down fills only some of them, and the
            // unfilled slots stay null.
            radioButtonArr = new RadioButton[4];

            // The manager is bound to Form1, so the designerRectTracker keys are looked up in that
            // form's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // Only four tracker objects serve every custom button built here. Each one is
            // reconfigured inside the loops, and the same instance is assigned to all buttons of a
            // row.
            global::CButtonLib.DesignerRectTracker designerRectTracker7 = new global::CButtonLib.DesignerRectTracker();
            global::CButtonLib.DesignerRectTracker designerRectTracker8 = new global::CButtonLib.DesignerRectTracker();
            global::CButtonLib.DesignerRectTracker designerRectTracker9 = new global::CButtonLib.DesignerRectTracker();
            global::CButtonLib.DesignerRectTracker designerRectTracker10 = new global::CButtonLib.DesignerRectTracker();

            #region --< DOAlabel1 >--            
            #region <<< OBD  labelArrOBDVal >>>
            // One loop builds all three OBD arrays. It is bounded by labelArrOBD.Length, so
            // labelArrOBDVal and buttonArrOBD must be at least that long (all are 10). Rows are 40
            // px apart: for i = 3 the value label and button sit at y = 130 and the caption at y =
            // 135.
            for (int i = 0; i < labelArrOBD.Length; i++)
            {
                labelArrOBDVal[i] = new System.Windows.Forms.Label();
                labelArrOBDVal[i].AutoSize = false;
                labelArrOBDVal[i].Height = 32;
                labelArrOBDVal[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 20.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                // x = 470 puts the value column to the right of the button (x = 0) and the caption
                // (x = 75). With AutoSize off, the 32 px height holds and the text is
                // right-aligned inside the box.
                labelArrOBDVal[i].Location = new System.Drawing.Point(470, 10 + (i * 40));
                // Each value label starts disabled and showing N/A until a value is written into
                // it.
                labelArrOBDVal[i].Enabled = false;
                labelArrOBDVal[i].Text = "N/A";
                labelArrOBDVal[i].ForeColor = System.Drawing.Color.Black;
                labelArrOBDVal[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                labelArrOBDVal[i].BackColor = System.Drawing.Color.White;




                #region <<< OBD captions labelArrOBD  >>>

                labelArrOBD[i] = new System.Windows.Forms.Label();
                labelArrOBD[i].AutoSize = true;
                labelArrOBD[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 15.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                // The caption sits 5 px lower than its row's button and value label, which helps
                // centre the smaller 15 pt text against the 35 px button.
                labelArrOBD[i].Location = new System.Drawing.Point(75, 15 + (i * 40));
                labelArrOBD[i].Enabled = false;
                labelArrOBD[i].UseCompatibleTextRendering = true;

                /// OBD   buttons   buttonArrOBD

                buttonArrOBD[i] = new global::CButtonLib.CButton();
                buttonArrOBD[i].BorderColor = System.Drawing.Color.DodgerBlue;

                // This is rewritten with the same resource value on every pass; the next line
                // hands the single shared tracker to each OBD button.
                designerRectTracker7.IsActive = false;
                designerRectTracker7.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker7.TrackerRectangle")));
                buttonArrOBD[i].CenterPtTracker = designerRectTracker7;
                // The blend colours come from the shared GreyColor array: dim grey, grey and
                // gainsboro.
                buttonArrOBD[i].ColorFillBlend.iColor = GreyColor;

                buttonArrOBD[i].ColorFillSolid = System.Drawing.SystemColors.Control;
                // Every corner gets radius 10; All and each individual corner are set to the same
                // value.
                buttonArrOBD[i].Corners.All = ((short)(10));
                buttonArrOBD[i].Corners.LowerLeft = ((short)(10));
                buttonArrOBD[i].Corners.LowerRight = ((short)(10));
                buttonArrOBD[i].Corners.UpperLeft = ((short)(10));
                buttonArrOBD[i].Corners.UpperRight = ((short)(10));
                buttonArrOBD[i].DimFactorHover = ((byte)(55));
                buttonArrOBD[i].FillType = global::CButtonLib.CButton.eFillType.GradientPath;
                buttonArrOBD[i].FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                buttonArrOBD[i].FocalPoints.CenterPtX = 0F;
                buttonArrOBD[i].FocalPoints.CenterPtY = 0F;
                buttonArrOBD[i].FocalPoints.FocusPtX = 0.1020408F;
                buttonArrOBD[i].FocalPoints.FocusPtY = 0.05F;
                designerRectTracker8.IsActive = false;
                designerRectTracker8.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker8.TrackerRectangle")));
                buttonArrOBD[i].FocusPtTracker = designerRectTracker8;
                buttonArrOBD[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                buttonArrOBD[i].ForeColor = System.Drawing.Color.LightYellow;
                buttonArrOBD[i].Image = null;
                buttonArrOBD[i].ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                buttonArrOBD[i].ImageIndex = 0;
                buttonArrOBD[i].ImageSize = new System.Drawing.Size(16, 16);
                // The button starts at x = 0 and is 75 px wide, so it ends exactly where the
                // caption begins at x = 75.
                buttonArrOBD[i].Location = new System.Drawing.Point(0, 10 + (i * 40));
                buttonArrOBD[i].Name = "Button";
                buttonArrOBD[i].Shape = global::CButtonLib.CButton.eShape.Rectangle;
                buttonArrOBD[i].SideImage = null;
                buttonArrOBD[i].SideImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                buttonArrOBD[i].SideImageSize = new System.Drawing.Size(48, 48);
                buttonArrOBD[i].Size = new System.Drawing.Size(75, 35);
                buttonArrOBD[i].TabIndex = 85;
                // The caption comes from the Languages table, column SelLang, entry 167, so it
                // follows the language chosen at start-up.
                buttonArrOBD[i].Text = Languages[SelLang, 167];//"Get INFO";
                buttonArrOBD[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                buttonArrOBD[i].TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
                buttonArrOBD[i].TextMargin = new System.Windows.Forms.Padding(0);
                buttonArrOBD[i].TextShadow = System.Drawing.Color.DarkRed;
                buttonArrOBD[i].TextSmoothingMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
                buttonArrOBD[i].UseMnemonic = true;

                // All ten OBD buttons share this handler. Tag, set next, holds the row index as a
                // boxed int so the handler can tell which row was clicked.
                buttonArrOBD[i].ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonArrOBD_ClickButtonArea);
                buttonArrOBD[i].Tag = i;





            }
            #endregion
            #endregion
            #endregion
            // The value labels, captions and buttons are added as three separate groups once the
            // loop has built all ten rows.
            tabPageSys_Errors.Controls.AddRange(labelArrOBDVal);
            tabPageSys_Errors.Controls.AddRange(labelArrOBD);
            tabPageSys_Errors.Controls.AddRange(buttonArrOBD);

            // These captions are fixed English strings, unlike the button text taken from
            // Languages. Caption i pairs with labelArrOBDVal[i] and buttonArrOBD[i] in the same
            // row.
            labelArrOBD[0].Text = "Short Term Fuel Trim";
            labelArrOBD[1].Text = "Long Term Fuel Trim";
            labelArrOBD[2].Text = "Coolant temperature";
            labelArrOBD[3].Text = "Intake Air Temperature";
            labelArrOBD[4].Text = "Absolute throttle position";
            labelArrOBD[5].Text = "Intake manifold pressure";
            labelArrOBD[6].Text = "Calculated load value";
            labelArrOBD[7].Text = "Timing advance of cyl #1";
            labelArrOBD[8].Text = "O2 Sensor Voltage";
            labelArrOBD[9].Text = "Wideband O2 Sensor Voltage"; 

#region --< DOAlabel2 >-->

            // Both rows of round buttons are built in the same pass. Button i in each row shows i
            // + 1 and carries i in Tag.
            for (int i = 0; i < roundButtonArr.Length; i++)
            {
                #region --< First RoundButtonArr >-

                roundButtonArr[i] = new global::CButtonLib.CButton();
                roundButtonArr[i].BackColor = System.Drawing.Color.Transparent;
                roundButtonArr[i].BorderColor = System.Drawing.Color.DarkRed;
                // This repeats the tracker setup for every button, so all first-row buttons share
                // trackers 9 and 10.
                designerRectTracker9.IsActive = false;
                designerRectTracker9.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker9.TrackerRectangle")));
                roundButtonArr[i].CenterPtTracker = designerRectTracker9;
                // A new blend item is made for each button from the shared YellowColor array, with
                // stops at 0, about 0.46 and 1.
                roundButtonArr[i].ColorFillBlend = new global::CButtonLib.cBlendItems(YellowColor, new float[] { 0F, 0.4587814F, 1F });
                roundButtonArr[i].ColorFillSolid = System.Drawing.SystemColors.Control;
                roundButtonArr[i].Corners.All = ((short)(6));
                roundButtonArr[i].Corners.LowerLeft = ((short)(6));
                roundButtonArr[i].Corners.LowerRight = ((short)(6));
                roundButtonArr[i].Corners.UpperLeft = ((short)(6));
                roundButtonArr[i].Corners.UpperRight = ((short)(6));
                roundButtonArr[i].FillType = global::CButtonLib.CButton.eFillType.GradientPath;
                roundButtonArr[i].FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
                roundButtonArr[i].FocalPoints.CenterPtX = 0.3F;
                roundButtonArr[i].FocalPoints.CenterPtY = 0.2181818F;
                roundButtonArr[i].FocalPoints.FocusPtX = 0F;
                roundButtonArr[i].FocalPoints.FocusPtY = 0F;
                designerRectTracker10.IsActive = false;
                designerRectTracker10.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker10.TrackerRectangle")));
                roundButtonArr[i].FocusPtTracker = designerRectTracker10;

                roundButtonArr[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                roundButtonArr[i].ForeColor = System.Drawing.Color.Black;
                roundButtonArr[i].Image = null;
                roundButtonArr[i].ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                roundButtonArr[i].ImageIndex = 0;
                roundButtonArr[i].ImageSize = new System.Drawing.Size(16, 16);
                // The first row holds 45 px buttons spaced 50 px apart from x = 16, so the eighth
                // button (i = 7) sits at x = 366, y = 50.
                roundButtonArr[i].Location = new System.Drawing.Point(16 + (i * 50), 50);
                roundButtonArr[i].Margin = new System.Windows.Forms.Padding(0);
                roundButtonArr[i].Name = "cButton4";
                roundButtonArr[i].Shape = global::CButtonLib.CButton.eShape.Ellipse;
                roundButtonArr[i].SideImage = null;
                roundButtonArr[i].SideImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                roundButtonArr[i].SideImageSize = new System.Drawing.Size(48, 48);
                roundButtonArr[i].Size = new System.Drawing.Size(45, 45);
                roundButtonArr[i].TabIndex = 96;
                roundButtonArr[i].Text = Convert.ToString(i + 1);
                roundButtonArr[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                roundButtonArr[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                roundButtonArr[i].TextMargin = new System.Windows.Forms.Padding(0);
                roundButtonArr[i].TextShadow = System.Drawing.Color.Black;
                roundButtonArr[i].TextShadowShow = false;
                roundButtonArr[i].TextSmoothingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
                roundButtonArr[i].UseMnemonic = true;
                // One handler serves the whole first row, and Tag gives it the index 0..7.
                roundButtonArr[i].ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.roundButtonArr_ClickButtonArea);
                roundButtonArr[i].Tag = i;
                #endregion
                #region --< Second round button >--
                roundButtonArr2[i] = new global::CButtonLib.CButton();
                roundButtonArr2[i].BackColor = System.Drawing.Color.Transparent;
                roundButtonArr2[i].BorderColor = System.Drawing.Color.DarkRed;
                designerRectTracker9.IsActive = false;
                // The second row is assigned the same tracker instances 9 and 10 as the first row.
                designerRectTracker9.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker9.TrackerRectangle")));

                roundButtonArr2[i].CenterPtTracker = designerRectTracker9;
                roundButtonArr2[i].ColorFillBlend = new global::CButtonLib.cBlendItems(YellowColor, new float[] { 0F, 0.4587814F, 1F });
                roundButtonArr2[i].ColorFillSolid = System.Drawing.SystemColors.Control;
                roundButtonArr2[i].Corners.All = ((short)(6));
                roundButtonArr2[i].Corners.LowerLeft = ((short)(6));
                roundButtonArr2[i].Corners.LowerRight = ((short)(6));
                roundButtonArr2[i].Corners.UpperLeft = ((short)(6));
                roundButtonArr2[i].Corners.UpperRight = ((short)(6));
                roundButtonArr2[i].FillType = global::CButtonLib.CButton.eFillType.GradientPath;
                roundButtonArr2[i].FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
                roundButtonArr2[i].FocalPoints.CenterPtX = 0.3F;
                roundButtonArr2[i].FocalPoints.CenterPtY = 0.2181818F;
                roundButtonArr2[i].FocalPoints.FocusPtX = 0F;
                roundButtonArr2[i].FocalPoints.FocusPtY = 0F;

                designerRectTracker10.IsActive = false;
                designerRectTracker10.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker10.TrackerRectangle")));
                roundButtonArr2[i].FocusPtTracker = designerRectTracker10;

                roundButtonArr2[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                roundButtonArr2[i].ForeColor = System.Drawing.Color.Black;
                roundButtonArr2[i].Image = null;
                roundButtonArr2[i].ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                roundButtonArr2[i].ImageIndex = 0;
                roundButtonArr2[i].ImageSize = new System.Drawing.Size(16, 16);
                // The second row holds smaller 35 px buttons spaced 38 px apart from x = 488 at y
                // = 90, so i = 7 lands at x = 754.
                roundButtonArr2[i].Location = new System.Drawing.Point(488 + (i * 38), 90);
                roundButtonArr2[i].Margin = new System.Windows.Forms.Padding(0);
                roundButtonArr2[i].Name = "cButton4";
                roundButtonArr2[i].Shape = global::CButtonLib.CButton.eShape.Ellipse;
                roundButtonArr2[i].SideImage = null;
                roundButtonArr2[i].SideImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                roundButtonArr2[i].SideImageSize = new System.Drawing.Size(48, 48);
                roundButtonArr2[i].Size = new System.Drawing.Size(35, 35);
                roundButtonArr2[i].TabIndex = 96;
                roundButtonArr2[i].Text = Convert.ToString(i + 1);
                roundButtonArr2[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                roundButtonArr2[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                roundButtonArr2[i].TextMargin = new System.Windows.Forms.Padding(0);
                roundButtonArr2[i].TextShadow = System.Drawing.Color.Black;
                roundButtonArr2[i].TextShadowShow = false;
                roundButtonArr2[i].TextSmoothingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
                roundButtonArr2[i].UseMnemonic = true;
                // The second row has its own handler, separate from the first row's, but reuses
                // the same Tag values 0..7.
                roundButtonArr2[i].ClickButtonArea += new global::CButtonLib.CButton.ClickButtonAreaEventHandler(this.roundButtonArr2_ClickButtonArea);

                roundButtonArr2[i].Tag = i;
                #endregion
            }
            #endregion

            // Each row goes into its own group box, so the Location values above are relative to
            // that box.
            groupBox5.Controls.AddRange(roundButtonArr);

            groupBox2.Controls.AddRange(roundButtonArr2);
#region --< DOALabels3 >--
            // Builds 32 label and spinner pairs on the FT tab. Both controls of every pair start
            // hidden.
            for (int i = 0; i < labelArr.Length; i++)
            {
                labelArr[i] = new System.Windows.Forms.Label();
                labelArr[i].AutoSize = true;
                labelArr[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));

                // Labels 0..15 stack at x = 1 in 42 px steps, so i = 15 sits at y = 660. Labels
                // 16..31 move to x = 200 and use i - 8, so i = 16 starts at y = 366 rather than at
                // 30.
                if (i < 16)
                {
                    labelArr[i].Location = new System.Drawing.Point(1, 30 + (i * 42));
                }
                else
                {
                    labelArr[i].Location = new System.Drawing.Point(200, 30 + ((i - 8) * 42));
                }
                labelArr[i].Size = new System.Drawing.Size(85, 16);
                labelArr[i].BackColor = System.Drawing.Color.White;
                labelArr[i].Visible = false;


                numericUpDownArr[i] = new System.Windows.Forms.NumericUpDown();
                numericUpDownArr[i].BackColor = System.Drawing.Color.Black;
                numericUpDownArr[i].ForeColor = System.Drawing.Color.Yellow;
                numericUpDownArr[i].AutoSize = true;
                // Two decimal places match the 0.02 increment built next.
                numericUpDownArr[i].DecimalPlaces = 2;
                numericUpDownArr[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                // decimal(int[]) takes the low, middle and high words plus a flags word whose bits
                // 16..23 hold the scale. 131072 is scale 2, so the value 2 means 0.02.
                numericUpDownArr[i].Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
                // Spinners 0..15 form one row along y = 5 in 50 px steps, so i = 15 is at x = 750.
                // Spinners 16..31 form a second row at y = 400, starting again from x = 0.
                if (i < 16)
                {
                    numericUpDownArr[i].Location = new System.Drawing.Point((i * 50), 5);
                }
                else
                {
                    numericUpDownArr[i].Location = new System.Drawing.Point(((i-16) * 50), 400);
                }
                // 65536 is scale 1, so 25 means a maximum of 2.5. The minimum set below is 1 at
                // scale 0.
                numericUpDownArr[i].Maximum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
                numericUpDownArr[i].Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                numericUpDownArr[i].Size = new System.Drawing.Size(35, 35);
                numericUpDownArr[i].TabIndex = i;
                // The value is 1.0 (10 at scale 1), the minimum. It is assigned after Minimum and
                // Maximum, so it is checked against the 1..2.5 range.
                numericUpDownArr[i].Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
                // Handlers are attached only after Value is set, so the initial 1.0 does not raise
                // numericUpDownArr_ValueChanged.
                numericUpDownArr[i].ValueChanged += new EventHandler(numericUpDownArr_ValueChanged);
                // Tag holds the index 0..31, the same index as the matching entry in labelArr.
                numericUpDownArr[i].Tag = i;
                numericUpDownArr[i].GotFocus += new EventHandler(numericUpDownArr_GotFocus);
                numericUpDownArr[i].LostFocus += new EventHandler(numericUpDownArr_LostFocus);
                numericUpDownArr[i].Visible = false;
            }
            #endregion
            // These are sixteen time bands about 1.56 ms wide (25 / 16) covering 0..25 ms. Labels
            // 16..31 get no text.
            labelArr[0].Text = "0.0 - 1.6 ms";
            labelArr[1].Text = "1.6 - 3.1 ms";
            labelArr[2].Text = "3.1 - 4.7 ms";
            labelArr[3].Text = "4.7 - 6.2 ms";
            labelArr[4].Text = "6.2 - 7.8 ms";
            labelArr[5].Text = "7.8 - 9.4 ms";
            labelArr[6].Text = "9.4 - 10.9 ms";
            labelArr[7].Text = "10.9 - 12.5 ms";
            labelArr[8].Text = "12.5 - 14.0 ms";
            labelArr[9].Text = "14.0 - 15.6 ms";
            labelArr[10].Text = "15.6 - 17.2 ms";
            labelArr[11].Text = "17.2 - 18.7 ms";
            labelArr[12].Text = "18.7 - 20.3 ms";
            labelArr[13].Text = "20.3 - 21.8 ms";
            labelArr[14].Text = "21.8 - 23.4 ms";
            labelArr[15].Text = "23.4 - 25.0 ms";
            tabPageFT.Controls.AddRange(labelArr);
            tabPageFT.Controls.AddRange(numericUpDownArr);
            // The grid has five rows of eight cells, 56 px apart across and 38 px apart down. Cell
            // [2, 3] sits at (173, 111).
            for (int x = 0; x < 5; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    labelArrD[x, y] = new System.Windows.Forms.Label();
                    labelArrD[x, y].BorderStyle = BorderStyle.Fixed3D;
                    labelArrD[x, y].Location = new System.Drawing.Point(5 + (y * 56), 35 + (x * 38));
                    labelArrD[x, y].Size = new System.Drawing.Size(30, 30);
                    labelArrD[x, y].BackColor = System.Drawing.Color.LightGoldenrodYellow;
                    labelArrD[x, y].ForeColor = System.Drawing.Color.Black;
                    groupBox14.Controls.Add(labelArrD[x, y]);

                    // The PT row is built only on the first pass of x. It gives eight labels under
                    // the grid at y = 220, one per column, each 56 px wide so they touch.
                    if (x == 0)
                    {
                        labelArrPT[y] = new System.Windows.Forms.Label();
                        labelArrPT[y].BorderStyle = BorderStyle.Fixed3D;
                        labelArrPT[y].Location = new System.Drawing.Point(5 + (y * 56), 220);
                        labelArrPT[y].AutoSize = false;
                        labelArrPT[y].Size = new System.Drawing.Size(56, 26);
                        if (y % 2 == 0)
                            labelArrPT[y].BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        else labelArrPT[y].BackColor = System.Drawing.Color.LightGoldenrodYellow;

                        // Red text reading N/A, and disabled, until a value is written into the
                        // label.
                        labelArrPT[y].ForeColor = System.Drawing.Color.Red;
                        labelArrPT[y].Text = "N/A";
                        labelArrPT[y].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        labelArrPT[y].Enabled = false;
                        groupBox14.Controls.Add(labelArrPT[y]);
                    }

                } //y
            } //x
            // Row 0 works as a header: each column gets its own colour and a number from 1 to 8.
            labelArrD[0, 0].BackColor = System.Drawing.Color.Blue;
            labelArrD[0, 1].BackColor = System.Drawing.Color.Red;
            labelArrD[0, 2].BackColor = System.Drawing.Color.Green;
            labelArrD[0, 3].BackColor = System.Drawing.Color.Yellow;
            labelArrD[0, 4].BackColor = System.Drawing.Color.Pink;
            labelArrD[0, 5].BackColor = System.Drawing.Color.White;
            labelArrD[0, 6].BackColor = System.Drawing.Color.Orange;
            labelArrD[0, 7].BackColor = System.Drawing.Color.MediumOrchid;

            labelArrD[0, 0].Text = "1";
            labelArrD[0, 1].Text = "2";
            labelArrD[0, 2].Text = "3";
            labelArrD[0, 3].Text = "4";
            labelArrD[0, 4].Text = "5";
            labelArrD[0, 5].Text = "6";
            labelArrD[0, 6].Text = "7";
            labelArrD[0, 7].Text = "8";

            // tmp is a bit mask of which radio buttons to create. 11 is binary 1011, so only i =
            // 0, 1 and 3 are built and radioButtonArr[2] stays null.
            byte tmp = 11;
            // TopY counts only the buttons actually created, so they stack with no gap: LPG 0 at y
            // = 0, LPG 1 at y = 30, LPG 3 at y = 60.
            byte TopY = 0;
            for (int i = 0; i < radioButtonArr.Length; i++)
            {                
                if ((tmp & (1 << i)) != 0)
                {
                    radioButtonArr[i] = new RadioButton();
                    radioButtonArr[i].BackColor = System.Drawing.Color.Transparent;
                    radioButtonArr[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 192, 192);
                    radioButtonArr[i].FlatAppearance.BorderSize = 10;
                    radioButtonArr[i].FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
                    radioButtonArr[i].FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
                    radioButtonArr[i].FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
                    radioButtonArr[i].FlatStyle = System.Windows.Forms.FlatStyle.System;
                    radioButtonArr[i].Font = new System.Drawing.Font("Arial", 18.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    radioButtonArr[i].ForeColor = System.Drawing.Color.DarkBlue;
                    radioButtonArr[i].Location = new System.Drawing.Point(3, TopY * 30);
                    radioButtonArr[i].Name = "radioButton1";
                    radioButtonArr[i].Size = new System.Drawing.Size(214, 33);
                    radioButtonArr[i].TabIndex = i;
                    // The text uses the array index, not the stacking position, so the third
                    // button shown reads LPG 3.
                    radioButtonArr[i].Text = "LPG " + Convert.ToString(i);
                    radioButtonArr[i].UseVisualStyleBackColor = false;
                    TopY++;

                    panel10.Controls.Add(radioButtonArr[i]);
                }
            }
            // ButtonGAS gets a grey blend with stops at 0, 0.5 and 1.
            ButtonGAS.ColorFillBlend = new global::CButtonLib.cBlendItems(GreyColor, new float[] { 0F, 0.5F, 1F });

        }
        
        /// <summary>
        /// Checks cylinder count, power, make, model, engine type and nozzle choice, in that order.
        /// The first failing check shows its Languages message in the current language and returns
        /// false, and the remaining checks are skipped. Zero counts as not entered for BrCyl and
        /// PowerHP. The text fields fail only when exactly empty, so whitespace alone passes.
        /// </summary>
        public bool Check_Entered()
        {
            
            if (BrCyl == 0)
            {
                MessageBox.Show(Languages[SelLang, 47]);
                return false;
            }
            if (PowerHP == 0)
            {
                MessageBox.Show(Languages[SelLang, 48]);
                return false;
            }
            if (textBoxAutomobile.Text == "")
            {
                MessageBox.Show(Languages[SelLang, 77]);
                return false;
            }
            if (textBoxModel.Text == "")
            {
                MessageBox.Show(Languages[SelLang, 78]);
                return false;
            }           
            if (textBoxEngineType.Text == "")
            {
                MessageBox.Show(Languages[SelLang, 81]);
                return false;
            }
            if (comboBoxNozzles.Text == "")
            {
                MessageBox.Show(Languages[SelLang, 79]);
                return false;
            }
            return true;
        }
    }
}
