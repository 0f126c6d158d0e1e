/*
 * Loads the output and working directories, three numeric defaults, a background colour and a
 * rotation direction from registry values via General.getRegistryValue, lets the user edit them,
 * and writes them back with General.setRegistryValue. The constructor runs InitializeComponent,
 * then Translation, then LoadValues, so the controls exist before their texts and values are set.
 * Saving creates missing directories, validates them, asks for confirmation, writes every value,
 * reloads and closes. The colour swatch's BackColor serves as the stored colour, with Transparent
 * meaning no background.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
namespace RotatingImages
{
    public partial class frm_options : Form
    {
        public frm_options()
        {
            InitializeComponent();
            Translation();
            LoadValues();
        }
        private void Translation()
        {
            // Replaces the bracketed placeholder texts set in the designer with strings looked up
            // by key from Config.Translation.
            this.Text = Config.Translation("system_settings");
            lblOutputPath.Text = Config.Translation("output_path", "");
            lblDefaultViewport.Text = Config.Translation("view_port_default", "");
            lblHighestResolution.Text = Config.Translation("resolution_default", "");
            lblBaseWidth.Text = Config.Translation("base_width_default");
            lblWorkingDirectory.Text = Config.Translation("working_directory", "");
            lblZoomingValue.Text = Config.Translation("zoom_default", "");
            btnSave.Text = Config.Translation("save_settings", "");
            btnClose.Text = Config.Translation("close", "");
            btnBrowseOutputPath.Text = Config.Translation("browse");
            btnBrowseWorkingDirectory.Text = Config.Translation("browse");
            btnClear.Text = Config.Translation("clear");
            lblBackground.Text = Config.Translation("background");
            lblImageRotation.Text = Config.Translation("image_rotation");
            radRadioCCW.Text = Config.Translation("counter_clock_wise");
            radRadioCW.Text = Config.Translation("clock_wise");
            
        }
        /// <summary>
        /// Each numeric setting is read as text, converted with Convert.ToDecimal and clamped to
        /// its spinner's designer range; text that fails to convert throws and falls back to a
        /// fixed default.
        /// </summary>
        private void LoadValues()
        {
            txtOutputPath.Text = General.getRegistryValue("OutputDirectory");
            txtWorkingDirectory.Text = General.getRegistryValue("WorkingDirectory");
            rtbErr.Text = "";
            decimal defaultValue;
            try
            {
                defaultValue = Convert.ToDecimal(General.getRegistryValue("HighestResolution"));
            }
            catch
            {
                defaultValue = 4000;
            }
            // Keeps the value inside the designer range 1..10000: a stored 0 becomes 1, 25000
            // becomes 10000, and the fallback 4000 passes unchanged.
            if (defaultValue < spnResolution.Minimum)
            {
                spnResolution.Value = spnResolution.Minimum;
            }
            else if (defaultValue > spnResolution.Maximum)
            {
                spnResolution.Value = spnResolution.Maximum;
            }
            else 
            {
                spnResolution.Value = defaultValue;
            }
            try
            {
                defaultValue = Convert.ToDecimal(General.getRegistryValue("ViewPort"));
            }
            catch
            {
                defaultValue = 400;
            }
            if (defaultValue < spnViewPort.Minimum)
            {
                spnViewPort.Value = spnViewPort.Minimum;
            }
            else if (defaultValue > spnViewPort.Maximum)
            {
                spnViewPort.Value = spnViewPort.Maximum;
            }
            else
            {
                spnViewPort.Value = defaultValue;
            }
            try
            {
                // The base width range is 50..255 and its fallback of 255 equals the maximum.
                defaultValue = Convert.ToDecimal(General.getRegistryValue("BaseWidth"));
            }
            catch
            {
                defaultValue = 255;
            }
            if (defaultValue < spnBaseWidth.Minimum)
            {
                spnBaseWidth.Value = spnBaseWidth.Minimum;
            }
            else if (defaultValue > spnBaseWidth.Maximum)
            {
                spnBaseWidth.Value = spnBaseWidth.Maximum;
            }
            else 
            {
                spnBaseWidth.Value = defaultValue;
            }
            // The stored zoom level is not read; the spinner is disabled in the designer, so save
            // always writes 2.
            spnZoomLevel.Value = 2 ;
            string col = "";
            try
            {
                // A blank stored colour gives Transparent, the value btnSave_Click turns back into
                // an empty string; a HexStringToColor failure also lands on Transparent through
                // the catch.
                col = General.getRegistryValue("DefaultBackground");
                if (col.Trim().Length == 0)
                {
                    picColor.BackColor = System.Drawing.Color.Transparent;
                }
                else 
                {
                    picColor.BackColor = General.HexStringToColor(col);
                }
            }
            catch
            {
                picColor.BackColor = System.Drawing.Color.Transparent;
            }
            string radio = "";
            try
            {
                // Blank text or an exception selects clockwise; otherwise each radio is set by its
                // own comparison with the trimmed text, so "CCW" turns CW off and CCW on.
                radio = General.getRegistryValue("DefaultImageOrientation");
                if (radio.Trim().Length == 0)
                {
                    radRadioCW.ToggleState = ToggleState.On;
                }
                else 
                {
                    radRadioCW.ToggleState = (radio.Trim() == "CW") ? ToggleState.On : ToggleState.Off;
                    radRadioCCW.ToggleState = (radio.Trim() == "CCW") ? ToggleState.On : ToggleState.Off;
                }
            }
            catch
            {
                radRadioCW.ToggleState = ToggleState.On;
            }
        }
        /// <summary>
        /// General.checkDirectory returns a non-empty string for a rejected path; each rejection
        /// adds a "* " line, so two bad paths give two lines and an empty result means both passed.
        /// </summary>
        private string ValidateInput()
        {
            string errMsg = "";
            if (General.checkDirectory(txtOutputPath.Text) != "")
            {
                errMsg += "* " + Config.Translation("err_output_dir_not_found", "") + "\n";
            }
            if (General.checkDirectory(txtWorkingDirectory.Text) != "")
            {
                errMsg += "* " + Config.Translation("err_working_dir_not_found", "") + "\n";
            }
            return errMsg;
        }
        /// <summary>
        /// Returns ShowMe's result, which btnSave_Click treats as the user's Yes for a YesNo box.
        /// </summary>
        private bool ShowMessageBox(string Message, frmMessageBox.MessageBoxType type)
        {
            frmMessageBox box = new frmMessageBox(Message, type, false);
            return box.ShowMe();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Missing directories are created before validation so that a newly typed path can
            // pass; any creation exception is ignored here, leaving ValidateInput to judge the
            // paths.
            try
            {
                if (!System.IO.Directory.Exists(txtOutputPath.Text))
                {
                    System.IO.Directory.CreateDirectory(txtOutputPath.Text);
                }
                if (!System.IO.Directory.Exists(txtWorkingDirectory.Text))
                {
                    System.IO.Directory.CreateDirectory(txtWorkingDirectory.Text);
                }
            }
            catch
            { }
            string _msg = ValidateInput();
            // Errors are shown inline and the form stays open, so nothing is written until both
            // paths pass.
            if (_msg != "")
            {
                rtbErr.Text = _msg;
                return;
            }
            if (ShowMessageBox(Config.Translation("update_registry", ""), frmMessageBox.MessageBoxType.YesNo))
            {
                string _registryErrors = "";
                // The colour is stored as "#" plus its hex string; Transparent is stored as an
                // empty string, matching the blank check in LoadValues.
                string backcolor = "#" + General.ColorToHexString(picColor.BackColor);
                if (picColor.BackColor == System.Drawing.Color.Transparent)
                {
                    backcolor = "";
                }
                // Each call's return text is appended; an empty total means no write reported an
                // error, otherwise the combined messages are shown in one OK box.
                _registryErrors += General.setRegistryValue("OutputDirectory", txtOutputPath.Text);
                _registryErrors += General.setRegistryValue("WorkingDirectory", txtWorkingDirectory.Text);
                _registryErrors += General.setRegistryValue("HighestResolution", spnResolution.Value.ToString());
                _registryErrors += General.setRegistryValue("ViewPort", spnViewPort.Value.ToString());
                _registryErrors += General.setRegistryValue("BaseWidth", spnBaseWidth.Value.ToString());
                _registryErrors += General.setRegistryValue("ZoomLevel", spnZoomLevel.Value.ToString());
                _registryErrors += General.setRegistryValue("ShowZoomLevelPrompt", "false");
                _registryErrors += General.setRegistryValue("DefaultBackground", backcolor);
                // Anything other than CW being on is written as "CCW".
                _registryErrors += General.setRegistryValue("DefaultImageOrientation", (radRadioCW.ToggleState == ToggleState.On) ? "CW" : "CCW");
                if (_registryErrors != "")
                {
                    ShowMessageBox(_registryErrors, frmMessageBox.MessageBoxType.OK);
                }
            }
            // Runs whether or not the user confirmed, so after a No the stored values are reloaded
            // before the form closes.
            LoadValues();
            rtbErr.Text = "";
            Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnBrowseOutputPath_Click(object sender, EventArgs e)
        {
            // Both browse buttons share this dialog, so it opens with whatever SelectedPath the
            // previous selection left; Cancel leaves the text box unchanged.
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtOutputPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        private void btnBrowseWorkingDirectory_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtWorkingDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// Attached to Enter on both path text boxes; selecting all text lets typing replace the
        /// whole path. The match is by the sender's exact class name.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            if (sender.GetType().Name == "RadTextBox")
            {
                Telerik.WinControls.UI.RadTextBox radTextBox = (Telerik.WinControls.UI.RadTextBox)sender;
                radTextBox.SelectAll();
            }
            else if (sender.GetType().Name == "TextBox")
            {
                System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
                textBox.SelectAll();
            }
        }

        private void btnSelectColor_Click(object sender, EventArgs e)
        {
            // Cancel keeps the current swatch colour.
            DialogResult result = radColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                picColor.BackColor = radColorDialog.SelectedColor;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Transparent is the marker that save writes as an empty DefaultBackground value.
            picColor.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
