/*
 * Sets up the main shaped form: it reads stored settings from the registry, translates and wires
 * the ribbon, grid and start menu, and switches ribbon items and the HTML preview on or off. The
 * directory properties read registry values and strip one trailing backslash, so callers can
 * append "\\project\\" without doubling the separator. BuildRibbonMenu and ToggleRibbonBarItems
 * find ribbon tabs, chunks and buttons by index, so both depend on the same ribbon layout. Both
 * also decide which items are enabled from the same three inputs: the project name, the grid row
 * count, and which folders and HTML files exist on disk.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using PG.SerialKeyMaker.Utility.API;

namespace RotatingImages
{
	public partial class main : ShapedForm
	{
		#region Variables
		classLicense myLicense = new classLicense(General.GetPrivateKey());

		string OriginalImagePath = "";
		int ImageWidth = 1;
		int ImageHeight = 1;
		string loadedPath = "";
		string loadedFileName = "";
		XmlDocument doc = new XmlDocument();
		string imageExtension = "";
		_1902Images img2Cut = new _1902Images();
		string projectFileName = "";
		/// <summary>
		/// Starts at 200, which is not the 255 fallback that LoadDefaults puts into spnBaseWidth
		/// when the registry value cannot be converted.
		/// </summary>
		decimal oldBaseWidth = 200;
		#endregion

		#region Constructor
		public main()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the startup path without a trailing backslash, for example "C:\App\" becomes
		/// "C:\App". Any exception while reading it yields an empty string instead of propagating.
		/// </summary>
		private string ApplicationPath
		{
			get
			{
				try
				{
					string appPath = Application.StartupPath;

					// Only one trailing backslash is removed. A blank path skips the check, so
					// Substring never runs on an empty string.
					if (appPath.Trim().Length > 0 && appPath.LastIndexOf ("\\") == appPath.Length - 1)
						appPath = appPath.Substring(0, appPath.Length - 1);

					return appPath;
				}
				catch { return string.Empty; }
			}
		}
		/// <summary>
		/// Reads the output root from the registry and drops one trailing backslash, so "D:\Out\"
		/// becomes "D:\Out". Unlike ApplicationPath, it has no try/catch, so failures from the
		/// registry read reach the caller.
		/// </summary>
		private string OutputDirectory
		{
			get
			{
				string outputDirectory = General.getRegistryValue ("OutputDirectory");

				if (outputDirectory.Trim().Length > 0 && outputDirectory.LastIndexOf ("\\") == outputDirectory.Length - 1)
					outputDirectory = outputDirectory.Substring(0, outputDirectory.Length - 1);

				return outputDirectory;
			}
		}
		/// <summary>
		/// Same trimming as OutputDirectory, applied to the stored working directory under which
		/// each project's images folder is looked up.
		/// </summary>
		private string WorkingDirectory
		{
			get
			{
				string workingDirectory = General.getRegistryValue ("WorkingDirectory");

				if (workingDirectory.Trim().Length > 0 && workingDirectory.LastIndexOf ("\\") == workingDirectory.Length - 1)
					workingDirectory = workingDirectory.Substring(0, workingDirectory.Length - 1);

				return workingDirectory;
			}
		}

		#endregion

		#region Private Methods
		private void InitializeControls()
		{
			// Resets the visible tab before the lists and grid are rebuilt.
			SelectTab(0);

			// Initialize Dimensions list
			lbDimensions.Items.Clear();

			// Initialize Original Images list
			radGridView.AllowDrop = true;
			radGridView.MultiSelect = true;
			radGridView.Rows.Clear();

			// Columns are appended in this order, which fixes their indexes: file name,
			// dimensions, size, last accessed. Code that fills row cells must use the same order.
			GridViewDataColumn col;

			col = new GridViewDataColumn (Config.Translation ("filename"));
			col.Width = 130;
			radGridView.Columns.Add (col);

			col = new GridViewDataColumn (Config.Translation ("dimensions"));
			col.Width = 84;
			col.TextAlignment = ContentAlignment.MiddleCenter;
			radGridView.Columns.Add (col);

			col = new GridViewDataColumn (Config.Translation ("size"));
			col.Width = 60;
			col.TextAlignment = ContentAlignment.MiddleRight;
			radGridView.Columns.Add (col);

			col = new GridViewDataColumn (Config.Translation ("last_accessed"));
			col.Width = 115;
			col.TextAlignment = ContentAlignment.MiddleCenter;
			radGridView.Columns.Add (col);

			radGridView.Rows.Clear();

			// These four inputs share one LostFocus handler, so leaving any of them runs the same
			// logic.
			txtProject.LostFocus += new EventHandler (Control_LostFocus);
			spnHighestResolutionX.LostFocus += new EventHandler(Control_LostFocus);
			spnViewPortX.LostFocus += new EventHandler(Control_LostFocus);
			spnBaseWidth.LostFocus += new EventHandler(Control_LostFocus);

			// other
			btnSelectColor.Enabled = radRadioColor.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
			// The colour picker button and swatch are usable only while the colour background
			// option is selected.
			picColor.Enabled = radRadioColor.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
			radProgressBar1.Visible = false;
			radProgressBar2.Visible = false;
			lblTotalProgress.Visible = false;
			lblProcessingImage.Visible = false;
			lblProcessingImage.Text = string.Format (Config.Translation ("overall_process"), "");

			// registration
			var titleInfo = new[]
			{
				General.AssemblyProduct,
				General.AssemblyVersion,
				General.AssemblyCopyright,
				General.AssemblyDescription
			};

			textBoxDescription.TextAlign = HorizontalAlignment.Center;
			textBoxDescription.Text = string.Format ("\r\n\r\n\r\n\r\n\r\n\r\n\r\n{0}\r\nVersion {1}\r\n{2}\r\n\r\n{3}", titleInfo);
			// Passing "&" into {0} puts an ampersand before the text, which WinForms shows as an
			// underlined access key, so "{0}Register" becomes "&Register".
			btnRegister.Text = string.Format (Config.Translation ("register", "{0}Register"), "&");
		}
		/// <summary>
		/// Returns an empty string when the "ApplicationName" registry value is non-empty, and in
		/// that case also sets the ribbon title. Otherwise it leaves the title alone and returns
		/// the translated install message.
		/// </summary>
		private string CheckSoftwareLicense()
		{
			string status = "";

			if (General.getRegistryValue ("ApplicationName") != "")
				radRibbonBar.Text = General.AssemblyTitle;
			else
				status = Config.Translation ("install_software");

			return status;
		}

		/// <summary>
		/// For each of the three spinners, the method converts the stored registry value to
		/// decimal, falls back to a default when conversion throws, and then clamps the result to
		/// the spinner's Minimum and Maximum. For example, a value above Maximum is set to Maximum
		/// rather than raising an out-of-range error.
		/// </summary>
		public void LoadDefaults()
		{
			decimal hr;
			// A non-numeric stored value makes Convert.ToDecimal throw, and 4000 is used instead.
			try { hr = Convert.ToDecimal (General.getRegistryValue ("HighestResolution")); }
			catch { hr = 4000; }
			if (hr < spnHighestResolutionX.Minimum)
				spnHighestResolutionX.Value = spnHighestResolutionX.Minimum;
			else if (hr > spnHighestResolutionX.Maximum)
				spnHighestResolutionX.Value = spnHighestResolutionX.Maximum;
			else
				spnHighestResolutionX.Value = hr;

			decimal vp;
			try { vp = Convert.ToDecimal (General.getRegistryValue ("ViewPort")); }
			catch { vp = 400; }
			if (vp < spnViewPortX.Minimum)
				spnViewPortX.Value = spnViewPortX.Minimum;
			else if (vp > spnViewPortX.Maximum)
				spnViewPortX.Value = spnViewPortX.Maximum;
			else
				spnViewPortX.Value = vp;

			decimal bw;
			try { bw = Convert.ToDecimal (General.getRegistryValue ("BaseWidth")); }
			catch { bw = 255; }
			if (bw < spnBaseWidth.Minimum)
				spnBaseWidth.Value = spnBaseWidth.Minimum;
			else if (bw > spnBaseWidth.Maximum)
				spnBaseWidth.Value = spnBaseWidth.Maximum;
			else
				spnBaseWidth.Value = bw;

			spnZoomLevel.Value = ZOOM_LEVEL;

			string hexColor = "";

			// Image background is selected first. The colour option is switched on only when a
			// non-empty stored colour converts successfully.
			radRadioImage.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			try
			{
				hexColor = General.getRegistryValue("DefaultBackground");

				if (hexColor.Trim().Length == 0)
					picColor.BackColor = Color.Transparent;
				else
				{
					picColor.BackColor = General.HexStringToColor(hexColor);
					radRadioColor.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
				}
			}
			catch
			{
				// If the hex conversion throws, the swatch becomes transparent and the colour
				// option is not turned on.
				picColor.BackColor = Color.Transparent;
			}

			// Only the exact value "CW" selects clockwise. Any other value, including an empty
			// one, leaves clockwise off.
			radRadioCW.ToggleState = (General.getRegistryValue ("DefaultImageOrientation") == "CW") ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
			// Counter-clockwise is always set as the opposite of clockwise, so exactly one of the
			// two radios ends up on.
			radRadioCCW.ToggleState = (radRadioCW.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off) ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
		}
		private void Translation()
		{
			// Application Title
			Config.Translation ("application_name");

			// Tabs
			tabItem1.Text = Config.Translation ("project", "");
			tabItem2.Text = Config.Translation ("images", "");
			tabItem3.Text = Config.Translation ("preview", "");

			lblProjectName.Text = Config.Translation ("project_name");
			lblBackground.Text = Config.Translation ("background");
			lblHighestResolution.Text = Config.Translation ("highest_resolution");
			lblViewPortDimension.Text = Config.Translation ("view_port");
			lblBaseWidth.Text = Config.Translation ("base_width");
			lblZoomLevel.Text = Config.Translation ("zoom_level");
			lblTotalProgress.Text = Config.Translation ("overall_process");
			lblProcessingImage.Text = string.Format (Config.Translation ("processing_image_no"), "");
			lblImageRotation.Text = Config.Translation ("image_rotation");

			grpDimensions.Text = Config.Translation ("dimensions");
			grpOthers.Text = Config.Translation ("others");

			radRadioImage.Text = Config.Translation ("image");
			radRadioColor.Text = Config.Translation ("color");
			radRadioCCW.Text = Config.Translation ("counter_clock_wise");
			radRadioCW.Text = Config.Translation ("clock_wise");

			lblStatus.Text = Config.Translation ("ready");
			lblStatus2.Text = "";
		}

		private void BuildRibbonMenu()
		{
			// Both paths end in a separator, for example "D:\Out\Demo\" for output root "D:\Out"
			// and project "Demo".
			string imagesFileName = string.Format ("{0}\\{1}\\", WorkingDirectory, txtProject.Text);
			string outputFileName = string.Format ("{0}\\{1}\\", OutputDirectory, txtProject.Text);
			// A blank project name counts as "not existing" even if the bare root folder exists.
			bool imagesExist = txtProject.Text.Trim().Length > 0 && Directory.Exists (imagesFileName);
			bool outputFilesExists = txtProject.Text.Trim().Length > 0 && Directory.Exists(outputFileName);
			// The HTML check requires the working images folder too, so with output "D:\Out" and
			// project "Demo" it needs both that folder and "D:\Out\Demo\Demo.html".
			bool htmlExists = imagesExist && File.Exists (string.Format ("{0}{1}.html", outputFileName, txtProject.Text));

			RadRibbonBarCommandTab tabProject = null;
			RadRibbonBarChunk chunk = null;

			// Command tabs are taken by position: 0 is Project, 1 is Image Processing, 2 is View
			// and 3 is About. The chunks and buttons inside them are also found by index, so
			// reordering them in the designer changes which item gets which text and handler.
			tabProject = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs [0];
			tabProject.Tab.Text = Config.Translation ("project");

			// Project Tab / Clipboard Group
			chunk = (RadRibbonBarChunk)tabProject.Items [0];
			chunk.Text = Config.Translation ("clipboard");
			chunk.Items [0].ToolTipText = Config.Translation ("cut_tooltiptext");
			chunk.Items [0].Text = Config.Translation ("cut");
			// Handlers are attached with +=, so each call of this method adds another subscription
			// to every item it wires.
			chunk.Items [0].Click += new EventHandler (Cut_Click);
			chunk.Items [1].ToolTipText = Config.Translation ("copy_tooltiptext");
			chunk.Items [1].Text = Config.Translation ("copy");
			chunk.Items [1].Click += new EventHandler (Copy_Click);
			chunk.Items [2].ToolTipText = Config.Translation ("paste_tooltiptext");
			chunk.Items [2].Text = Config.Translation ("paste");
			chunk.Items [2].Click += new EventHandler (Paste_Click);

			// Project Tab / Processing Group
			chunk = (RadRibbonBarChunk)tabProject.Items [1];
			chunk.Text = Config.Translation ("processing");
			chunk.Items [0].ToolTipText = Config.Translation ("loadimages_tooltiptext");
			chunk.Items [0].Text = Config.Translation ("load_images");
			chunk.Items [0].Click += new EventHandler (LoadListView_Click);
			chunk.Items [1].ToolTipText = Config.Translation ("clearimages_tooltiptext");
			chunk.Items [1].Text = Config.Translation ("clear_images");
			chunk.Items [1].Enabled = radGridView.Rows.Count > 0;
			chunk.Items [1].Click += new EventHandler (Clear_Click);
			chunk.Items [2].ToolTipText = Config.Translation ("processimages_tooltiptext");
			chunk.Items [2].Text = Config.Translation ("process_images");
			// Unlike the Image Processing tab's process button below, this one is also disabled
			// when the grid holds more than MAX_IMAGES rows.
			chunk.Items [2].Enabled = radGridView.Rows.Count > 0 && !(radGridView.Rows.Count > MAX_IMAGES);
			chunk.Items [2].Click += new EventHandler (Process_Click);

			// Project Tab / Preview Group
			chunk = (RadRibbonBarChunk)tabProject.Items [2];
			chunk.Text = Config.Translation ("preview");
			chunk.Items [0].ToolTipText = Config.Translation ("htmlpreview_tooltiptext");
			chunk.Items [0].Text = Config.Translation ("open_html_preview");
			chunk.Items [0].Enabled = htmlExists;
			chunk.Items [0].Click += new EventHandler (OpenHTMLPreview_Click);
			chunk.Items [1].ToolTipText = Config.Translation ("outputfolder_tooltiptext");
			chunk.Items [1].Text = Config.Translation ("view_output_folder");
			chunk.Items [1].Enabled = outputFilesExists;
			chunk.Items [1].Click += new EventHandler (OpenOutputFolder_Click);

			RadRibbonBarCommandTab tabProcessing = null;

			tabProcessing = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs [1];
			tabProcessing.Tab.Text = Config.Translation ("image_processing");

			// Image Processing Tab / Processing Group
			chunk = (RadRibbonBarChunk)tabProcessing.Items [0];
			chunk.Text = Config.Translation ("processing");
			chunk.Items [0].ToolTipText = Config.Translation ("loadimages_tooltiptext");
			chunk.Items [0].Text = Config.Translation ("load_images");
			chunk.Items [0].Click += new EventHandler (LoadListView_Click);
			chunk.Items [1].ToolTipText = Config.Translation ("clearimages_tooltiptext");
			chunk.Items [1].Text = Config.Translation ("clear_images");
			chunk.Items [1].Enabled = radGridView.Rows.Count > 0;
			chunk.Items [1].Click += new EventHandler (Clear_Click);
			chunk.Items [2].ToolTipText = Config.Translation ("processimages_tooltiptext");
			chunk.Items [2].Text = Config.Translation ("process_images");
			chunk.Items [2].Enabled = radGridView.Rows.Count > 0;
			chunk.Items [2].Click += new EventHandler (Process_Click);

			RadRibbonBarCommandTab tabView = null;

			tabView = (RadRibbonBarCommandTab) radRibbonBar.CommandTabs [2];
			tabView.Tab.Text = Config.Translation ("view");

			// View Tab / Preview Group
			chunk = (RadRibbonBarChunk)tabView.Items [0];
			chunk.Text = Config.Translation ("preview");
			chunk.Items [0].ToolTipText = Config.Translation ("htmlpreview_tooltiptext");
			chunk.Items [0].Text = Config.Translation ("open_html_preview");
			chunk.Items [0].Enabled = htmlExists;
			chunk.Items [0].Click += new EventHandler (OpenHTMLPreview_Click);
			chunk.Items [1].ToolTipText = Config.Translation ("outputfolder_tooltiptext");
			chunk.Items [1].Text = Config.Translation ("view_output_folder");
			chunk.Items [1].Enabled = outputFilesExists;
			chunk.Items [1].Click += new EventHandler (OpenOutputFolder_Click);

			tabView = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs [3];
			tabView.Tab.Text = Config.Translation ("about");
			// The About tab has no chunks here; its tab header click opens About_Click.
			tabView.Tab.Click += new EventHandler (About_Click);

			// Start Menu buttons
			RadItem itemNew = radRibbonBar.StartMenuItems ["mnuNew"];
			// "{0}" in each translated caption receives "&" to mark an access key. The Close item
			// gets an empty string, so it has none.
			itemNew.Text = string.Format (Config.Translation ("new_project"), "&");
			itemNew.ToolTipText = Config.Translation ("new_project_tooltiptext");
			itemNew.Click += new EventHandler (New_Click);

			RadItem itemOpen = radRibbonBar.StartMenuItems ["mnuOpen"];
			itemOpen.Text = string.Format (Config.Translation ("open_project"), "&");
			itemOpen.ToolTipText = Config.Translation ("open_project_tooltiptext");
			itemOpen.Click += new EventHandler (Open_Click);

			RadItem itemSave = radRibbonBar.StartMenuItems ["mnuSave"];
			itemSave.Text = string.Format (Config.Translation ("save_project"), "&");
			itemSave.ToolTipText = Config.Translation ("save_project_tooltiptext");
			itemSave.Click += new EventHandler (Save_Click);

			RadItem itemSaveAs = radRibbonBar.StartMenuItems ["mnuSaveAs"];
			itemSaveAs.Text = string.Format (Config.Translation ("saveas_project"), "&");
			itemSaveAs.ToolTipText = Config.Translation ("saveas_project_tooltiptext");
			itemSaveAs.Click += new EventHandler (SaveAs_Click);

			RadItem itemClose = radRibbonBar.StartMenuItems ["mnuClose"];
			itemClose.Text = string.Format (Config.Translation ("close_project"), "");
			itemClose.ToolTipText = Config.Translation ("close_project_tooltiptext");
			itemClose.Click += new EventHandler (Close_Click);

			//// Start Menu Bottom Strip
			RadMenuButtonItem itemOptions;
			RadMenuButtonItem itemExit;
			// The strip counts as already built only when it holds exactly two items. In that case
			// the existing Options and Exit items are reused; otherwise the strip is cleared and
			// two new items are created.
			bool isLoaded = radRibbonBar.StartMenuBottomStrip.Count == 2;

			if (!isLoaded)
				radRibbonBar.StartMenuBottomStrip.Clear ();

			itemOptions = isLoaded ? (RadMenuButtonItem)radRibbonBar.StartMenuBottomStrip [0] : new RadMenuButtonItem ();
			itemOptions.Name = "btnOptions";
			itemOptions.ButtonElement.Class = "RadMenuButtonElement";
			itemOptions.ButtonElement.TextImageRelation = TextImageRelation.ImageBeforeText;
			itemOptions.Image = Properties.Resources.options;
			itemOptions.Text = string.Format (Config.Translation ("options"), "&");
			itemOptions.Click += new EventHandler (Options_Click);
			((RadButtonElement)itemOptions.GetChildAt (2)).TextImageRelation = TextImageRelation.ImageBeforeText;
			((RadButtonElement)itemOptions.GetChildAt (2)).Class = "RadMenuButtonElement";

			radRibbonBar.StartMenuBottomStrip.Add (itemOptions);

			itemExit = isLoaded ? (RadMenuButtonItem)radRibbonBar.StartMenuBottomStrip [1] : new RadMenuButtonItem ();
			itemExit.Name = "btnExit";
			itemExit.ButtonElement.Class = "RadMenuButtonElement";
			itemExit.ButtonElement.TextImageRelation = TextImageRelation.ImageBeforeText;
			itemExit.Image = Properties.Resources.menu_exit_small;
			itemExit.Text = string.Format (Config.Translation ("exit"), "&");
			itemExit.Click += new EventHandler (Exit_Click);
			((RadButtonElement)itemExit.GetChildAt (2)).TextImageRelation = TextImageRelation.ImageBeforeText;
			((RadButtonElement)itemExit.GetChildAt (2)).Class = "RadMenuButtonElement";

			radRibbonBar.StartMenuBottomStrip.Add (itemExit);

			//// Recent Projects
			RadItem itemRecentProjects = radRibbonBar.StartMenuRightColumnItems ["itmRecentProjects"];
			itemRecentProjects.Text = Config.Translation ("recent_projects");

			// Fills the recent projects column after its heading is translated.
			PopulateRecentProjects ();

			RadItem itemNew2 = radRibbonBar.QuickAccessToolBarItems ["btnNew"];
			itemNew2.ToolTipText = Config.Translation ("new_project_tooltiptext");
			itemNew2.Click += new EventHandler (New_Click);

			RadItem itemSave2 = radRibbonBar.QuickAccessToolBarItems ["btnSave"];
			itemSave2.ToolTipText = Config.Translation ("save_project_tooltiptext");
			itemSave2.Click += new EventHandler (Save_Click);

			RadElement quickAccessToolBar = radRibbonBar.RibbonBarElement.QuickAccessToolBar;
			// The overflow button is reached through a fixed element path of child 1, then child 1
			// again. A different element tree would make this cast fail.
			RadToolStripOverFlowButtonElement overflowButton = (RadToolStripOverFlowButtonElement)quickAccessToolBar.Children [1].Children [1];
			overflowButton.DropDownOpening += new CancelEventHandler (overflowButton_DropDownOpening);
		}
		/// <summary>
		/// Shorthand that leaves items governed by their normal rules rather than disabling
		/// everything.
		/// </summary>
		private void ToggleRibbonBarItems()
		{
			ToggleRibbonBarItems(false);
		}
		/// <summary>
		/// With disableAll true, every item touched here is disabled. With false, the rules match
		/// BuildRibbonMenu: clear and process need grid rows, HTML preview needs the project's HTML
		/// file and images folder, and the output folder item needs the output folder. The tab,
		/// chunk and item indexes must match BuildRibbonMenu's layout.
		/// </summary>
		private void ToggleRibbonBarItems(bool disableAll)
		{
			string imagesFileName = string.Format("{0}\\{1}\\", WorkingDirectory, txtProject.Text);
			string outputFileName = string.Format("{0}\\{1}\\", OutputDirectory, txtProject.Text);
			bool imagesExist = txtProject.Text.Trim().Length > 0 && Directory.Exists(imagesFileName);
			bool outputFilesExists = txtProject.Text.Trim().Length > 0 && Directory.Exists(outputFileName);
			bool htmlExists = imagesExist && File.Exists(string.Format("{0}{1}.html", outputFileName, txtProject.Text));

			// Start Menu
			btnNew.Enabled = !disableAll;
			btnSave.Enabled = !disableAll;

			mnuNew.Enabled = !disableAll;
			mnuOpen.Enabled = !disableAll;
			mnuSave.Enabled = !disableAll;
			mnuClose.Enabled = !disableAll;

			foreach (RadItem item in radRibbonBar.StartMenuRightColumnItems)
				item.Enabled = !disableAll;

			// The Count checks keep the indexer from throwing while the bottom strip is still
			// empty, before BuildRibbonMenu has added Options and Exit.
			if (radRibbonBar.StartMenuBottomStrip.Count > 0)
				radRibbonBar.StartMenuBottomStrip[0].Enabled = !disableAll;

			if (radRibbonBar.StartMenuBottomStrip.Count > 1)
				radRibbonBar.StartMenuBottomStrip[1].Enabled = !disableAll;

			// Project Tab
			RadRibbonBarCommandTab tabProject = null;
			RadRibbonBarChunk chunkProjectClipBoard = null;
			RadRibbonBarChunk chunkProjectProcessing = null;
			RadRibbonBarChunk chunkProjectPreview = null;

			// Image Processing Tab
			RadRibbonBarCommandTab tabProcessing = null;
			RadRibbonBarChunk chunkImageProcessingProcessing = null;

			// View Tab
			RadRibbonBarCommandTab tabView = null;
			RadRibbonBarChunk chunkViewPreview = null;

			tabProject = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs[0];
			tabProcessing = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs[1];
			tabView = (RadRibbonBarCommandTab)radRibbonBar.CommandTabs[2];

			// Project Tab / Clipboard Group
			chunkProjectClipBoard = (RadRibbonBarChunk)tabProject.Items[0];
			chunkProjectClipBoard.Items[0].Enabled = !disableAll;
			chunkProjectClipBoard.Items[1].Enabled = !disableAll;
			chunkProjectClipBoard.Items[2].Enabled = !disableAll;

			// Project Tab / Processing Group
			chunkProjectProcessing = (RadRibbonBarChunk)tabProject.Items[1];
			chunkProjectProcessing.Items[0].Enabled = !disableAll;
			chunkProjectProcessing.Items[1].Enabled = radGridView.Rows.Count > 0 && !disableAll;
			// Unlike BuildRibbonMenu, this does not compare the row count with MAX_IMAGES.
			chunkProjectProcessing.Items[2].Enabled = radGridView.Rows.Count > 0 && !disableAll;

			// Project Tab / Preview Group
			chunkProjectPreview = (RadRibbonBarChunk)tabProject.Items[2];
			chunkProjectPreview.Items[0].Enabled = htmlExists && !disableAll;
			chunkProjectPreview.Items[1].Enabled = outputFilesExists && !disableAll;

			// Image Processing Tab / Processing Group
			chunkImageProcessingProcessing = (RadRibbonBarChunk)tabProcessing.Items[0];
			chunkImageProcessingProcessing.Items[0].Enabled = !disableAll;
			chunkImageProcessingProcessing.Items[1].Enabled = radGridView.Rows.Count > 0 && !disableAll;
			chunkImageProcessingProcessing.Items[2].Enabled = radGridView.Rows.Count > 0 && !disableAll;

			 // View Tab / Preview Group
            chunkViewPreview = (RadRibbonBarChunk)tabView.Items[0];
            chunkViewPreview.Items[0].Enabled = htmlExists && !disableAll;
            chunkViewPreview.Items[1].Enabled = outputFilesExists && !disableAll;
		}
		/// <summary>
		/// Shows or hides the embedded browser. Showing it first navigates to the project's
		/// generated HTML page.
		/// </summary>
		private void TogglePreview(bool show)
		{
			if (show)
			{
				webBrowser.ScrollBarsEnabled = true;
				webBrowser.Navigate (string.Format ("file:///{0}/{1}/{1}.html", OutputDirectory.Replace ("\\", "/"), txtProject.Text));
				webBrowser.Show();
			}
			else
				webBrowser.Hide();
		}
		#endregion
	}
}
