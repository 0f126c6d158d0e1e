namespace RotatingImages
{
    partial class frm_options
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_options));
            this.lblOutputPath = new Telerik.WinControls.UI.RadLabel();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.txtOutputPath = new Telerik.WinControls.UI.RadTextBox();
            this.rtbErr = new System.Windows.Forms.RichTextBox();
            this.lblZoomingValue = new Telerik.WinControls.UI.RadLabel();
            this.lblHighestResolution = new Telerik.WinControls.UI.RadLabel();
            this.lblDefaultViewport = new Telerik.WinControls.UI.RadLabel();
            this.txtWorkingDirectory = new Telerik.WinControls.UI.RadTextBox();
            this.lblWorkingDirectory = new Telerik.WinControls.UI.RadLabel();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.lblImageRotation = new Telerik.WinControls.UI.RadLabel();
            this.radRadioCW = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioCCW = new Telerik.WinControls.UI.RadRadioButton();
            this.btnClear = new Telerik.WinControls.UI.RadButton();
            this.lblBackground = new Telerik.WinControls.UI.RadLabel();
            this.btnSelectColor = new Telerik.WinControls.UI.RadButton();
            this.picColor = new System.Windows.Forms.PictureBox();
            this.btnBrowseWorkingDirectory = new Telerik.WinControls.UI.RadButton();
            this.btnBrowseOutputPath = new Telerik.WinControls.UI.RadButton();
            this.spnBaseWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.spnViewPort = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBaseWidth = new Telerik.WinControls.UI.RadLabel();
            this.spnResolution = new Telerik.WinControls.UI.RadSpinEditor();
            this.spnZoomLevel = new Telerik.WinControls.UI.RadSpinEditor();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.radColorDialog = new Telerik.WinControls.RadColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZoomingValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHighestResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkingDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblImageRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioCW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioCCW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseWorkingDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseOutputPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnBaseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnViewPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnZoomLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOutputPath
            // 
            this.lblOutputPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputPath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblOutputPath.Location = new System.Drawing.Point(12, 12);
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblOutputPath.Size = new System.Drawing.Size(77, 16);
            this.lblOutputPath.TabIndex = 33;
            this.lblOutputPath.TabStop = false;
            this.lblOutputPath.Text = "[Output Path]";
            this.lblOutputPath.ThemeName = "ControlDefault";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(354, 311);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 20);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "[Save Settings]";
            this.btnSave.ThemeName = "ControlDefault";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutputPath.AutoScroll = true;
            this.txtOutputPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputPath.Location = new System.Drawing.Point(12, 30);
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Size = new System.Drawing.Size(463, 20);
            this.txtOutputPath.TabIndex = 2;
            this.txtOutputPath.ThemeName = "ControlDefault";
            this.txtOutputPath.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // rtbErr
            // 
            this.rtbErr.BackColor = System.Drawing.SystemColors.Window;
            this.rtbErr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbErr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.rtbErr.Location = new System.Drawing.Point(12, 270);
            this.rtbErr.Name = "rtbErr";
            this.rtbErr.ReadOnly = true;
            this.rtbErr.Size = new System.Drawing.Size(548, 33);
            this.rtbErr.TabIndex = 99;
            this.rtbErr.TabStop = false;
            this.rtbErr.Text = "[Error Messages]";
            // 
            // lblZoomingValue
            // 
            this.lblZoomingValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomingValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblZoomingValue.Location = new System.Drawing.Point(293, 144);
            this.lblZoomingValue.Name = "lblZoomingValue";
            this.lblZoomingValue.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblZoomingValue.Size = new System.Drawing.Size(170, 16);
            this.lblZoomingValue.TabIndex = 88;
            this.lblZoomingValue.TabStop = false;
            this.lblZoomingValue.Text = "[Zooming Level Default Value]";
            this.lblZoomingValue.ThemeName = "ControlDefault";
            // 
            // lblHighestResolution
            // 
            this.lblHighestResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighestResolution.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHighestResolution.Location = new System.Drawing.Point(12, 100);
            this.lblHighestResolution.Name = "lblHighestResolution";
            this.lblHighestResolution.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHighestResolution.Size = new System.Drawing.Size(158, 16);
            this.lblHighestResolution.TabIndex = 55;
            this.lblHighestResolution.TabStop = false;
            this.lblHighestResolution.Text = "[Default Highest Resolution]";
            this.lblHighestResolution.ThemeName = "ControlDefault";
            // 
            // lblDefaultViewport
            // 
            this.lblDefaultViewport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultViewport.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDefaultViewport.Location = new System.Drawing.Point(12, 144);
            this.lblDefaultViewport.Name = "lblDefaultViewport";
            this.lblDefaultViewport.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDefaultViewport.Size = new System.Drawing.Size(183, 16);
            this.lblDefaultViewport.TabIndex = 66;
            this.lblDefaultViewport.TabStop = false;
            this.lblDefaultViewport.Text = "[Default ViewPort Longest Edge]";
            this.lblDefaultViewport.ThemeName = "ControlDefault";
            // 
            // txtWorkingDirectory
            // 
            this.txtWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorkingDirectory.AutoScroll = true;
            this.txtWorkingDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWorkingDirectory.Location = new System.Drawing.Point(11, 74);
            this.txtWorkingDirectory.Name = "txtWorkingDirectory";
            this.txtWorkingDirectory.Size = new System.Drawing.Size(463, 20);
            this.txtWorkingDirectory.TabIndex = 4;
            this.txtWorkingDirectory.ThemeName = "ControlDefault";
            this.txtWorkingDirectory.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // lblWorkingDirectory
            // 
            this.lblWorkingDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorkingDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblWorkingDirectory.Location = new System.Drawing.Point(12, 56);
            this.lblWorkingDirectory.Name = "lblWorkingDirectory";
            this.lblWorkingDirectory.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblWorkingDirectory.Size = new System.Drawing.Size(110, 16);
            this.lblWorkingDirectory.TabIndex = 44;
            this.lblWorkingDirectory.TabStop = false;
            this.lblWorkingDirectory.Text = "[Working Directory]";
            this.lblWorkingDirectory.ThemeName = "ControlDefault";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(460, 311);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 20);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "[Close]";
            this.btnClose.ThemeName = "ControlDefault";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.lblImageRotation);
            this.radPanel1.Controls.Add(this.radRadioCW);
            this.radPanel1.Controls.Add(this.radRadioCCW);
            this.radPanel1.Controls.Add(this.btnClear);
            this.radPanel1.Controls.Add(this.lblBackground);
            this.radPanel1.Controls.Add(this.btnSelectColor);
            this.radPanel1.Controls.Add(this.picColor);
            this.radPanel1.Controls.Add(this.btnBrowseWorkingDirectory);
            this.radPanel1.Controls.Add(this.btnBrowseOutputPath);
            this.radPanel1.Controls.Add(this.spnBaseWidth);
            this.radPanel1.Controls.Add(this.spnViewPort);
            this.radPanel1.Controls.Add(this.lblBaseWidth);
            this.radPanel1.Controls.Add(this.spnResolution);
            this.radPanel1.Controls.Add(this.spnZoomLevel);
            this.radPanel1.Controls.Add(this.lblOutputPath);
            this.radPanel1.Controls.Add(this.btnClose);
            this.radPanel1.Controls.Add(this.btnSave);
            this.radPanel1.Controls.Add(this.txtOutputPath);
            this.radPanel1.Controls.Add(this.rtbErr);
            this.radPanel1.Controls.Add(this.txtWorkingDirectory);
            this.radPanel1.Controls.Add(this.lblZoomingValue);
            this.radPanel1.Controls.Add(this.lblWorkingDirectory);
            this.radPanel1.Controls.Add(this.lblHighestResolution);
            this.radPanel1.Controls.Add(this.lblDefaultViewport);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(574, 350);
            this.radPanel1.TabIndex = 98;
            this.radPanel1.TabStop = false;
            this.radPanel1.ThemeName = "ControlDefault";
            // 
            // lblImageRotation
            // 
            this.lblImageRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageRotation.Location = new System.Drawing.Point(293, 188);
            this.lblImageRotation.Name = "lblImageRotation";
            this.lblImageRotation.Size = new System.Drawing.Size(83, 14);
            this.lblImageRotation.TabIndex = 106;
            this.lblImageRotation.TabStop = false;
            this.lblImageRotation.Text = "[Image rotation]";
            this.lblImageRotation.ThemeName = "ControlDefault";
            // 
            // radRadioCW
            // 
            this.radRadioCW.IsChecked = true;
            this.radRadioCW.Location = new System.Drawing.Point(293, 209);
            this.radRadioCW.Name = "radRadioCW";
            this.radRadioCW.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioCW.Size = new System.Drawing.Size(81, 16);
            this.radRadioCW.TabIndex = 107;
            this.radRadioCW.Tag = "ImageRotation";
            this.radRadioCW.Text = "[Clock-wise]";
            this.radRadioCW.ThemeName = "ControlDefault";
            this.radRadioCW.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radRadioCCW
            // 
            this.radRadioCCW.Location = new System.Drawing.Point(412, 209);
            this.radRadioCCW.Name = "radRadioCCW";
            this.radRadioCCW.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioCCW.Size = new System.Drawing.Size(125, 16);
            this.radRadioCCW.TabIndex = 108;
            this.radRadioCCW.Tag = "ImageRotation";
            this.radRadioCCW.Text = "[Counter Clock-wise]";
            this.radRadioCCW.ThemeName = "ControlDefault";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(102, 204);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 20);
            this.btnClear.TabIndex = 105;
            this.btnClear.Text = "[Clear]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblBackground
            // 
            this.lblBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackground.Location = new System.Drawing.Point(12, 188);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(71, 14);
            this.lblBackground.TabIndex = 104;
            this.lblBackground.TabStop = false;
            this.lblBackground.Text = "[Background]";
            this.lblBackground.ThemeName = "ControlDefault";
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.Location = new System.Drawing.Point(73, 204);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(23, 20);
            this.btnSelectColor.TabIndex = 102;
            this.btnSelectColor.Text = "...";
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // picColor
            // 
            this.picColor.BackColor = System.Drawing.Color.Transparent;
            this.picColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColor.Location = new System.Drawing.Point(12, 204);
            this.picColor.Name = "picColor";
            this.picColor.Size = new System.Drawing.Size(55, 21);
            this.picColor.TabIndex = 103;
            this.picColor.TabStop = false;
            // 
            // btnBrowseWorkingDirectory
            // 
            this.btnBrowseWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseWorkingDirectory.Location = new System.Drawing.Point(481, 74);
            this.btnBrowseWorkingDirectory.Name = "btnBrowseWorkingDirectory";
            this.btnBrowseWorkingDirectory.Size = new System.Drawing.Size(79, 20);
            this.btnBrowseWorkingDirectory.TabIndex = 5;
            this.btnBrowseWorkingDirectory.Text = "[Browse...]";
            this.btnBrowseWorkingDirectory.ThemeName = "ControlDefault";
            this.btnBrowseWorkingDirectory.Click += new System.EventHandler(this.btnBrowseWorkingDirectory_Click);
            // 
            // btnBrowseOutputPath
            // 
            this.btnBrowseOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseOutputPath.Location = new System.Drawing.Point(481, 30);
            this.btnBrowseOutputPath.Name = "btnBrowseOutputPath";
            this.btnBrowseOutputPath.Size = new System.Drawing.Size(79, 20);
            this.btnBrowseOutputPath.TabIndex = 3;
            this.btnBrowseOutputPath.Text = "[Browse...]";
            this.btnBrowseOutputPath.ThemeName = "ControlDefault";
            this.btnBrowseOutputPath.Click += new System.EventHandler(this.btnBrowseOutputPath_Click);
            // 
            // spnBaseWidth
            // 
            this.spnBaseWidth.BackColor = System.Drawing.Color.White;
            this.spnBaseWidth.Location = new System.Drawing.Point(293, 118);
            this.spnBaseWidth.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnBaseWidth.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spnBaseWidth.Name = "spnBaseWidth";
            this.spnBaseWidth.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.spnBaseWidth.ShowBorder = true;
            this.spnBaseWidth.Size = new System.Drawing.Size(66, 20);
            this.spnBaseWidth.TabIndex = 8;
            this.spnBaseWidth.ThemeName = "ControlDefault";
            this.spnBaseWidth.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // spnViewPort
            // 
            this.spnViewPort.BackColor = System.Drawing.Color.White;
            this.spnViewPort.Location = new System.Drawing.Point(12, 162);
            this.spnViewPort.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spnViewPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnViewPort.Name = "spnViewPort";
            this.spnViewPort.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.spnViewPort.ShowBorder = true;
            this.spnViewPort.Size = new System.Drawing.Size(66, 20);
            this.spnViewPort.TabIndex = 7;
            this.spnViewPort.ThemeName = "ControlDefault";
            this.spnViewPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBaseWidth
            // 
            this.lblBaseWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblBaseWidth.Location = new System.Drawing.Point(293, 100);
            this.lblBaseWidth.Name = "lblBaseWidth";
            this.lblBaseWidth.RootElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblBaseWidth.Size = new System.Drawing.Size(150, 16);
            this.lblBaseWidth.TabIndex = 77;
            this.lblBaseWidth.TabStop = false;
            this.lblBaseWidth.Text = "[Base Level Default Value]";
            this.lblBaseWidth.ThemeName = "ControlDefault";
            // 
            // spnResolution
            // 
            this.spnResolution.BackColor = System.Drawing.Color.White;
            this.spnResolution.Location = new System.Drawing.Point(12, 118);
            this.spnResolution.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spnResolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnResolution.Name = "spnResolution";
            this.spnResolution.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.spnResolution.ShowBorder = true;
            this.spnResolution.Size = new System.Drawing.Size(66, 20);
            this.spnResolution.TabIndex = 6;
            this.spnResolution.ThemeName = "ControlDefault";
            this.spnResolution.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // spnZoomLevel
            // 
            this.spnZoomLevel.BackColor = System.Drawing.Color.White;
            this.spnZoomLevel.Enabled = false;
            this.spnZoomLevel.Location = new System.Drawing.Point(293, 162);
            this.spnZoomLevel.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spnZoomLevel.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spnZoomLevel.Name = "spnZoomLevel";
            this.spnZoomLevel.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.spnZoomLevel.ShowBorder = true;
            this.spnZoomLevel.Size = new System.Drawing.Size(66, 20);
            this.spnZoomLevel.TabIndex = 9;
            this.spnZoomLevel.ThemeName = "ControlDefault";
            this.spnZoomLevel.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // radColorDialog
            // 
            this.radColorDialog.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.radColorDialog.SelectedHslColor = Telerik.WinControls.HslColor.FromAhsl(0D, 1D, 1D);
            // 
            // frm_options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(582, 358);
            this.Controls.Add(this.radPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(590, 385);
            this.MinimumSize = new System.Drawing.Size(590, 385);
            this.Name = "frm_options";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZoomingValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHighestResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkingDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblImageRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioCW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioCCW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseWorkingDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseOutputPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnBaseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnViewPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnZoomLevel)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadLabel lblOutputPath;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadTextBox txtOutputPath;
        private System.Windows.Forms.RichTextBox rtbErr;
        private Telerik.WinControls.UI.RadLabel lblZoomingValue;
        private Telerik.WinControls.UI.RadLabel lblHighestResolution;
        private Telerik.WinControls.UI.RadLabel lblDefaultViewport;
        private Telerik.WinControls.UI.RadTextBox txtWorkingDirectory;
        private Telerik.WinControls.UI.RadLabel lblWorkingDirectory;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadSpinEditor spnZoomLevel;
        private Telerik.WinControls.UI.RadSpinEditor spnViewPort;
        private Telerik.WinControls.UI.RadSpinEditor spnResolution;
        private Telerik.WinControls.UI.RadSpinEditor spnBaseWidth;
        private Telerik.WinControls.UI.RadLabel lblBaseWidth;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Telerik.WinControls.UI.RadButton btnBrowseWorkingDirectory;
        private Telerik.WinControls.UI.RadButton btnBrowseOutputPath;
        private Telerik.WinControls.UI.RadButton btnSelectColor;
        private System.Windows.Forms.PictureBox picColor;
        private Telerik.WinControls.UI.RadLabel lblBackground;
        private Telerik.WinControls.RadColorDialog radColorDialog;
        private Telerik.WinControls.UI.RadButton btnClear;
        private Telerik.WinControls.UI.RadRadioButton radRadioCW;
        private Telerik.WinControls.UI.RadRadioButton radRadioCCW;
        private Telerik.WinControls.UI.RadLabel lblImageRotation;
    }
}
