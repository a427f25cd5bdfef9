namespace Drabetra
{
    partial class UpdateForm
    {
        private System.ComponentModel.IContainer components;
        public CButtonLib.CButton buttonSend;
        public CButtonLib.CButton buttonUpdateOpen;
        public System.Windows.Forms.ProgressBar progressBarBoot;
        public System.Windows.Forms.OpenFileDialog openFileDialogUECU;
        public System.Windows.Forms.Label labelUpdate;
        private DOALibrary.DOALabel labelFileVers;
        private DOALibrary.DOALabel labelFileCylVal;
        private DOALibrary.DOALabel labelFileCyl;
        private DOALibrary.DOALabel labelFileHw;
        private DOALibrary.DOALabel labelFileHwVal;
        private DOALibrary.DOALabel labelFileFw;
        private DOALibrary.DOALabel labelFileFwVal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CButtonLib.DesignerRectTracker designerRectTracker1 = new CButtonLib.DesignerRectTracker();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            CButtonLib.cBlendItems cBlendItems1 = new CButtonLib.cBlendItems();
            CButtonLib.DesignerRectTracker designerRectTracker2 = new CButtonLib.DesignerRectTracker();
            CButtonLib.DesignerRectTracker designerRectTracker3 = new CButtonLib.DesignerRectTracker();
            CButtonLib.cBlendItems cBlendItems2 = new CButtonLib.cBlendItems();
            CButtonLib.DesignerRectTracker designerRectTracker4 = new CButtonLib.DesignerRectTracker();
            this.buttonSend = new CButtonLib.CButton();
            this.buttonUpdateOpen = new CButtonLib.CButton();
            this.progressBarBoot = new System.Windows.Forms.ProgressBar();
            this.openFileDialogUECU = new System.Windows.Forms.OpenFileDialog();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.labelFileVers = new DOALibrary.DOALabel();
            this.labelFileCylVal = new DOALibrary.DOALabel();
            this.labelFileCyl = new DOALibrary.DOALabel();
            this.labelFileHw = new DOALibrary.DOALabel();
            this.labelFileHwVal = new DOALibrary.DOALabel();
            this.labelFileFw = new DOALibrary.DOALabel();
            this.labelFileFwVal = new DOALibrary.DOALabel();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.BorderColor = System.Drawing.Color.DodgerBlue;
            designerRectTracker1.IsActive = false;
            designerRectTracker1.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker1.TrackerRectangle")));
            this.buttonSend.CenterPtTracker = designerRectTracker1;
            cBlendItems1.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(128, 0, 0),
                System.Drawing.Color.FromArgb(255, 0, 0)};
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            this.buttonSend.ColorFillBlend = cBlendItems1;
            this.buttonSend.ColorFillSolid = System.Drawing.SystemColors.Control;
            this.buttonSend.Corners.All = ((short)(10));
            this.buttonSend.Corners.LowerLeft = ((short)(10));
            this.buttonSend.Corners.LowerRight = ((short)(10));
            this.buttonSend.Corners.UpperLeft = ((short)(10));
            this.buttonSend.Corners.UpperRight = ((short)(10));
            this.buttonSend.DimFactorHover = 55;
            this.buttonSend.FillType = CButtonLib.CButton.eFillType.GradientPath;
            this.buttonSend.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.buttonSend.FocalPoints.CenterPtX = 0F;
            this.buttonSend.FocalPoints.CenterPtY = 0F;
            this.buttonSend.FocalPoints.FocusPtX = 0.1020408F;
            this.buttonSend.FocalPoints.FocusPtY = 0.05F;
            designerRectTracker2.IsActive = false;
            designerRectTracker2.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker2.TrackerRectangle")));
            this.buttonSend.FocusPtTracker = designerRectTracker2;
            this.buttonSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSend.ForeColor = System.Drawing.Color.LightYellow;
            this.buttonSend.Image = null;
            this.buttonSend.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSend.ImageIndex = 0;
            this.buttonSend.ImageSize = new System.Drawing.Size(16, 16);
            this.buttonSend.Location = new System.Drawing.Point(24, 70);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Shape = CButtonLib.CButton.eShape.Rectangle;
            this.buttonSend.SideImage = null;
            this.buttonSend.SideImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSend.SideImageSize = new System.Drawing.Size(48, 48);
            this.buttonSend.Size = new System.Drawing.Size(324, 40);
            this.buttonSend.TabIndex = 99;
            this.buttonSend.Text = "Program ECU";
            this.buttonSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSend.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.buttonSend.TextMargin = new System.Windows.Forms.Padding(0);
            this.buttonSend.TextShadow = System.Drawing.Color.DarkRed;
            this.buttonSend.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.buttonSend.UseMnemonic = true;
            this.buttonSend.Visible = false;
            this.buttonSend.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonSend_ClickButtonArea);
            // 
            // buttonUpdateOpen
            // 
            this.buttonUpdateOpen.BorderColor = System.Drawing.Color.DodgerBlue;
            designerRectTracker3.IsActive = false;
            designerRectTracker3.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker3.TrackerRectangle")));
            this.buttonUpdateOpen.CenterPtTracker = designerRectTracker3;
            cBlendItems2.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(0, 128, 0),
                System.Drawing.Color.FromArgb(0, 255, 0)};
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            this.buttonUpdateOpen.ColorFillBlend = cBlendItems2;
            this.buttonUpdateOpen.ColorFillSolid = System.Drawing.SystemColors.Control;
            this.buttonUpdateOpen.Corners.All = ((short)(10));
            this.buttonUpdateOpen.Corners.LowerLeft = ((short)(10));
            this.buttonUpdateOpen.Corners.LowerRight = ((short)(10));
            this.buttonUpdateOpen.Corners.UpperLeft = ((short)(10));
            this.buttonUpdateOpen.Corners.UpperRight = ((short)(10));
            this.buttonUpdateOpen.DimFactorHover = 55;
            this.buttonUpdateOpen.FillType = CButtonLib.CButton.eFillType.GradientPath;
            this.buttonUpdateOpen.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.buttonUpdateOpen.FocalPoints.CenterPtX = 0F;
            this.buttonUpdateOpen.FocalPoints.CenterPtY = 0F;
            this.buttonUpdateOpen.FocalPoints.FocusPtX = 0.1288344F;
            this.buttonUpdateOpen.FocalPoints.FocusPtY = 0F;
            designerRectTracker4.IsActive = false;
            designerRectTracker4.TrackerRectangle = ((System.Drawing.RectangleF)(resources.GetObject("designerRectTracker4.TrackerRectangle")));
            this.buttonUpdateOpen.FocusPtTracker = designerRectTracker4;
            this.buttonUpdateOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonUpdateOpen.ForeColor = System.Drawing.Color.LightYellow;
            this.buttonUpdateOpen.Image = null;
            this.buttonUpdateOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonUpdateOpen.ImageIndex = 0;
            this.buttonUpdateOpen.ImageSize = new System.Drawing.Size(16, 16);
            this.buttonUpdateOpen.Location = new System.Drawing.Point(24, 12);
            this.buttonUpdateOpen.Name = "buttonUpdateOpen";
            this.buttonUpdateOpen.Shape = CButtonLib.CButton.eShape.Rectangle;
            this.buttonUpdateOpen.SideImage = null;
            this.buttonUpdateOpen.SideImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonUpdateOpen.SideImageSize = new System.Drawing.Size(48, 48);
            this.buttonUpdateOpen.Size = new System.Drawing.Size(324, 40);
            this.buttonUpdateOpen.TabIndex = 98;
            this.buttonUpdateOpen.Text = "Open";
            this.buttonUpdateOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonUpdateOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.buttonUpdateOpen.TextMargin = new System.Windows.Forms.Padding(0);
            this.buttonUpdateOpen.TextShadow = System.Drawing.Color.DarkRed;
            this.buttonUpdateOpen.TextSmoothingMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.buttonUpdateOpen.UseMnemonic = true;
            this.buttonUpdateOpen.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.buttonUpdateOpen_ClickButtonArea);
            // 
            // progressBarBoot
            // 
            this.progressBarBoot.Location = new System.Drawing.Point(24, 282);
            this.progressBarBoot.Maximum = 10000;
            this.progressBarBoot.Name = "progressBarBoot";
            this.progressBarBoot.Size = new System.Drawing.Size(324, 23);
            this.progressBarBoot.TabIndex = 95;
            // 
            // openFileDialogUECU
            // 
            this.openFileDialogUECU.FileName = "openFileDialog2";
            this.openFileDialogUECU.Filter = "\"Firmware Files(*.frw;)|*.frw;\";";
            // 
            // labelUpdate
            // 
            this.labelUpdate.BackColor = System.Drawing.Color.White;
            this.labelUpdate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelUpdate.ForeColor = System.Drawing.Color.Red;
            this.labelUpdate.Location = new System.Drawing.Point(24, 317);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(324, 106);
            this.labelUpdate.TabIndex = 106;
            this.labelUpdate.UseCompatibleTextRendering = true;
            // 
            // labelFileVers
            // 
            this.labelFileVers.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileVers.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileVers.BorderColor = System.Drawing.Color.Black;
            this.labelFileVers.DimmedColor = System.Drawing.Color.Black;
            this.labelFileVers.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileVers.ForeColor = System.Drawing.Color.Black;
            this.labelFileVers.Location = new System.Drawing.Point(24, 127);
            this.labelFileVers.MovingActive = true;
            this.labelFileVers.Name = "labelFileVers";
            this.labelFileVers.Radius = 5;
            this.labelFileVers.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileVers.Size = new System.Drawing.Size(324, 30);
            this.labelFileVers.SwirlColors = true;
            this.labelFileVers.TabIndex = 141;
            this.labelFileVers.Text = "File Version";
            // 
            // labelFileCylVal
            // 
            this.labelFileCylVal.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileCylVal.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileCylVal.BorderColor = System.Drawing.Color.Black;
            this.labelFileCylVal.DimmedColor = System.Drawing.Color.Black;
            this.labelFileCylVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileCylVal.ForeColor = System.Drawing.Color.Black;
            this.labelFileCylVal.Location = new System.Drawing.Point(251, 174);
            this.labelFileCylVal.MovingActive = true;
            this.labelFileCylVal.Name = "labelFileCylVal";
            this.labelFileCylVal.Radius = 5;
            this.labelFileCylVal.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileCylVal.Size = new System.Drawing.Size(97, 30);
            this.labelFileCylVal.SwirlColors = true;
            this.labelFileCylVal.TabIndex = 146;
            this.labelFileCylVal.Text = "n/a";
            // 
            // labelFileCyl
            // 
            this.labelFileCyl.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileCyl.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileCyl.BorderColor = System.Drawing.Color.Black;
            this.labelFileCyl.DimmedColor = System.Drawing.Color.Black;
            this.labelFileCyl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileCyl.ForeColor = System.Drawing.Color.Black;
            this.labelFileCyl.Location = new System.Drawing.Point(24, 174);
            this.labelFileCyl.MovingActive = true;
            this.labelFileCyl.Name = "labelFileCyl";
            this.labelFileCyl.Radius = 5;
            this.labelFileCyl.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileCyl.Size = new System.Drawing.Size(221, 30);
            this.labelFileCyl.SwirlColors = true;
            this.labelFileCyl.TabIndex = 147;
            this.labelFileCyl.Text = "Cylinders";
            this.labelFileCyl.TextAlign = DOALibrary.DOALabel.TextAlignment.Left;
            // 
            // labelFileHw
            // 
            this.labelFileHw.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileHw.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileHw.BorderColor = System.Drawing.Color.Black;
            this.labelFileHw.DimmedColor = System.Drawing.Color.Black;
            this.labelFileHw.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileHw.ForeColor = System.Drawing.Color.Black;
            this.labelFileHw.Location = new System.Drawing.Point(24, 246);
            this.labelFileHw.MovingActive = true;
            this.labelFileHw.Name = "labelFileHw";
            this.labelFileHw.Radius = 5;
            this.labelFileHw.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileHw.Size = new System.Drawing.Size(221, 30);
            this.labelFileHw.SwirlColors = true;
            this.labelFileHw.TabIndex = 149;
            this.labelFileHw.Text = "Hardware version";
            this.labelFileHw.TextAlign = DOALibrary.DOALabel.TextAlignment.Left;
            // 
            // labelFileHwVal
            // 
            this.labelFileHwVal.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileHwVal.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileHwVal.BorderColor = System.Drawing.Color.Black;
            this.labelFileHwVal.DimmedColor = System.Drawing.Color.Black;
            this.labelFileHwVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileHwVal.ForeColor = System.Drawing.Color.Black;
            this.labelFileHwVal.Location = new System.Drawing.Point(251, 246);
            this.labelFileHwVal.MovingActive = true;
            this.labelFileHwVal.Name = "labelFileHwVal";
            this.labelFileHwVal.Radius = 5;
            this.labelFileHwVal.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileHwVal.Size = new System.Drawing.Size(97, 30);
            this.labelFileHwVal.SwirlColors = true;
            this.labelFileHwVal.TabIndex = 148;
            this.labelFileHwVal.Text = "n/a";
            // 
            // labelFileFw
            // 
            this.labelFileFw.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileFw.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileFw.BorderColor = System.Drawing.Color.Black;
            this.labelFileFw.DimmedColor = System.Drawing.Color.Black;
            this.labelFileFw.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileFw.ForeColor = System.Drawing.Color.Black;
            this.labelFileFw.Location = new System.Drawing.Point(24, 210);
            this.labelFileFw.MovingActive = true;
            this.labelFileFw.Name = "labelFileFw";
            this.labelFileFw.Radius = 5;
            this.labelFileFw.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileFw.Size = new System.Drawing.Size(221, 30);
            this.labelFileFw.SwirlColors = true;
            this.labelFileFw.TabIndex = 151;
            this.labelFileFw.Text = "Firmware version";
            this.labelFileFw.TextAlign = DOALibrary.DOALabel.TextAlignment.Left;
            // 
            // labelFileFwVal
            // 
            this.labelFileFwVal.BackgroundGradientColor1 = System.Drawing.Color.DarkGray;
            this.labelFileFwVal.BackgroundGradientColor2 = System.Drawing.Color.LightGray;
            this.labelFileFwVal.BorderColor = System.Drawing.Color.Black;
            this.labelFileFwVal.DimmedColor = System.Drawing.Color.Black;
            this.labelFileFwVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileFwVal.ForeColor = System.Drawing.Color.Black;
            this.labelFileFwVal.Location = new System.Drawing.Point(251, 210);
            this.labelFileFwVal.MovingActive = true;
            this.labelFileFwVal.Name = "labelFileFwVal";
            this.labelFileFwVal.Radius = 5;
            this.labelFileFwVal.ShapeBorderStyle = DOALibrary.DOAShape.ShapeBorderStyles.ShapeBSFixedSingle;
            this.labelFileFwVal.Size = new System.Drawing.Size(97, 30);
            this.labelFileFwVal.SwirlColors = true;
            this.labelFileFwVal.TabIndex = 150;
            this.labelFileFwVal.Text = "n/a";
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 432);
            this.Controls.Add(this.labelFileFw);
            this.Controls.Add(this.labelFileFwVal);
            this.Controls.Add(this.labelFileHw);
            this.Controls.Add(this.labelFileHwVal);
            this.Controls.Add(this.labelFileCyl);
            this.Controls.Add(this.labelFileCylVal);
            this.Controls.Add(this.labelFileVers);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonUpdateOpen);
            this.Controls.Add(this.progressBarBoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UpdateForm";
            this.Text = "Update";
            this.Load += new System.EventHandler(this.Update_Load);
            this.ResumeLayout(false);
        }
    }
}
