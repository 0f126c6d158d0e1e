namespace RotatingImages
{
    partial class main
    {
        private void InitializeComponent()
        {
            this.radRibbonBar = new Telerik.WinControls.UI.RadRibbonBar();
            this.tabProject = new Telerik.WinControls.UI.TabItem();
            this.tabImageProcessing = new Telerik.WinControls.UI.TabItem();
            this.tabView = new Telerik.WinControls.UI.TabItem();
            this.tabItem5 = new Telerik.WinControls.UI.TabItem();
            this.radRibbonBarChunk1 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radRibbonBarChunk2 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radRibbonBarChunk3 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radRibbonBarChunk4 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radRibbonBarChunk5 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radImageButtonElement1 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement2 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement3 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement4 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement5 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement6 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement7 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement8 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement10 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement11 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement12 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement13 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement14 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.btnNew = new Telerik.WinControls.UI.RadButtonElement();
            this.btnSave = new Telerik.WinControls.UI.RadButtonElement();
            this.mnuNew = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuOpen = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuSave = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuSaveAs = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuClose = new Telerik.WinControls.UI.RadMenuItem();
            this.itmRecentProjects = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.radStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.radToolStripSeparatorItem1 = new Telerik.WinControls.UI.RadToolStripSeparatorItem();
            this.lblStatus2 = new Telerik.WinControls.UI.RadLabelElement();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.pnlProject = new System.Windows.Forms.Panel();
            this.lblProjectName = new Telerik.WinControls.UI.RadLabel();
            this.txtProject = new Telerik.WinControls.UI.RadTextBox();
            this.grpDimensions = new System.Windows.Forms.GroupBox();
            this.lblHighestResolution = new Telerik.WinControls.UI.RadLabel();
            this.spnHighestResolutionX = new Telerik.WinControls.UI.RadSpinEditor();
            this.spnHighestResolutionY = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblViewPortDimension = new Telerik.WinControls.UI.RadLabel();
            this.spnViewPortX = new Telerik.WinControls.UI.RadSpinEditor();
            this.spnViewPortY = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBaseWidth = new Telerik.WinControls.UI.RadLabel();
            this.spnBaseWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblZoomLevel = new Telerik.WinControls.UI.RadLabel();
            this.spnZoomLevel = new Telerik.WinControls.UI.RadSpinEditor();
            this.grpOthers = new System.Windows.Forms.GroupBox();
            this.lblBackground = new Telerik.WinControls.UI.RadLabel();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.radRadioImage = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioColor = new Telerik.WinControls.UI.RadRadioButton();
            this.picColor = new System.Windows.Forms.PictureBox();
            this.btnSelectColor = new Telerik.WinControls.UI.RadButton();
            this.lblImageRotation = new Telerik.WinControls.UI.RadLabel();
            this.pnlImageRotation = new System.Windows.Forms.Panel();
            this.radRadioCW = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioCCW = new Telerik.WinControls.UI.RadRadioButton();
            this.radGridView = new Telerik.WinControls.UI.RadGridView();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.picView = new System.Windows.Forms.PictureBox();
            this.lbDimensions = new Telerik.WinControls.UI.RadListBox();
            this.lblProcessingImage = new Telerik.WinControls.UI.RadLabel();
            this.radProgressBar2 = new Telerik.WinControls.UI.RadProgressBar();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.radProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.btnRegister = new Telerik.WinControls.UI.RadButton();
            this.radColorDialog = new Telerik.WinControls.RadColorDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            Telerik.WinControls.UI.RadRibbonBarCommandTab commandTabProject = new Telerik.WinControls.UI.RadRibbonBarCommandTab(this.tabProject);
            Telerik.WinControls.UI.RadRibbonBarCommandTab commandTabImageProcessing = new Telerik.WinControls.UI.RadRibbonBarCommandTab(this.tabImageProcessing);
            Telerik.WinControls.UI.RadRibbonBarCommandTab commandTabView = new Telerik.WinControls.UI.RadRibbonBarCommandTab(this.tabView);
            Telerik.WinControls.UI.RadRibbonBarCommandTab commandTabAbout = new Telerik.WinControls.UI.RadRibbonBarCommandTab(this.tabItem5);
            this.SuspendLayout();
            // 
            // radRibbonBar
            // 
            this.radRibbonBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.radRibbonBar.Name = "radRibbonBar";
            this.radRibbonBar.TabIndex = 0;
            this.radRibbonBar.Text = "RotatingImages";
            this.radRibbonBar.QuickAccessToolBarItems.Add(this.btnNew);
            this.radRibbonBar.QuickAccessToolBarItems.Add(this.btnSave);
            this.radRibbonBar.StartMenuItems.Add(this.mnuNew);
            this.radRibbonBar.StartMenuItems.Add(this.mnuOpen);
            this.radRibbonBar.StartMenuItems.Add(this.mnuSave);
            this.radRibbonBar.StartMenuItems.Add(this.mnuSaveAs);
            this.radRibbonBar.StartMenuItems.Add(this.mnuClose);
            this.radRibbonBar.StartMenuRightColumnItems.Add(this.itmRecentProjects);
            this.radRibbonBar.CommandTabs.Add(commandTabProject);
            this.radRibbonBar.CommandTabs.Add(commandTabImageProcessing);
            this.radRibbonBar.CommandTabs.Add(commandTabView);
            this.radRibbonBar.CommandTabs.Add(commandTabAbout);
            this.btnNew.Name = "btnNew";
            this.btnSave.Name = "btnSave";
            this.mnuNew.Name = "mnuNew";
            this.mnuOpen.Name = "mnuOpen";
            this.mnuSave.Name = "mnuSave";
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuClose.Name = "mnuClose";
            this.itmRecentProjects.Name = "itmRecentProjects";
            // 
            // commandTabProject
            // 
            this.radRibbonBarChunk1.Items.Add(this.radImageButtonElement1);
            this.radRibbonBarChunk1.Items.Add(this.radImageButtonElement2);
            this.radRibbonBarChunk1.Items.Add(this.radImageButtonElement3);
            commandTabProject.Items.Add(this.radRibbonBarChunk1);
            this.radRibbonBarChunk2.Items.Add(this.radImageButtonElement4);
            this.radRibbonBarChunk2.Items.Add(this.radImageButtonElement5);
            this.radRibbonBarChunk2.Items.Add(this.radImageButtonElement6);
            commandTabProject.Items.Add(this.radRibbonBarChunk2);
            this.radRibbonBarChunk3.Items.Add(this.radImageButtonElement7);
            this.radRibbonBarChunk3.Items.Add(this.radImageButtonElement8);
            commandTabProject.Items.Add(this.radRibbonBarChunk3);
            // 
            // commandTabImageProcessing
            // 
            this.radRibbonBarChunk4.Items.Add(this.radImageButtonElement10);
            this.radRibbonBarChunk4.Items.Add(this.radImageButtonElement11);
            this.radRibbonBarChunk4.Items.Add(this.radImageButtonElement12);
            commandTabImageProcessing.Items.Add(this.radRibbonBarChunk4);
            // 
            // commandTabView
            // 
            this.radRibbonBarChunk5.Items.Add(this.radImageButtonElement13);
            this.radRibbonBarChunk5.Items.Add(this.radImageButtonElement14);
            commandTabView.Items.Add(this.radRibbonBarChunk5);
            this.tabProject.Click += new System.EventHandler(this.tabProject_Click);
            this.tabImageProcessing.Click += new System.EventHandler(this.tabImageProcessing_Click);
            this.tabView.Click += new System.EventHandler(this.tabView_Click);
            // 
            // radStatusStrip
            // 
            this.radStatusStrip.Items.Add(this.lblStatus);
            this.radStatusStrip.Items.Add(this.radToolStripSeparatorItem1);
            this.radStatusStrip.Items.Add(this.lblStatus2);
            this.radStatusStrip.Name = "radStatusStrip";
            this.radStatusStrip.TabIndex = 2;
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Controls.Add(this.tabItem1);
            this.radTabStrip1.Controls.Add(this.tabItem2);
            this.radTabStrip1.Controls.Add(this.tabItem3);
            this.radTabStrip1.Controls.Add(this.tabItem4);
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.TabIndex = 1;
            // 
            // tabItem1
            // 
            this.tabItem1.Controls.Add(this.pnlProject);
            this.tabItem1.Name = "tabItem1";
            // 
            // pnlProject
            // 
            this.pnlProject.Controls.Add(this.lblProjectName);
            this.pnlProject.Controls.Add(this.txtProject);
            this.pnlProject.Controls.Add(this.grpDimensions);
            this.pnlProject.Controls.Add(this.grpOthers);
            this.pnlProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProject.Name = "pnlProject";
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(12, 12);
            this.lblProjectName.Name = "lblProjectName";
            // 
            // txtProject
            // 
            this.txtProject.Location = new System.Drawing.Point(12, 30);
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new System.Drawing.Size(300, 20);
            this.txtProject.TabIndex = 0;
            this.txtProject.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // grpDimensions
            // 
            this.grpDimensions.Controls.Add(this.lblHighestResolution);
            this.grpDimensions.Controls.Add(this.spnHighestResolutionX);
            this.grpDimensions.Controls.Add(this.spnHighestResolutionY);
            this.grpDimensions.Controls.Add(this.lblViewPortDimension);
            this.grpDimensions.Controls.Add(this.spnViewPortX);
            this.grpDimensions.Controls.Add(this.spnViewPortY);
            this.grpDimensions.Controls.Add(this.lblBaseWidth);
            this.grpDimensions.Controls.Add(this.spnBaseWidth);
            this.grpDimensions.Controls.Add(this.lblZoomLevel);
            this.grpDimensions.Controls.Add(this.spnZoomLevel);
            this.grpDimensions.Location = new System.Drawing.Point(12, 64);
            this.grpDimensions.Name = "grpDimensions";
            this.grpDimensions.Size = new System.Drawing.Size(360, 180);
            this.grpDimensions.TabIndex = 1;
            // 
            // lblHighestResolution
            // 
            this.lblHighestResolution.Location = new System.Drawing.Point(10, 20);
            this.lblHighestResolution.Name = "lblHighestResolution";
            // 
            // spnHighestResolutionX
            // 
            this.spnHighestResolutionX.Location = new System.Drawing.Point(10, 38);
            this.spnHighestResolutionX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spnHighestResolutionX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnHighestResolutionX.Name = "spnHighestResolutionX";
            this.spnHighestResolutionX.Size = new System.Drawing.Size(80, 20);
            this.spnHighestResolutionX.TabIndex = 0;
            this.spnHighestResolutionX.ValueChanged += new System.EventHandler(this.spnHighestResolutionX_ValueChanged);
            this.spnHighestResolutionX.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // spnHighestResolutionY
            // 
            this.spnHighestResolutionY.Enabled = false;
            this.spnHighestResolutionY.Location = new System.Drawing.Point(100, 38);
            this.spnHighestResolutionY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spnHighestResolutionY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnHighestResolutionY.Name = "spnHighestResolutionY";
            this.spnHighestResolutionY.Size = new System.Drawing.Size(80, 20);
            // 
            // lblViewPortDimension
            // 
            this.lblViewPortDimension.Location = new System.Drawing.Point(10, 68);
            this.lblViewPortDimension.Name = "lblViewPortDimension";
            // 
            // spnViewPortX
            // 
            this.spnViewPortX.Location = new System.Drawing.Point(10, 86);
            this.spnViewPortX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spnViewPortX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnViewPortX.Name = "spnViewPortX";
            this.spnViewPortX.Size = new System.Drawing.Size(80, 20);
            this.spnViewPortX.TabIndex = 1;
            this.spnViewPortX.ValueChanged += new System.EventHandler(this.spnViewPortX_ValueChanged);
            this.spnViewPortX.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // spnViewPortY
            // 
            this.spnViewPortY.Enabled = false;
            this.spnViewPortY.Location = new System.Drawing.Point(100, 86);
            this.spnViewPortY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spnViewPortY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnViewPortY.Name = "spnViewPortY";
            this.spnViewPortY.Size = new System.Drawing.Size(80, 20);
            // 
            // lblBaseWidth
            // 
            this.lblBaseWidth.Location = new System.Drawing.Point(10, 116);
            this.lblBaseWidth.Name = "lblBaseWidth";
            // 
            // spnBaseWidth
            // 
            this.spnBaseWidth.Location = new System.Drawing.Point(10, 134);
            this.spnBaseWidth.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.spnBaseWidth.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.spnBaseWidth.Name = "spnBaseWidth";
            this.spnBaseWidth.Size = new System.Drawing.Size(80, 20);
            this.spnBaseWidth.TabIndex = 2;
            this.spnBaseWidth.ValueChanged += new System.EventHandler(this.spnBaseWidth_ValueChanged);
            this.spnBaseWidth.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // lblZoomLevel
            // 
            this.lblZoomLevel.Location = new System.Drawing.Point(200, 116);
            this.lblZoomLevel.Name = "lblZoomLevel";
            // 
            // spnZoomLevel
            // 
            this.spnZoomLevel.Enabled = false;
            this.spnZoomLevel.Location = new System.Drawing.Point(200, 134);
            this.spnZoomLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.spnZoomLevel.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.spnZoomLevel.Name = "spnZoomLevel";
            this.spnZoomLevel.Size = new System.Drawing.Size(80, 20);
            this.spnZoomLevel.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // grpOthers
            // 
            this.grpOthers.Controls.Add(this.lblBackground);
            this.grpOthers.Controls.Add(this.pnlBackground);
            this.grpOthers.Controls.Add(this.picColor);
            this.grpOthers.Controls.Add(this.btnSelectColor);
            this.grpOthers.Controls.Add(this.lblImageRotation);
            this.grpOthers.Controls.Add(this.pnlImageRotation);
            this.grpOthers.Location = new System.Drawing.Point(390, 64);
            this.grpOthers.Name = "grpOthers";
            this.grpOthers.Size = new System.Drawing.Size(360, 180);
            this.grpOthers.TabIndex = 2;
            // 
            // lblBackground
            // 
            this.lblBackground.Location = new System.Drawing.Point(10, 20);
            this.lblBackground.Name = "lblBackground";
            // 
            // pnlBackground
            // 
            this.pnlBackground.Controls.Add(this.radRadioImage);
            this.pnlBackground.Controls.Add(this.radRadioColor);
            this.pnlBackground.Location = new System.Drawing.Point(10, 38);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(300, 24);
            // 
            // radRadioImage
            // 
            this.radRadioImage.Location = new System.Drawing.Point(0, 2);
            this.radRadioImage.Name = "radRadioImage";
            this.radRadioImage.Size = new System.Drawing.Size(120, 20);
            // 
            // radRadioColor
            // 
            this.radRadioColor.Location = new System.Drawing.Point(130, 2);
            this.radRadioColor.Name = "radRadioColor";
            this.radRadioColor.Size = new System.Drawing.Size(120, 20);
            this.radRadioColor.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioColor_ToggleStateChanged);
            // 
            // picColor
            // 
            this.picColor.BackColor = System.Drawing.Color.Transparent;
            this.picColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColor.Location = new System.Drawing.Point(10, 68);
            this.picColor.Name = "picColor";
            this.picColor.Size = new System.Drawing.Size(55, 21);
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.Location = new System.Drawing.Point(71, 68);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(25, 21);
            this.btnSelectColor.Text = "...";
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // lblImageRotation
            // 
            this.lblImageRotation.Location = new System.Drawing.Point(10, 100);
            this.lblImageRotation.Name = "lblImageRotation";
            // 
            // pnlImageRotation
            // 
            this.pnlImageRotation.Controls.Add(this.radRadioCW);
            this.pnlImageRotation.Controls.Add(this.radRadioCCW);
            this.pnlImageRotation.Location = new System.Drawing.Point(10, 118);
            this.pnlImageRotation.Name = "pnlImageRotation";
            this.pnlImageRotation.Size = new System.Drawing.Size(300, 24);
            // 
            // radRadioCW
            // 
            this.radRadioCW.Location = new System.Drawing.Point(0, 2);
            this.radRadioCW.Name = "radRadioCW";
            this.radRadioCW.Size = new System.Drawing.Size(120, 20);
            // 
            // radRadioCCW
            // 
            this.radRadioCCW.Location = new System.Drawing.Point(130, 2);
            this.radRadioCCW.Name = "radRadioCCW";
            this.radRadioCCW.Size = new System.Drawing.Size(160, 20);
            // 
            // tabItem2
            // 
            this.tabItem2.Controls.Add(this.radGridView);
            this.tabItem2.Controls.Add(this.pnlPreview);
            this.tabItem2.Controls.Add(this.lblProcessingImage);
            this.tabItem2.Controls.Add(this.radProgressBar2);
            this.tabItem2.Controls.Add(this.lblTotalProgress);
            this.tabItem2.Controls.Add(this.radProgressBar1);
            this.tabItem2.Name = "tabItem2";
            // 
            // radGridView
            // 
            this.radGridView.Location = new System.Drawing.Point(12, 12);
            this.radGridView.Name = "radGridView";
            this.radGridView.Size = new System.Drawing.Size(430, 300);
            this.radGridView.TabIndex = 0;
            this.radGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.radGridView_DragEnter);
            this.radGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.radGridView_DragDrop);
            this.radGridView.SelectionChanged += new System.EventHandler(this.radGridView_SelectionChanged);
            // 
            // pnlPreview
            // 
            this.pnlPreview.Controls.Add(this.picView);
            this.pnlPreview.Controls.Add(this.lbDimensions);
            this.pnlPreview.Location = new System.Drawing.Point(455, 12);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(295, 300);
            // 
            // picView
            // 
            this.picView.Location = new System.Drawing.Point(0, 0);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(100, 75);
            this.picView.Visible = false;
            // 
            // lbDimensions
            // 
            this.lbDimensions.Location = new System.Drawing.Point(0, 200);
            this.lbDimensions.Name = "lbDimensions";
            this.lbDimensions.Size = new System.Drawing.Size(295, 100);
            // 
            // lblProcessingImage
            // 
            this.lblProcessingImage.Location = new System.Drawing.Point(12, 320);
            this.lblProcessingImage.Name = "lblProcessingImage";
            // 
            // radProgressBar2
            // 
            this.radProgressBar2.Location = new System.Drawing.Point(12, 338);
            this.radProgressBar2.Name = "radProgressBar2";
            this.radProgressBar2.Size = new System.Drawing.Size(738, 16);
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.AutoSize = true;
            this.lblTotalProgress.Location = new System.Drawing.Point(12, 362);
            this.lblTotalProgress.Name = "lblTotalProgress";
            // 
            // radProgressBar1
            // 
            this.radProgressBar1.Location = new System.Drawing.Point(12, 380);
            this.radProgressBar1.Name = "radProgressBar1";
            this.radProgressBar1.Size = new System.Drawing.Size(738, 16);
            // 
            // tabItem3
            // 
            this.tabItem3.Controls.Add(this.webBrowser);
            this.tabItem3.Name = "tabItem3";
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // tabItem4
            // 
            this.tabItem4.Controls.Add(this.textBoxDescription);
            this.tabItem4.Controls.Add(this.btnRegister);
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "About";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDescription.Location = new System.Drawing.Point(12, 12);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(738, 330);
            this.textBoxDescription.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(340, 350);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 24);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.radTabStrip1);
            this.Controls.Add(this.radStatusStrip);
            this.Controls.Add(this.radRibbonBar);
            this.KeyPreview = true;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RotatingImages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.Load += new System.EventHandler(this.main_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.main_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
