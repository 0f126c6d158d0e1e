using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RotatingImages
{
    public partial class main : ShapedForm
    {
        /// <summary>
        /// Opens the options dialog modally, so the main form is blocked until it closes.
        /// </summary>
        private void Options_Click(object sender, EventArgs e)
        {
            frm_options options = new frm_options();
            options.ShowDialog();
        }

        /// <summary>
        /// Goes through Close, so the exit prompt in main_FormClosing still applies.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Acts on the last control that had focus, and only when its runtime type name is exactly
        /// "RadTextBox". A subclass of it will not match.
        /// </summary>
        private void Cut_Click(object sender, EventArgs e)
        {
            if (lastControlWithFocus != null && lastControlWithFocus.GetType().Name == "RadTextBox")
            {
                RadTextBox textBox = (RadTextBox)lastControlWithFocus;
                // Passing true keeps the text on the clipboard after the application exits.
                Clipboard.SetDataObject(textBox.SelectedText, true);
                textBox.SelectedText = "";
                textBox.Focus();
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            // Same focus and type-name test as Cut, but leaves the text unchanged.
            if (lastControlWithFocus != null && lastControlWithFocus.GetType().Name == "RadTextBox")
            {
                RadTextBox textBox = (RadTextBox)lastControlWithFocus;
                Clipboard.SetDataObject(textBox.SelectedText, true);
                textBox.Focus();
            }
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            // Nothing is pasted unless the clipboard holds text. The type check comes second, so
            // other focused controls are skipped quietly.
            if (lastControlWithFocus != null && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                if (lastControlWithFocus.GetType().Name == "RadTextBox")
                {
                    RadTextBox textBox = (RadTextBox)lastControlWithFocus;
                    // Replaces the current selection. With no selection, this inserts at the
                    // caret.
                    textBox.SelectedText = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                    textBox.Focus();
                }
            }
        }

        private void tabProject_Click(object sender, EventArgs e)
        {
            SelectTab(0);
        }

        private void tabImageProcessing_Click(object sender, EventArgs e)
        {
            SelectTab(1);
        }

        private void tabView_Click(object sender, EventArgs e)
        {
            SelectTab(2);
        }

        private void tabOutput_Click(object sender, EventArgs e)
        {
            SelectTab(2);
        }

        private void OpenHTMLPreview_Click(object sender, EventArgs e)
        {
            SelectTab(2);
            // Builds {OutputDirectory}\{project}\{project}.html. For project "Shoe" that is
            // ...\Shoe\Shoe.html.
            string htmlFile = string.Format("{0}\\{1}\\{1}.html", OutputDirectory, txtProject.Text);
            // Mono's shell execute opens no documents, so on Unix the desktop's opener is named.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + htmlFile.Replace('\\', '/') + "\"");
            else
                System.Diagnostics.Process.Start(htmlFile);
        }

        private void OpenOutputFolder_Click(object sender, EventArgs e)
        {
            SelectTab(2);
            string folder = string.Format("{0}\\{1}\\", OutputDirectory, txtProject.Text);
            // Creates the project folder first, so there is always a folder to open.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Any failure to launch the folder view is ignored.
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + folder.Replace('\\', '/') + "\"");
                else
                    System.Diagnostics.Process.Start(folder);
            }
            catch
            {
            }
        }

        private void About_Click(object sender, EventArgs e)
        {
            SelectTab(3);
        }

        private void radGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect. Anything else keeps the default effect, so it
            // cannot be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void radGridView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files[0].ToLower().IndexOf(".jpg") > -1 || files[0].ToLower().IndexOf(".jpeg") > -1 || files[0].ToLower().IndexOf(".tif") > -1)
                {
                    string folder = "";
                    radGridView.Cursor = Cursors.WaitCursor;
                    // A drop of more than MAX_IMAGES files is refused as a whole. The cursor is
                    // reset first, because this path returns early.
                    if (files.Length > MAX_IMAGES)
                    {
                        radGridView.Cursor = Cursors.Default;
                        ShowMessageBox(string.Format("{0} {1}", Config.Translation("err_max_24_images"), Config.Translation("err_purchase_full_version")), frmMessageBox.MessageBoxType.OK);
                        return;
                    }
                    OriginalImagePath = Path.GetDirectoryName(files[0]) + Path.DirectorySeparatorChar;
                    LoadImages(files, folder);
                    lbDimensions.Items.Clear();
                    spnViewPortY.Visible = true;
                    // setInitialValues runs on a worker thread. This thread pumps messages every
                    // 200 ms, so the form stays responsive until the worker finishes.
                    Thread worker = new Thread(new ThreadStart(setInitialValues));
                    worker.Start();
                    while (worker.IsAlive)
                    {
                        Application.DoEvents();
                        Thread.Sleep(200);
                    }
                    // The picture size is recorded only when a project file name is set. A new
                    // file gets saveXML and an existing one updateXML. Any exception here is
                    // ignored and the drop still completes.
                    if (projectFileName.Trim().Length > 0)
                    {
                        General general = new General();
                        try
                        {
                            if (!File.Exists(projectFileName))
                            {
                                general.saveXML(projectFileName, "PicWidth", ImageWidth.ToString(), "workflow");
                                general.saveXML(projectFileName, "PicHeight", ImageHeight.ToString(), "workflow");
                            }
                            else
                            {
                                general.updateXML(projectFileName, "PicWidth", ImageWidth.ToString(), "workflow");
                                general.updateXML(projectFileName, "PicHeight", ImageHeight.ToString(), "workflow");
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Runs only after the worker has finished, so the values it set are in place.
                    SetFinalValues();
                    radGridView.Cursor = Cursors.Default;
                    return;
                }
                ShowMessageBox(Config.Translation("invalid_file"), frmMessageBox.MessageBoxType.OK);
            }
        }

        private void radGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A preview is shown only for a single selected row. Each row's Tag holds the key
            // passed to GetThumbnails.
            if (radGridView.SelectedRows.Count == 1)
            {
                foreach (GridViewDataRowInfo row in radGridView.SelectedRows)
                {
                    Image thumbnail = GetThumbnails(row.Tag.ToString());
                    if (thumbnail != null)
                    {
                        int width = 100;
                        // Width is fixed at 100 and height keeps the aspect ratio. For example,
                        // 800x600 gives 100x75.
                        int height = Convert.ToInt32(thumbnail.Height / Convert.ToDouble(thumbnail.Width) * width);
                        Size size = new Size(width, height);
                        picView.Size = size;
                        Image previous = picView.Image;
                        picView.Image = ImageUtilities.resizeImage(thumbnail, size, InterpolationMode.HighQualityBilinear);
                        if (previous != null) previous.Dispose();
                        thumbnail.Dispose();
                        picView.Visible = true;
                    }
                }
            }
        }

        private void radGridView_Click(object sender, EventArgs e)
        {
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            // Selects the whole contents on entry. Type names are compared exactly, as in Cut and
            // Copy.
            if (sender.GetType().Name == "RadTextBox")
            {
                RadTextBox radTextBox = (RadTextBox)sender;
                radTextBox.SelectAll();
                return;
            }
            if (sender.GetType().Name == "TextBox")
            {
                TextBox textBox = (TextBox)sender;
                textBox.SelectAll();
                return;
            }
            if (sender.GetType().Name == "RadSpinEditor")
            {
                // Waits 150 ms, then sends Home and Shift+End to select the spin editor's text.
                Thread.Sleep(150);
                SendKeys.SendWait("{home}(+{end})");
            }
        }

        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the form open. Yes disposes the form and
            // ends this thread's message loop.
            if (!ShowMessageBox(Config.Translation("confirm_exit"), frmMessageBox.MessageBoxType.YesNo))
            {
                e.Cancel = true;
                return;
            }
            base.Dispose();
            Application.ExitThread();
        }

        private void radButtonRemoveImage_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of the selection, because removing rows changes SelectedRows during
            // the loop.
            List<GridViewRowInfo> selectedRows = radGridView.SelectedRows.ToList();
            foreach (GridViewDataRowInfo row in selectedRows)
            {
                radGridView.Rows.Remove(row);
            }
            // Once the grid is empty, the preview is hidden and the ribbon items are refreshed.
            if (radGridView.Rows.Count == 0)
            {
                picView.Visible = false;
                ToggleRibbonBarItems();
            }
        }

        private void overflowButton_DropDownOpening(object sender, CancelEventArgs e)
        {
            RadToolStripOverFlowButtonElement overflowButton = (RadToolStripOverFlowButtonElement)sender;
            // Collapses the second-to-last overflow item each time the drop-down opens.
            overflowButton.Items[overflowButton.Items.Count - 2].Visibility = ElementVisibility.Collapsed;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            Registration registration = new Registration();
            registration.Mode = Registration.RegMode.ManualRegister;
            registration.ShowDialog();
            // The button stays visible unless the dialog reports Registered, so a time-limited key
            // leaves it showing.
            btnRegister.Visible = !(registration.Status == Registration.RegistrationStatus.Registered);
        }

        public delegate void UpdateProgressBarDelegate(int progress);

        private struct ZoomLevelDimension
        {
            public int x;
            public int y;
        }
    }
}
