/*
 * Loads, saves and renames rotating-image projects and keeps a registry list of up to nine recent
 * projects, which is shown in the ribbon start menu. OpenProject copies XML settings into the
 * form's spinners and image grid. SaveProject writes them back under WorkingDirectory, creating,
 * updating or renaming the project folder and its .wf3d file. The fields loadedPath (project
 * folder name) and loadedFileName (.wf3d name) are shared state: SaveProject uses them to choose
 * between creating and updating, and Open, New and Save As set or clear them. Startup checks the
 * license, creates default folders and initializes the controls. Long image work runs on a worker
 * thread while the UI thread pumps messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using System.Drawing.Imaging;
using System.Security.Principal;
using Telerik.WinControls.Enumerations;
using Timer = System.Windows.Forms.Timer;

namespace RotatingImages
{
	public partial class main : ShapedForm
	{
		/// <summary>
		/// Reads each setting with a fresh General instance and pushes it into the controls. Each
		/// numeric value is clamped to the target spinner's Minimum and Maximum before it is
		/// assigned. A missing or unparsable number leaves TryParse's 0, so it ends up at the
		/// spinner's Minimum when that is above zero.
		/// </summary>
		void OpenProject(string myFileName)
		{
			General g = new General();
			// Marks the next base-width change as programmatic, so spnBaseWidth_ValueChanged skips
			// its below-200 warning when the loaded value is assigned.
			freshBaseWidth = true;
			txtProject.Text = g.getXMLValue(myFileName, "projectname");
			// The zoom spinner takes ZOOM_LEVEL; the "zoomlevels" value written by SaveProject is
			// not read back here.
			spnZoomLevel.Value = ZOOM_LEVEL;
			// An empty "background" means no color was stored, so the color swatch and radio keep
			// their current state.
			if (g.getXMLValue(myFileName, "background") != "")
			{
				picColor.BackColor = General.HexStringToColor(g.getXMLValue(myFileName, "background"));
				radRadioColor.ToggleState = ToggleState.On;
			}

			decimal imX, imY;
			decimal vpx, vpy;
			decimal baseWidth;
			// For example, imagewidth "5000" against a Maximum of 4000 is stored as 4000, and a
			// missing value becomes 0, which is then raised to Minimum.
			decimal.TryParse(g.getXMLValue(myFileName, "imagewidth"), out imX);
			if (imX > spnHighestResolutionX.Maximum)
			{
				spnHighestResolutionX.Value = spnHighestResolutionX.Maximum;
			}
			else if (imX < spnHighestResolutionX.Minimum)
			{
				spnHighestResolutionX.Value = spnHighestResolutionX.Minimum;
			}
			else
			{
				spnHighestResolutionX.Value = imX;
			}

			decimal.TryParse(g.getXMLValue(myFileName, "imageheight"), out imY);
			if (imY > spnHighestResolutionY.Maximum)
			{
				spnHighestResolutionY.Value = spnHighestResolutionY.Maximum;
			}
			else if (imY < spnHighestResolutionY.Minimum)
			{
				spnHighestResolutionY.Value = spnHighestResolutionY.Minimum;
			}
			else
			{
				spnHighestResolutionY.Value = imY;
			}

			decimal.TryParse(g.getXMLValue(myFileName, "viewportwidth"), out vpx);
			if (vpx > spnViewPortX.Maximum)
			{
				spnViewPortX.Value = spnViewPortX.Maximum;
			}
			else if (vpx < spnViewPortX.Minimum)
			{
				spnViewPortX.Value = spnViewPortX.Minimum;
			}
			else
			{
				spnViewPortX.Value = vpx;
			}

			decimal.TryParse(g.getXMLValue(myFileName, "viewportheight"), out vpy);
			if (vpy > spnViewPortY.Maximum)
			{
				spnViewPortY.Value = spnViewPortY.Maximum;
			}
			else if (vpy < spnViewPortY.Minimum)
			{
				spnViewPortY.Value = spnViewPortY.Minimum;
			}
			else
			{
				spnViewPortY.Value = vpy;
			}
			// loadedPath holds the project name, which is also its folder name under
			// WorkingDirectory; loadedFileName holds only the .wf3d file name. SaveProject joins
			// the two to locate the file it updates.
			loadedPath = txtProject.Text;
			loadedFileName = Path.GetFileName(myFileName);
			decimal.TryParse(g.getXMLValue(myFileName, "basewidth"), out baseWidth);
			if (baseWidth > spnBaseWidth.Maximum)
			{
				spnBaseWidth.Value = spnBaseWidth.Maximum;
			}
			else if (baseWidth < spnBaseWidth.Minimum)
			{
				spnBaseWidth.Value = spnBaseWidth.Minimum;
			}
			else
			{
				spnBaseWidth.Value = baseWidth;
			}

			bool addZipToOutput = false;
			bool.TryParse(g.getXMLValue(myFileName, "addZipToOutput"), out addZipToOutput);
			// Collects every "image" entry, which are the grid rows that SaveProject writes one
			// per element.
			string[] imagePaths = General.getXMLValues(myFileName, "image");
			string imagePath = g.getXMLValue(myFileName, "originalImagePath");
			OriginalImagePath = imagePath;
			int.TryParse(g.getXMLValue(myFileName, "originalimagewidth"), out ImageWidth);
			int.TryParse(g.getXMLValue(myFileName, "originalimageheight"), out ImageHeight);
			// A size of 0 (missing or unparsable) becomes 1. The resolution handler treats 1 as
			// "size unknown" and caps the width only when ImageWidth is above 1.
			if (ImageWidth == 0)
			{
				ImageWidth = 1;
			}
			if (ImageHeight == 0)
			{
				ImageHeight = 1;
			}
			radGridView.Rows.Clear();
			// When the file lists more than MAX_IMAGES images, none are loaded and the grid stays
			// empty.
			if (imagePaths.Length <= MAX_IMAGES)
			{
				LoadImages(imagePaths, imagePath);
			}
			setFinalValues();
			RadItem mnuClose = radRibbonBar.StartMenuItems["mnuClose"];
			mnuClose.Enabled = true;
            // Preview is enabled only if the output folder named after the project already exists;
            // Process_Click creates that folder.
            string outputfolder = OutputDirectory + "\\" + txtProject.Text;
            if (!Directory.Exists(outputfolder))
            {
                TogglePreview(false);
            }
            else
            {
                TogglePreview(true);
            }
		}

		/// <summary>
		/// Same as the two-argument overload, with the "project saved" message allowed.
		/// </summary>
		bool SaveProject(string myFileName)
		{
		    return SaveProject(myFileName, true);
		}

		/// <summary>
		/// Validates the form, then writes the project XML. Returns false after a validation error,
		/// a declined overwrite, or any exception (shown in a message box). Returns true otherwise,
		/// including when the user declines a rename.
		/// </summary>
		bool SaveProject(string myFileName, bool showSaveSuccess)
		{
			string error = ValidateProject();
			bool isNew = false;
			bool modifiedName = false;
			bool modifiedPath = false;
		    // ValidateProject returns an empty string when nothing is wrong; any other text is
		    // shown and the save stops.
		    if (error != "")
		    {
		        ShowMessageBox(error, frmMessageBox.MessageBoxType.OK);
		        return false;
		    }
			myFileName = myFileName.Trim();
			string saveFile = WorkingDirectory + "\\" + myFileName;
			// checkDirectory returns "" when the folder exists, as its use before CreateDirectory
			// below shows. A folder with this name that is not the loaded project would be reused,
			// so the user must confirm; isNew records that case.
			if (General.checkDirectory(saveFile) == "" && myFileName != loadedPath)
			{
				isNew = true;
				if (!ShowMessageBox(Config.Translation("err_overwrite_project",""), frmMessageBox.MessageBoxType.YesNo))
				{
					return false;
				}
			}
			try
			{
				General g = new General();
				WindowsIdentity user = WindowsIdentity.GetCurrent();
				string username = user.Name;
				// An empty bgcolor is written when the color option is off, which OpenProject
				// reads as "no background".
				string bgcolor = radRadioColor.ToggleState == ToggleState.On ? General.ColorToHexString(picColor.BackColor) : "";
				string rotateorientation = radRadioCW.ToggleState == ToggleState.On ? "CW" : "CCW";
				// The timestamp becomes part of new and renamed .wf3d file names; it contains only
				// digits, dashes and spaces, so it stays valid in a file name.
				string currentdatetime = DateTime.Now.ToString("yyy-MM-dd hh mm");
				string myPath = "";
				// With nothing loaded, the file is WorkingDirectory\name\name_timestamp.wf3d.
				// Otherwise the existing file is WorkingDirectory\loadedPath\loadedFileName, even
				// when the name in the text box has changed.
				if (loadedFileName == String.Empty && loadedPath == String.Empty)
				{
					myPath = WorkingDirectory + "\\" + myFileName;
					saveFile = myPath + @"\" + myFileName + "_" + currentdatetime + ".wf3d";
				}
				else
				{
					myPath = WorkingDirectory + "\\" + loadedPath;
					saveFile = myPath + "\\" + loadedFileName;
				}
				// A non-empty result means the folder is absent, so it is created before any file
				// is written into it.
				if (General.checkDirectory(myPath) != "")
				{
					Directory.CreateDirectory(myPath);
				}
				// First save: every key is written with saveXML under "workflow", then one "image"
				// element per grid row under "images", taking each row's first cell.
				if (!File.Exists(saveFile))
				{
					Directory.CreateDirectory(WorkingDirectory + "\\" + myFileName);
					g.saveXML(saveFile, "projectname", myFileName, "workflow");
					g.saveXML(saveFile, "dateCreated", DateTime.Now.ToLongDateString(), "workflow");
					g.saveXML(saveFile, "createdby", username, "workflow");
					g.saveXML(saveFile, "datemodified", DateTime.Now.ToLongDateString(), "workflow");
					g.saveXML(saveFile, "lastchangedby", username, "workflow");
					g.saveXML(saveFile, "zoomlevels", ZOOM_LEVEL.ToString(), "workflow");
					g.saveXML(saveFile, "background", bgcolor, "workflow");
					g.saveXML(saveFile, "rotateorientation", rotateorientation, "workflow");
					g.saveXML(saveFile, "originalimagewidth", ImageWidth.ToString(), "workflow");
					g.saveXML(saveFile, "originalimageheight", ImageHeight.ToString(), "workflow");
					g.saveXML(saveFile, "imagewidth", spnHighestResolutionX.Value.ToString(), "workflow");
					g.saveXML(saveFile, "imageheight", spnHighestResolutionY.Value.ToString(), "workflow");
					g.saveXML(saveFile, "viewportwidth", Convert.ToInt32(spnViewPortX.Value).ToString(), "workflow");
					g.saveXML(saveFile, "viewportheight", Convert.ToInt32(spnViewPortY.Value).ToString(), "workflow");
					g.saveXML(saveFile, "basewidth", spnBaseWidth.Value.ToString(), "workflow");
					g.saveXML(saveFile, "originalImagePath", OriginalImagePath, "workflow");
					g.saveXML(saveFile, "addZipToOutput", "false", "workflow");
					g.saveXML(saveFile, "images", "", "workflow");

					foreach (GridViewDataRowInfo row in radGridView.Rows)
					{
						g.saveXML(saveFile, "image", row.Cells[0].Value.ToString(), "images");
					}
					// Pointing loadedPath and loadedFileName at the new file makes the next save
					// take the update branch.
					loadedFileName = myFileName + "_" + currentdatetime + ".wf3d";
					loadedPath = myFileName;
				    modifiedName = true;
				}
				else
				{
					// Existing file: each key is rewritten with updateXML. "images" is updated
					// with an empty value, and then the rows are added again with saveXML.
					g.updateXML(saveFile, "datemodified", DateTime.Now.ToLongDateString(), "workflow");
					g.updateXML(saveFile, "lastchangedby", username, "workflow");
					g.updateXML(saveFile, "zoomlevels", ZOOM_LEVEL.ToString(), "workflow");
					g.updateXML(saveFile, "background", bgcolor, "workflow");
					g.updateXML(saveFile, "rotateorientation", rotateorientation, "workflow");
					g.updateXML(saveFile, "originalimagewidth", ImageWidth.ToString(), "workflow");
					g.updateXML(saveFile, "originalimageheight", ImageHeight.ToString(), "workflow");
					g.updateXML(saveFile, "imagewidth", Convert.ToInt32(spnHighestResolutionX.Value).ToString(), "workflow");
					g.updateXML(saveFile, "imageheight", Convert.ToInt32(spnHighestResolutionY.Value).ToString(), "workflow");
					g.updateXML(saveFile, "viewportwidth", Convert.ToInt32(spnViewPortX.Value).ToString(), "workflow");
					g.updateXML(saveFile, "viewportheight", Convert.ToInt32(spnViewPortY.Value).ToString(), "workflow");
					g.updateXML(saveFile, "basewidth", spnBaseWidth.Value.ToString(), "workflow");
					g.updateXML(saveFile, "originalImagePath", OriginalImagePath, "workflow");
					g.updateXML(saveFile, "addZipToOutput", "false", "workflow");
					g.updateXML(saveFile, "images", "", "workflow");
					foreach (GridViewDataRowInfo row in radGridView.Rows)
					{
						g.saveXML(saveFile, "image", row.Cells[0].Value.ToString(), "images");
					}
					// The name typed differs from the loaded folder, so a rename is needed. When
					// isNew, the user already confirmed the overwrite prompt, so no second
					// question is asked.
					if (myFileName != loadedPath)
					{
					    if (!isNew)
					    {
					        modifiedName = ShowMessageBox(Config.Translation("confirm_save_modified_project_name", ""),
					                                      frmMessageBox.MessageBoxType.YesNo);
					    }
					    else
					    {
					        modifiedName = true;
					    }
					    if (modifiedName)
					    {
					        g.updateXML(saveFile, "projectname", myFileName, "workflow");
					        string nextPath = WorkingDirectory + "\\" + myFileName;
					        string prevPath = WorkingDirectory + "\\" + loadedPath;
					        // Any folder already using the new name is deleted recursively,
					        // together with its contents, so the Directory.Move below has a free
					        // target.
					        var nextDir = new DirectoryInfo(nextPath);
					        if (nextDir != null && nextDir.Exists)
					        {
					            nextDir.Delete(true);
					        }
					        string prevFile = prevPath + @"\" + loadedFileName;
					        // The .wf3d file is renamed inside the old folder first, then the
					        // whole folder is moved. After both steps the file sits at
					        // WorkingDirectory\newname\newname_timestamp.wf3d, which saveFile is
					        // set to.
					        File.Move(prevFile, prevPath + @"\" + myFileName + "_" + currentdatetime + ".wf3d");
					        Directory.Move(prevPath, nextPath);
					        loadedFileName = myFileName + "_" + currentdatetime + ".wf3d";
					        saveFile = WorkingDirectory + @"\" + myFileName + @"\" + loadedFileName;
					        // Setting isNew suppresses the "project saved" message for a rename.
					        isNew = true;
					        modifiedPath = true;
					    }
					}
				    else
				    {
				        // Same name as the loaded project: it counts as modified so the recent
				        // list is refreshed and the success message can appear.
				        modifiedName = true;
				    }
				}
				if (modifiedName)
				{
					int prjIndex = -1;
					// After a rename, the old entry is found under the old name still held in
					// loadedPath, and only then does loadedPath take the new name.
					if (modifiedPath)
					{
						prjIndex = GetRecentProjectItemIndex(loadedPath);
						loadedPath = txtProject.Text;
					}
					else
					{
						prjIndex = GetRecentProjectItemIndex(txtProject.Text);
					}

					// Entries are stored as "name|full .wf3d path". PopulateRecentProjects splits
					// them on '|' and puts the path in the menu item's Tag.
					string prjItemString = string.Format("{0}|{1}", txtProject.Text, saveFile);
					if (prjIndex == -1)
					{
						AddRecentProject(txtProject.Text, prjItemString);
					}
					else
					{
						// Removes the found slot and searches again by the current name until no
						// match remains (-1). Example: a match in slot 3 is removed, slots 4–9
						// shift up one, and the search repeats. The fresh entry is then pushed
						// into slot 1.
						while (prjIndex >= 1)
						{
							RemoveRecentProject(prjIndex);
							prjIndex = GetRecentProjectItemIndex(txtProject.Text);
						}
						AddRecentProject(txtProject.Text, prjItemString);
					}
					PopulateRecentProjects();
					RadItem mnuClose = radRibbonBar.StartMenuItems["mnuClose"];
					mnuClose.Enabled = true;
				    // The success message appears only for an update of an already saved project
				    // under the same name, and only when the caller allows it.
				    if (!isNew)
				    {
				        if (showSaveSuccess)
				        {
				            ShowMessageBox(Config.Translation("project_saved", ""), frmMessageBox.MessageBoxType.OK);
				        }
				    }
				}
			}
			catch (Exception ex)
			{
				// A null InnerException adds nothing after the separator.
				ShowMessageBox(ex.Message + " | " + ex.InnerException, frmMessageBox.MessageBoxType.OK);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the recent-project items in the right column of the start menu. The header item
		/// "itmRecentProjects" at index 0 is kept.
		/// </summary>
		void PopulateRecentProjects()
		{
			string sRecentProject = "";
			string[] prjItems = { "{ProjectName}", "{ProjectPath}" };
			RadItem recentPrjs = radRibbonBar.StartMenuRightColumnItems["itmRecentProjects"];
			recentPrjs.Text = Config.Translation("recent_projects");
			
			// Each pass removes index i only while it is the last item. Example: with Count 4,
			// passes i=3, 2 and 1 remove indexes 3, 2 and 1, leaving just the header.
			for (int i = 9; i >= 1; i--)
			{
				if (radRibbonBar.StartMenuRightColumnItems.Count == (i + 1))
				{
					radRibbonBar.StartMenuRightColumnItems.RemoveAt(i);
				}
			}

			// Blank slots and values that do not split into exactly two parts are skipped, so menu
			// numbers can have gaps. "&1" makes the digit a keyboard accelerator.
			for (int i = 1; i <= 9; i++)
			{
				sRecentProject = General.getRegistryValue(string.Format("RecentProjects{0}", i));
				if (sRecentProject != null && sRecentProject.Trim().Length > 0)
				{
					prjItems = sRecentProject.Split('|');
					if (prjItems.Length == 2)
					{
						RadMenuItem menuItem = new RadMenuItem(string.Format("&{0} {1}", i, prjItems[0]), prjItems[1]);
						menuItem.Click += new EventHandler(mnuOpen_Click);
						radRibbonBar.StartMenuRightColumnItems.Add(menuItem);
					}
				}
			}	
		}

		/// <summary>
		/// Returns the first slot from 1 to 9 whose trimmed name part exactly equals projectName
		/// (the comparison is case-sensitive), or -1 when none matches.
		/// </summary>
		int GetRecentProjectItemIndex(string projectName)
		{
			for (int i = 1; i <= 9; i++)
			{
				string sRecentProject = General.getRegistryValue(string.Format("RecentProjects{0}", i));
				if (sRecentProject != null && sRecentProject.Trim().Length > 0 && sRecentProject.IndexOf('|') >= 0)
				{
					string[] prjItems = sRecentProject.Split('|');
					if (projectName == prjItems[0].Trim())
						return i;
				}
			}
			return -1;		
		}

		void AddRecentProject(string key, string value)
		{
			string stmp = General.getRegistryValue("RecentProjects1");
			stmp = stmp == null ? "" : stmp;
			General.setRegistryValue("RecentProjects1", value);
			for (int i = 2; i <= 9; i++)
			{
				string sRecent = string.Format("RecentProjects{0}", i);
				value = stmp;
				stmp = General.getRegistryValue(sRecent);
				stmp = stmp == null ? "" : stmp;
				General.setRegistryValue(sRecent, value);
			}			
		}

		/// <summary>
		/// For an index from 1 to 8, clears that slot and moves each later slot up one place. Slot
		/// 9 is cleared in every case, so a shifted list ends with a blank slot, and index 9 is
		/// handled by that final line alone.
		/// </summary>
		void RemoveRecentProject(int index)
		{
			if(index >= 1 && index < 9)
			{
				General.setRegistryValue(string.Format("RecentProjects{0}", index), "");
				for (int i = index + 1; i <= 9; i++)
				{
					string sRecent = General.getRegistryValue(string.Format("RecentProjects{0}", i));
					General.setRegistryValue(string.Format("RecentProjects{0}", i - 1), sRecent);
				}
			}
			General.setRegistryValue("RecentProjects9", "");
		}

		/// <summary>
		/// Clamps the index to 0–3 and selects both the tab strip item and the ribbon command tab
		/// at that index, keeping the two in step.
		/// </summary>
		private void SelectTab(int index)
		{
			if (index > 3)
			{
				index = 3;
			}
			else if (index < 0)
			{
				index = 0;
			}

			radTabStrip1.SelectedTab = radTabStrip1.Items[index];
			TabItem t = (TabItem)radRibbonBar.CommandTabs[index].Tab;
			t.IsSelected = true;
		}

		/// <summary>
		/// Returns false only when the license expires, is no longer valid, and the user cancels
		/// the registration dialog. A license that does not expire hides the Register button. The
		/// key is validated again on each check.
		/// </summary>
		bool ShowNagScreen(bool p_blnFunctionalityRestriction)
		{
			bool blContinue = true ;
			if (myLicense.ValidateKey(General.ReadSerialNumber()).Expires) //licensed, expires
			{	
				string _strDemoText = string.Empty;				
				if (myLicense.ValidateKey(General.ReadSerialNumber()).IsCurrentlyValid)
				{
					_strDemoText = string.Format(Config.Translation("application_demo_message"), General.AssemblyProduct, myLicense.ValidateKey(General.ReadSerialNumber()).DateValidThrough.ToString("MMMM dd, yyyy")).ToString();					
					ShowMessageBox(_strDemoText, frmMessageBox.MessageBoxType.OK);					
				}
				else //registration expired; ask for a registration key; else, exit the application 
				{
					Registration rg = new Registration();
					rg.Mode = Registration.RegMode.Exit;
					rg.ShowDialog();
					if (rg.DialogResult == DialogResult.Cancel)
					{
						blContinue = false;
					}
					btnRegister.Visible = myLicense.ValidateKey(General.ReadSerialNumber()).Expires;
				}
			}
			else
			{
				btnRegister.Visible = false;
			}
			return blContinue ;
		}

		/// <summary>
		/// If the license gate fails, the form is disposed and the UI thread's message loop is
		/// ended. Otherwise the default folders are created under the user's Documents folder and
		/// recorded in the registry before the controls are initialized.
		/// </summary>
		private void main_Load(object sender, EventArgs e)
		{
            frmAbout.CloseSplash();
			if (!ShowNagScreen(true))
			{
				Dispose();
				Application.ExitThread();
				return;
			}

			if (!Directory.Exists(OutputDirectory))
			{
				string pathString = string.Format("{0}\\Tornado Lite\\Output", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				Directory.CreateDirectory(pathString);
				General.setRegistryValue("OutputDirectory", pathString);
			}

			if (!Directory.Exists(WorkingDirectory))
			{
				string pathString = string.Format("{0}\\Tornado Lite\\Projects", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				Directory.CreateDirectory(pathString);
				General.setRegistryValue("WorkingDirectory", pathString);
			}

			// errMsg is replaced by a single space before the test, so the initialization branch
			// runs whatever CheckSoftwareLicense returned.
			string errMsg = "";
			errMsg = CheckSoftwareLicense();
		    errMsg = " ";
		    if (errMsg.Trim().Length == 0)
			{
				freshBaseWidth = true;
				InitializeControls();
				BuildRibbonMenu();
				Translation();
				LoadDefaults();
				imageExtension = ".jpg";
				zoomlevels = doc.CreateElement("zoomLevels");
			}
			else
			{
				ShowMessageBox(errMsg, frmMessageBox.MessageBoxType.OK);
				Application.Exit();
			}
		}

		/// <summary>
		/// Ctrl+N, Ctrl+O and Ctrl+S call the same handlers as the New, Open and Save ribbon
		/// commands.
		/// </summary>
		private void main_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.N:
						New_Click(sender, e);
						break;
					case Keys.O:
						Open_Click(sender, e);
						break;
					case Keys.S:
						Save_Click(sender, e);
						break;
				}
			}
		}

		/// <summary>
		/// The color button and swatch are usable only while the background-color option is on.
		/// </summary>
		private void radRadioColor_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			btnSelectColor.Enabled = args.ToggleState == ToggleState.On;
			picColor.Enabled = args.ToggleState == ToggleState.On;
		}

		private void btnSelectColor_Click(object sender, EventArgs e)
		{
			DialogResult selection = radColorDialog.ShowDialog();
			if (selection == DialogResult.OK)
			{
				picColor.BackColor = radColorDialog.SelectedColor;
			}
		}

		/// <summary>
		/// Lets the user pick JPEG or TIFF files. If more than MAX_IMAGES files are chosen, none
		/// are loaded.
		/// </summary>
		private void LoadListView_Click(object sender, EventArgs e)
		{
			SelectTab(1);
			openFileDialog.Filter = "Jpeg files (*.jpg)|*.jpg|Tiff files (*.tif)|*.tif";
			openFileDialog.Multiselect = true;
			DialogResult result = openFileDialog.ShowDialog();
			if (result == DialogResult.Cancel)
			{
				return;
			}

			string[] sFileNames = openFileDialog.FileNames;
			if (sFileNames == null || sFileNames.Length == 0)
			{
				return;
			}

			if (sFileNames.Length > MAX_IMAGES)
			{
				ShowMessageBox(
					string.Format("{0} {1}", Config.Translation("err_max_24_images"),
					Config.Translation("err_purchase_full_version")), 
					frmMessageBox.MessageBoxType.OK);
				return;
			}

			// The folder is taken from the first selected file, including its trailing separator.
			// All selected files come from one folder, since the dialog allows only one.
			OriginalImagePath = Path.GetDirectoryName(openFileDialog.FileName) + Path.DirectorySeparatorChar;
			LoadImages(sFileNames, "");

			lbDimensions.Items.Clear();
			spnViewPortY.Visible = true;
			// setInitialValues runs on a worker thread while the UI thread pumps messages every
			// 200 ms. The window stays responsive, but other event handlers can run before this
			// method continues.
			Thread t = new Thread(setInitialValues);
			t.Start();

			while (t.IsAlive)
			{
				Application.DoEvents();
				Thread.Sleep(200);
			}

			// projectFileName is set by Open, the recent-project menu and Save As, and cleared by
			// New. When it is set, the measured image size is stored in it, and any failure while
			// writing is ignored.
			if (projectFileName.Trim().Length > 0)
			{
				General g = new General();
				try
				{
					if (!File.Exists(projectFileName))
					{
						g.saveXML(projectFileName, "PicWidth", ImageWidth.ToString(), "workflow");
						g.saveXML(projectFileName, "PicHeight", ImageHeight.ToString(), "workflow");
					}
					else
					{
						g.updateXML(projectFileName, "PicWidth", ImageWidth.ToString(), "workflow");
						g.updateXML(projectFileName, "PicHeight", ImageHeight.ToString(), "workflow");
					}
				}
				catch (Exception)
				{
				}
			}
			SetFinalValues();
		}

		/// <summary>
		/// Lowers both width spinners by 10 and restores them, so their change handlers run again
		/// even when the values end up unchanged, and then calls the lowercase setFinalValues.
		/// </summary>
		void SetFinalValues()
		{
			decimal va = spnViewPortX.Value;
			decimal ha = spnHighestResolutionX.Value;

			spnViewPortX.Value = spnViewPortX.Value - 10;
			spnHighestResolutionX.Value = spnHighestResolutionX.Value - 10;

			spnViewPortX.Value = va;
			spnHighestResolutionX.Value = ha;

			setFinalValues();
		}

		/// <summary>
		/// Removes the selected rows, or every row when none is selected; the confirmation text is
		/// chosen to match. The preview picture is hidden once the grid is empty.
		/// </summary>
		private void Clear_Click(object sender, EventArgs e)
		{
			SelectTab(1);
			List<GridViewRowInfo> selectedRows = radGridView.SelectedRows.ToList();
			string confirmMessage = Config.Translation(selectedRows.Count == 0 ? "confirm_clear_images" : "confirm_clear_selected_images");
			if (ShowMessageBox(confirmMessage, frmMessageBox.MessageBoxType.YesNo))
			{
				if (selectedRows.Count > 0)
				{
					foreach (GridViewDataRowInfo row in selectedRows)
					{
						radGridView.Rows.Remove(row);
					}
				}
				else
				{
					radGridView.Rows.Clear();
				}
				if (radGridView.Rows.Count == 0)
				{
					picView.Visible = false;
				}
				ToggleRibbonBarItems();
			}
		}

		/// <summary>
		/// Requires a project name and 1 to MAX_IMAGES rows, then saves silently and stops if the
		/// save fails. DoProcess then runs on a worker thread while the UI thread pumps messages
		/// every 100 ms.
		/// </summary>
		private void Process_Click(object sender, EventArgs e)
		{
		    ShowNagScreen(true);
			if (txtProject.Text.Trim().Length == 0)
			{
				ShowMessageBox(Config.Translation("err_project_name"), frmMessageBox.MessageBoxType.OK);
				SelectTab(0);
				txtProject.Focus();
				return;
			}

			SelectTab(1);
			if (radGridView.Rows.Count <= 0 || radGridView.Rows.Count > MAX_IMAGES)
			{
				ShowMessageBox(string.Format("{0} {1}", Config.Translation("err_max_24_images"), Config.Translation("err_purchase_full_version")), frmMessageBox.MessageBoxType.OK);
				return;
			}

			if (ShowMessageBox(Config.Translation("confirm_process_images"), frmMessageBox.MessageBoxType.YesNo))
			{
                if (!SaveProject(txtProject.Text, false)) return;
				string outputfolder = OutputDirectory + "\\" + txtProject.Text;
				if (General.checkDirectory(outputfolder) != "")
				{
					Directory.CreateDirectory(outputfolder);
				}
				// Checked again after CreateDirectory; if the folder still does not exist, the
				// user is asked to save the project instead.
				if (General.checkDirectory(outputfolder) == "")
				{
					ToggleRibbonBarItems(true);
					radGridView.ReadOnly = true;
					pnlProject.Enabled = false;
					pnlPreview.Enabled = false;
					radRadioCW.Enabled = false;
					radRadioCCW.Enabled = false;
					radProgressBar1.Visible = true;
					radProgressBar2.Visible = true;
                    lblProcessingImage.Visible = true;
					lblTotalProgress.Visible = true;

					Thread t = new Thread(DoProcess);
					t.Start();
					while (t.IsAlive)
					{
						Application.DoEvents();
						Thread.Sleep(100);
					}
					t.Abort();
					t = null;

					pnlProject.Enabled = true;
					pnlPreview.Enabled = true;
					radRadioCCW.Enabled = true;
					radRadioCW.Enabled = true;
					radGridView.ReadOnly = false;
					radProgressBar1.Visible = false;
					radProgressBar2.Visible = false;
					lblProcessingImage.Visible = false;
					lblProcessingImage.Text = string.Format(Config.Translation("overall_process"), "");
					lblTotalProgress.Visible = false;
					ToggleRibbonBarItems();
					TogglePreview(true);
					lblStatus.Text = Config.Translation("ready");
				}
				else
				{
                    ShowMessageBox(Config.Translation("err_please_save_project", ""), frmMessageBox.MessageBoxType.OK);
				}
			}
		}

		/// <summary>
		/// Warns when the user lowers the base width from 200 or more to below 200. Example: 250 →
		/// 150, the user answers No, and Value is set to 200. That re-enters this handler, which
		/// does not warn because 200 is not below 200, and oldBaseWidth ends at 200.
		/// </summary>
		private void spnBaseWidth_ValueChanged(object sender, EventArgs e)
		{
		    if (spnBaseWidth.Value < 200 && oldBaseWidth >= 200 && !freshBaseWidth)
		    {
		        if (!ShowMessageBox(Config.Translation("warning_basewidth", ""),
		                            frmMessageBox.MessageBoxType.YesNo))
		        {
		            spnBaseWidth.Value = 200;
		        }
		    }
			oldBaseWidth = spnBaseWidth.Value;
			freshBaseWidth = false;
		}

		private void spnZoomLevel_ValueChanged(object sender, EventArgs e)
		{
		}

		private void spnZoomLevel_Keypressed(object sender, KeyPressEventArgs e)
		{
		}

		private void spnHighestResolutionX_ValueChanging(object sender, ValueChangingEventArgs e)
		{
		}

		/// <summary>
		/// Clamps the width to the spinner's range, applies the source-image and viewport bounds,
		/// and then lets setResolutionY derive the height.
		/// </summary>
		private void spnHighestResolutionX_ValueChanged(object sender, EventArgs e)
		{
			if (spnHighestResolutionX.Value > spnHighestResolutionX.Maximum)
			{
				spnHighestResolutionX.Value = spnHighestResolutionX.Maximum;
			}
			else if(spnHighestResolutionX.Value < spnHighestResolutionX.Minimum)
			{
				spnHighestResolutionX.Value = spnHighestResolutionX.Minimum;
			}
			// ImageWidth above 1 means real image dimensions are known, so the output width cannot
			// exceed the source width. It also cannot go below the viewport width. The viewport
			// bound wins when the two conflict: an image narrower than the viewport is not capped.
			if (spnHighestResolutionX.Value > ImageWidth && ImageWidth > 1 && ImageWidth >= spnViewPortX.Value)
			{
				spnHighestResolutionX.Value = ImageWidth;
			}
			// Example: with ImageWidth 3000 and viewport 800, a value of 5000 becomes 3000 and a
			// value of 500 becomes 800. With ImageWidth 600 and viewport 800, 5000 is left
			// uncapped.
			if (spnHighestResolutionX.Value < spnViewPortX.Value)
			{
				spnHighestResolutionX.Value = spnViewPortX.Value;
			}
			setResolutionY();
		}

		/// <summary>
		/// After clamping, LoadOtherSide and setFinalValues recompute the values that depend on the
		/// viewport width.
		/// </summary>
		private void spnViewPortX_ValueChanged(object sender, EventArgs e)
		{
			if (spnViewPortX.Value > spnViewPortX.Maximum)
			{
				spnViewPortX.Value = spnViewPortX.Maximum;
			}
			else if (spnViewPortX.Value < spnViewPortX.Minimum)
			{
				spnViewPortX.Value = spnViewPortX.Minimum;
			}
			LoadOtherSide();
			setFinalValues();
		}

		/// <summary>
		/// Records the control that last lost focus in lastControlWithFocus.
		/// </summary>
		private void Control_LostFocus(object sender, EventArgs e)
		{
			lastControlWithFocus = (Control)sender;
		}

		/// <summary>
		/// After confirmation, resets the controls and the project state. ImageWidth and
		/// ImageHeight go back to 1 ("size unknown"). The loaded fields are cleared again after
		/// LoadDefaults, so the next save creates a new timestamped project file.
		/// </summary>
		private void New_Click(object sender, EventArgs e)
		{
			if (ShowMessageBox(Config.Translation("create_saveproject",""), frmMessageBox.MessageBoxType.YesNo))
			{
				freshBaseWidth = true;
				ClearControls();
				SelectTab(0);
				txtProject.Focus();
				projectFileName = "";
				loadedPath = "";
				loadedFileName = "";

				radGridView.Rows.Clear();
				ImageWidth = 1;
				ImageHeight = 1;
				LoadDefaults();

				loadedPath = "";
				loadedFileName = "";
			}
		}

		/// <summary>
		/// A recent-project item's Tag holds the full .wf3d path written by SaveProject; load
		/// errors are shown instead of thrown.
		/// </summary>
		private void mnuOpen_Click(object sender, EventArgs e)
		{
			RadMenuItem menuItem = (RadMenuItem)sender;

			projectFileName = menuItem.Tag.ToString();
			try
			{
				OpenProject(projectFileName);
			}
			catch(Exception ex)
			{
				ShowMessageBox(ex.Message, frmMessageBox.MessageBoxType.OK);
			}
		}

		/// <summary>
		/// The file dialog is reset and disposed after each use, whether or not a project was
		/// opened.
		/// </summary>
		private void Open_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "*.wf3d | *.WF3D";
			openFileDialog.InitialDirectory = WorkingDirectory;
			openFileDialog.RestoreDirectory = true;
			DialogResult result = openFileDialog.ShowDialog();
			projectFileName = openFileDialog.FileName;
			if (result == DialogResult.OK)
			{
				try
				{
					OpenProject(projectFileName);
				}
				catch(Exception ex)
				{
					ShowMessageBox(ex.Message, frmMessageBox.MessageBoxType.OK);
				}
			}
			openFileDialog.Reset();
			openFileDialog.Dispose();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			SaveProject(txtProject.Text);
		}

		/// <summary>
		/// Only the file name part of the chosen path is kept, so the project is still saved under
		/// WorkingDirectory. Clearing the loaded fields sends SaveProject down its new-project
		/// path, and the previous name and fields are restored if that save fails.
		/// </summary>
		private void SaveAs_Click(object sender, EventArgs e)
		{
			saveFileDialog.Filter = "*.wf3d | *.WF3D";
			saveFileDialog.InitialDirectory = WorkingDirectory;
			saveFileDialog.AddExtension = false;
			DialogResult result = saveFileDialog.ShowDialog();
			projectFileName = saveFileDialog.FileName;
			projectFileName = Path.GetFileName(projectFileName);
			if (result == DialogResult.OK)
			{
				try
				{
					string sOldName = txtProject.Text;
					string sOldfile = loadedFileName;
					string sOldPath = loadedPath;
					loadedFileName = "";
					loadedPath = "";

					txtProject.Text = projectFileName;
                    if (!SaveProject(projectFileName))
				    {
				        txtProject.Text = sOldName;
				        loadedFileName = sOldfile;
				        loadedPath = sOldPath;
				    }
				}
				catch (Exception ex)
				{
					ShowMessageBox(ex.Message, frmMessageBox.MessageBoxType.OK);
				}
			}
			saveFileDialog.Reset();
			saveFileDialog.Dispose();
		}

		private void Close_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
