/*
 * Turns a set of equally sized source images, listed in a grid, into tiled zoom levels and a
 * settings.xml for a rotating image viewer, all on the form's shared fields. LoadImages fills the
 * grid and rejects any file whose size differs from the first row's. GetImageDimensions reads that
 * size from the JPEG header where it can, and otherwise the image is fully decoded.
 * setInitialValues, setResolutionY and LoadOtherSide keep paired spinners in the image's aspect
 * ratio, and setFinalValues lists the viewport and image sizes in lbDimensions. DoProcess parses
 * that list into zoom sizes and calls ImagesForCutting for each row, which resizes each level and
 * tiles it through cutImages, adding zoomLevel nodes to the shared zoomlevels node while xmlSaved
 * is false. SaveSettingsXML then wraps zoomlevels into doc, and DoProcess saves it and copies the
 * viewer files into the project folder.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;

#endregion Using directives

namespace RotatingImages
{
    public partial class main : ShapedForm
    {
        /// <summary>
        /// Rebuilds the two-entry size list that DoProcess later parses back into zoom sizes. It
        /// does nothing while the grid is empty.
        /// </summary>
        private void setFinalValues()
        {
            if (radGridView.Rows.Count > 0)
            {
                int viewPortWidth = Convert.ToInt32(spnViewPortX.Value);
                int viewPortHeight = Convert.ToInt32(spnViewPortY.Value);
                lbDimensions.Items.Clear();
                // Each entry is the level digit padded to ten characters, then "W X H", e.g. "1
                // 800 X 600". DoProcess relies on this layout: it reads the first character as the
                // level and splits the rest on 'X'.
                lbDimensions.Items.Insert(0, new RadListBoxItem(string.Format("{0}{1} X {2}", "1".PadRight(10), viewPortWidth, viewPortHeight)));
                // Inserting at index 0 again pushes the viewport entry down, so the image-size
                // entry ("2") ends up first in the list.
                lbDimensions.Items.Insert(0, new RadListBoxItem(string.Format("{0}{1} X {2}", "2".PadRight(10), ImageWidth, ImageHeight)));
              }
        }

        /// <summary>
        /// Sets ImageWidth and ImageHeight from the first grid row, whose full path is kept in the
        /// row's Tag. setResolutionY and LoadOtherSide divide by ImageWidth, so they depend on this
        /// having run with at least one row.
        /// </summary>
        private void setInitialValues()
        {
            try
            {
                if (this.radGridView.Rows.Count > 0)
                {
                    Image src = Image.FromFile(this.radGridView.Rows[0].Tag.ToString());
                    ImageWidth = src.Width;
                    ImageHeight = src.Height;
                    src.Dispose();
                }
            }
                catch
                {
                    // Any failure while loading the first image is swallowed here and reported
                    // with this translated message instead.
                    ShowMessageBox(Config.Translation("image_size_not_same"), frmMessageBox.MessageBoxType.OK);               
                }
        }

        /// <summary>
        /// Scales the Y resolution spinner's bounds and value by the X spinner's ratio to the image
        /// width. For a 2000 x 1500 image with X at 4000, the ratio is 2, so Y becomes 3000. It
        /// then refreshes the size list.
        /// </summary>
        private void setResolutionY()
        {
            spnHighestResolutionY.Maximum = ImageHeight * (spnHighestResolutionX.Maximum / ImageWidth);
            spnHighestResolutionY.Minimum = ImageHeight * (spnHighestResolutionX.Minimum / ImageWidth);
            spnHighestResolutionY.Value = ImageHeight * (spnHighestResolutionX.Value / ImageWidth);
            setFinalValues();
        }

        /// <summary>
        /// Whichever branch of this chain runs, processing continues below, because no branch
        /// returns.
        /// </summary>
        private void DoProcess()
        {
            if (this.spnHighestResolutionY.Value <= 0)
            {
                Config.Translation("", "");

            }
            else if (this.spnHighestResolutionX.Value <= 0)
            {
                Config.Translation("", "");

            }
            else if (this.spnViewPortX.Value <= 0)
            {
                Config.Translation("", "");

            }
            else if (this.spnViewPortY.Value <= 0)
            {
                Config.Translation("", "");
            }
            else
            {
                Config.Translation("", "");
            }

            // dt is the start time held in a field. It is subtracted from the end time after all
            // rows are processed to report the elapsed time.
            dt = System.DateTime.Now;
            // There is one slot per allowed zoom level. Slots left unfilled keep a 0 x 0 size, and
            // ImagesForCutting skips those.
            System.Drawing.Size[] arrZoomLevels = new System.Drawing.Size[ZOOM_LEVEL];
            System.Drawing.Size initialSize = new System.Drawing.Size(Convert.ToInt32(spnHighestResolutionX.Value), Convert.ToInt32(spnHighestResolutionY.Value));            
            string tempPath = "";
            int i = 0;
            foreach (RadListBoxItem lbItem in lbDimensions.Items)
            {
                // For "2         2000 X 1500", Substring(1) drops the level digit and removing
                // spaces gives "2000X1500". Splitting that yields width 2000 and height 1500, and
                // n is read from the first character as 2.
                string dimensions = lbItem.Text.Substring(1).Replace(" ", "");
                string[] strSplit = dimensions.Split('X');
                int n = Convert.ToInt32(lbItem.Text.Substring(0, 1));
                int w = Convert.ToInt32(strSplit[0]);
                int h = Convert.ToInt32(strSplit[1]);

                //To limit the maximum no of zoom levels to 2.
                if (n <= ZOOM_LEVEL && w < Convert.ToInt32(spnHighestResolutionX.Value))
                {
                    arrZoomLevels[i].Width = w;
                    arrZoomLevels[i].Height = h;
                    i++;
                }
            }

            // no numbers the output folders images\0, images\1 and so on, in the order the grid
            // enumerates its rows.
            int no = 0;
            try
            {
                foreach (GridViewDataRowInfo row in radGridView.Rows)
                {
                    FileInfo fi = new FileInfo(row.Tag.ToString());

                    tempPath = string.Format("{0}\\{1}\\images\\{2}", OutputDirectory, txtProject.Text, no);
                    // Deleting the folder recursively before recreating it means tiles from an
                    // earlier run cannot mix with the new ones.
                    if (Directory.Exists(tempPath)) Directory.Delete(tempPath, true);
                    Directory.CreateDirectory(tempPath);

                    lblStatus.Text = Config.Translation("reading_image", "") + fi.Name;
                    lblProcessingImage.Text = string.Format(Config.Translation("processing_image_no"), fi.Name);
                    radProgressBar2.Value1 = radProgressBar2.Minimum;
                    // Each image moves the overall bar by Maximum divided by the row count, using
                    // integer division. For example, 100 split over 3 rows gives 33 each, which is
                    // why the bar is set to Maximum once the loop finishes.
                    UpdateProgressBarMethod(radProgressBar1.Maximum / radGridView.Rows.Count);
                    // ImagesForCutting returns an empty string on success and a message otherwise.
                    // Turning the message into an exception sends control to the catch below,
                    // which skips writing settings.xml and copying the viewer files.
                    string error = ImagesForCutting(row.Tag.ToString(), initialSize, arrZoomLevels, tempPath, System.Convert.ToInt32(spnBaseWidth.Value), false, txtProject.Text);
                    if (error != "") throw new Exception(error);
                    no++;
                }
                //Save the settings XML in the project folder as settings.xml
                System.Drawing.Size viewportSize = new System.Drawing.Size(Convert.ToInt32(spnViewPortX.Value), Convert.ToInt32(spnViewPortY.Value));
                // This runs only after every row is processed, because the zoomLevel nodes it
                // embeds are added while the first image is cut.
                SaveSettingsXML(viewportSize, radGridView.Rows.Count, System.Convert.ToInt32(spnBaseWidth.Value), (radRadioCW.ToggleState == ToggleState.On) ? "CW" : "CCW");
                                // doc is the shared XmlDocument that SaveSettingsXML has just
                                // rebuilt.
                                doc.Save(string.Format("{0}\\{1}\\settings.xml" , OutputDirectory , txtProject.Text));
            }
            catch (Exception ex)
            {
                ShowMessageBox(ex.Message, frmMessageBox.MessageBoxType.OK);
                return;
            }

            DateTime EndTime = System.DateTime.Now;
            TimeSpan ElapsedTime = EndTime.Subtract(dt);
            // These are TimeSpan components, not totals, so 1 h 5 min 3 s gives hours 1, minutes 5
            // and seconds 3.
            int totalmins = ElapsedTime.Minutes;
            int totalsecs = ElapsedTime.Seconds;
            int totalhours = ElapsedTime.Hours;

            radProgressBar1.Value1 = radProgressBar1.Maximum;

            // The message format that includes hours is used only when at least one full hour has
            // passed.
            if (totalhours > 0)
                ShowMessageBox(string.Format( Config.Translation("processing_finished_2",""), totalhours, totalmins, totalsecs), frmMessageBox.MessageBoxType.OK);
            else
                ShowMessageBox(string.Format(Config.Translation("processing_finished", "" ), totalmins, totalsecs), frmMessageBox.MessageBoxType.OK);

            radProgressBar1.Value1 = 0;
            // Clearing xmlSaved makes the next run's first image rebuild the zoomLevel nodes from
            // scratch.
            this.xmlSaved = false;

            // The application's scripts folder is copied into the project folder through
            // General.CopyAll.
            DirectoryInfo currentDir = new DirectoryInfo(ApplicationPath + "\\scripts");
            DirectoryInfo destDir = new DirectoryInfo(OutputDirectory + "\\" + txtProject.Text + "\\scripts");
            string source = "";
            string dest = "";

            try
            {
                General.CopyAll(currentDir, destDir);

                //Copy workflow.html
                source = String.Format("{0}{1}" ,  ApplicationPath , "\\workflow.html");                
                dest = String.Format("{0}\\{1}\\{1}.html" , OutputDirectory , txtProject.Text);
                // File.Copy without the overwrite flag throws if the target exists, so any old
                // copy is deleted first. The page is renamed to <project>.html.
                if (File.Exists(dest)) File.Delete(dest);
                File.Copy(source, dest);

                //Copy workflow.swf
                source = String.Format("{0}{1}" , ApplicationPath , "\\workflow.swf");
                dest = String.Format("{0}\\{1}\\{2}" , OutputDirectory , txtProject.Text , "workflow.swf");
                if (File.Exists(dest)) File.Delete(dest);
                File.Copy(source, dest);

                // The copied page's {width_value} and {height_value} tokens are passed to
                // General.changeString together with the viewport spinner values.
                General.changeString(String.Format("{0}\\{1}\\{1}.html" , OutputDirectory , txtProject.Text), "{width_value}", spnViewPortX.Value.ToString());
                General.changeString(String.Format("{0}\\{1}\\{1}.html" , OutputDirectory , txtProject.Text), "{height_value}", spnViewPortY.Value.ToString());

            }
            catch (Exception ex)
            {
                // A copy failure is reported, but the generated tiles and settings.xml stay in
                // place.
                ShowMessageBox(ex.Message, frmMessageBox.MessageBoxType.OK);
            }

            lblStatus.Text = Config.Translation("ready");
            lblStatus2.Text = "";

           
        }

        /// <summary>
        /// Resets the form for a new project: it clears the size list, hides and zeroes both
        /// progress bars, and empties the project name.
        /// </summary>
        private void ClearControls()
        {
            this.lbDimensions.Items.Clear();
            this.radProgressBar1.Visible = false;
            this.radProgressBar2.Visible = false;
            this.radProgressBar1.Value1 = 0;
            this.radProgressBar2.Value1 = 0;
            this.lblTotalProgress.Visible = false;
            this.lblProcessingImage.Visible = false;
            this.lblProcessingImage.Text = string.Format(Config.Translation("overall_process"),"");
            this.txtProject.Text = string.Empty;
            this.radRadioImage.ToggleState = ToggleState.On;
            // CW is switched on only when the registry value is exactly "CW", and CCW is then set
            // to the opposite, so exactly one direction is selected.
            this.radRadioCW.ToggleState = (General.getRegistryValue("DefaultImageOrientation") == "CW") ? ToggleState.On : ToggleState.Off;
            this.radRadioCCW.ToggleState = (this.radRadioCW.ToggleState == ToggleState.Off) ? ToggleState.On : ToggleState.Off;
		    this.lblStatus.Text = Config.Translation("ready");
            this.lblStatus2.Text = "";
            TogglePreview(false);
            picView.Visible = false;
        }

        /// <summary>
        /// Returns translated error text when the project name is blank or only whitespace, and an
        /// empty string otherwise. This is the same empty-means-success convention ImagesForCutting
        /// uses.
        /// </summary>
        private string ValidateProject()
        {
            if (this.txtProject.Text.Trim() == "")    return Config.Translation("err_project_name","");
            return "";
        }

        /// <summary>
        /// Adds progress to the overall bar and clamps it at Maximum. For example, a value of 90, a
        /// Maximum of 100 and a step of 25 gives 100.
        /// </summary>
        private void UpdateProgressBarMethod(int progress)
        {
            int tempProgress = this.radProgressBar1.Value1;
            tempProgress += progress;
            tempProgress = (tempProgress > radProgressBar1.Maximum) ? radProgressBar1.Maximum : tempProgress;
            radProgressBar1.Value1 = tempProgress;
        }

        private bool ShowMessageBox(string Message, frmMessageBox.MessageBoxType type)
        {

            // The third argument is false, so no check box is shown. The result is whatever ShowMe
            // returns.
            frmMessageBox frmMsgBx = new frmMessageBox(Message, type, false);
            return frmMsgBx.ShowMe();
        }

        private bool ShowMessageBoxWithCheckBox(string Message, frmMessageBox.MessageBoxType type, out bool checkBoxResult)
        {

            // Same as ShowMessageBox, but with the check box shown; its state is returned through
            // checkBoxResult.
            frmMessageBox frmMsgBx = new frmMessageBox(Message, type, true);
            return frmMsgBx.ShowMe(out checkBoxResult);
        }

        // Load the Opposite Side
        private void LoadOtherSide()
        {
            // Derives the viewport height from its width using the image ratio. For a 2000 x 1500
            // image and a width of 4000, the height becomes 3000. The bounds are scaled the same
            // way.
            int newvalue = Convert.ToInt32((spnViewPortX.Value / ImageWidth) * ImageHeight);
            spnViewPortY.Maximum = Convert.ToInt32((spnViewPortX.Maximum / ImageWidth) * ImageHeight);
            spnViewPortY.Minimum = Convert.ToInt32((spnViewPortX.Minimum / ImageWidth) * ImageHeight);
            spnViewPortY.Value  = newvalue;
        }

        /// <summary>
        /// Adds one zoomLevel element with seven string attributes to the shared zoomlevels node.
        /// Callers pass the column count as horizontalCuts and the row count as verticalCuts.
        /// </summary>
        private void SaveZoomLevelXML(string level, string x, string height, string width, string totalCuts, string horizontalCuts, string verticalCuts) 
        {
           
            // The element is created from doc so that it can sit inside doc's tree once
            // SaveSettingsXML appends zoomlevels.
            XmlNode zoomlevel = doc.CreateElement("zoomLevel");


            XmlAttribute zoomlevel_level = doc.CreateAttribute("level");
            XmlAttribute zoomlevel_x = doc.CreateAttribute("x");
            XmlAttribute zoomlevel_height = doc.CreateAttribute("height");
            XmlAttribute zoomlevel_width = doc.CreateAttribute("width");
            XmlAttribute zoomlevel_totalCuts = doc.CreateAttribute("totalCuts");
            XmlAttribute zoomlevel_horizontalCuts = doc.CreateAttribute("horizontalCuts");
            XmlAttribute zoomlevel_verticalCuts = doc.CreateAttribute("verticalCuts");


            zoomlevel_level.Value = level;
            zoomlevel_x.Value = x;
            zoomlevel_height.Value = height;
            zoomlevel_width.Value = width;
            zoomlevel_totalCuts.Value = totalCuts;
            zoomlevel_horizontalCuts.Value = horizontalCuts;
            zoomlevel_verticalCuts.Value = verticalCuts;

            zoomlevel.Attributes.Append(zoomlevel_level);
            zoomlevel.Attributes.Append(zoomlevel_x);
            zoomlevel.Attributes.Append(zoomlevel_height);
            zoomlevel.Attributes.Append(zoomlevel_width);
            zoomlevel.Attributes.Append(zoomlevel_totalCuts);
            zoomlevel.Attributes.Append(zoomlevel_horizontalCuts);
            zoomlevel.Attributes.Append(zoomlevel_verticalCuts);

            
            this.zoomlevels.AppendChild(zoomlevel);

        }

        /// <summary>
        /// Cuts an image into baseWidth-square tiles named &lt;path without
        /// extension&gt;_&lt;col&gt;_&lt;row&gt;&lt;extension&gt;, with narrower edge tiles on the
        /// right and bottom. For a 1000 x 700 image with baseWidth 300, it produces 3 x 2 full
        /// tiles, right tiles _3_0 and _3_1 at 100 x 300, bottom tiles _0_2 to _2_2 at 300 x 100,
        /// and corner _3_2 at 100 x 100.
        /// </summary>
        private string cutImages(int baseWidth, string imagePath, bool isFirstImage)
        {
            Image fullSizeImg = Image.FromFile(imagePath.Replace('\\', Path.DirectorySeparatorChar));
            int xPos = 0;
            int yPos = 0;
            int width = baseWidth;
            int height = baseWidth;
            // Integer division counts only whole tiles. The leftovers, restWidth and restHeight,
            // are handled by the edge blocks below.
            int totColsToCut = fullSizeImg.Width / width;
            int totRowsToCut = fullSizeImg.Height / height;
            // One bitmap and one Graphics object are reused for every full-size tile. Edge tiles
            // get their own, which are disposed right after saving.
            Bitmap cropImg = new Bitmap(width, height);
            Graphics graphic = Graphics.FromImage(cropImg);
            int restHeight = fullSizeImg.Height - (height * totRowsToCut);
            int restWidth = fullSizeImg.Width - ((fullSizeImg.Width / baseWidth) * baseWidth);
            for (int rowCutCount = 0; rowCutCount < totRowsToCut; rowCutCount++)
            {
                for (int colCutCount = 0; colCutCount < totColsToCut; colCutCount++)
                {
                    graphic.DrawImage(fullSizeImg, new Rectangle(0, 0, width, height), new Rectangle(xPos, yPos, width, height), GraphicsUnit.Pixel);
                    _1902Images.saveJpeg(imagePath.Replace(this.imageExtension, "") + "_" + colCutCount + "_" + rowCutCount + imageExtension, cropImg, 70);
                    xPos += width;
                    // Application.DoEvents lets the form repaint and handle input during the long
                    // tiling loop.
                    Application.DoEvents();
                }
                // At this point xPos equals totColsToCut * width, which is exactly where the
                // leftover right strip starts. Its tile takes column index totColsToCut.
                if (fullSizeImg.Width % width > 0)
                {
                    Bitmap cropImgRestWidth = new Bitmap(restWidth, height);
                    Graphics cropGraphicRestWidth = Graphics.FromImage(cropImgRestWidth);
                    cropGraphicRestWidth.DrawImage(fullSizeImg, new Rectangle(0, 0, restWidth, height), new Rectangle(xPos, yPos, restWidth, height), GraphicsUnit.Pixel);
                    _1902Images.saveJpeg(imagePath.Replace(this.imageExtension, "") + "_" + totColsToCut + "_" + rowCutCount + imageExtension, cropImgRestWidth, 70);
                    cropImgRestWidth.Dispose();
                    cropGraphicRestWidth.Dispose();

                }
                yPos += height;
                xPos = 0;
                // Advances the per-image bar once per tile row. If the image is shorter than one
                // tile, the row loop never runs, so this division is never reached.
                radProgressBar2.Value1 = radProgressBar2.Value1 + radProgressBar2.Maximum / totRowsToCut;
            }
            // After the row loop, yPos equals totRowsToCut * height and xPos is back at 0, so the
            // bottom strip is cut from left to right, with the corner tile last.
            if (fullSizeImg.Height % height > 0)
            {
                for (int colCutCount = 0; colCutCount < totColsToCut; colCutCount++)
                {
                    Bitmap cropImgRestHeight = new Bitmap(width, restHeight);
                    Graphics cropGraphicRestHeight = Graphics.FromImage(cropImgRestHeight);
                    cropGraphicRestHeight.DrawImage(fullSizeImg, new Rectangle(0, 0, width, restHeight), new Rectangle(xPos, yPos, width, restHeight), GraphicsUnit.Pixel);
                    _1902Images.saveJpeg(imagePath.Replace(this.imageExtension, "") + "_" + colCutCount + "_" + totRowsToCut + imageExtension, cropImgRestHeight, 70);
                    xPos += width;
                    cropImgRestHeight.Dispose();
                    cropGraphicRestHeight.Dispose();
                }
                if (fullSizeImg.Width % width > 0)
                {
                    Bitmap cropImgCorner = new Bitmap(restWidth, restHeight);
                    Graphics cropGraphicCorner = Graphics.FromImage(cropImgCorner);
                    cropGraphicCorner.DrawImage(fullSizeImg, new Rectangle(0, 0, restWidth, restHeight), new Rectangle(xPos, yPos, restWidth, restHeight), GraphicsUnit.Pixel);
                    _1902Images.saveJpeg(imagePath.Replace(this.imageExtension, "") + "_" + totColsToCut + "_" + totRowsToCut + imageExtension, cropImgCorner, 70);
                    cropImgCorner.Dispose();
                    cropGraphicCorner.Dispose();
                }
            }
            cropImg.Dispose();
            fullSizeImg.Dispose();
            graphic.Dispose();

            //Removing Temp Files generated
            if (!isFirstImage)
                File.Delete(imagePath);
            radProgressBar2.Value1 = radProgressBar2.Minimum;
            return "";
        }

        /// <summary>
        /// Saves the Setting for Cutting
        /// </summary>
        private void SaveSettingsXML(System.Drawing.Size viewportSize, int numFiles, int baseWidth, string orientation)
        {
            // Clears the previous run's content. The shared zoomlevels node is appended again
            // below, because AppendChild moves a node out of its old parent.
            doc.RemoveAll();

            // Setup Initial Info
            XmlNode declarationNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);

            // Append to Document
             try
             {                 
                doc.AppendChild(declarationNode);
             }
             catch { }
            


            //create the WorkFlow Node
            XmlNode workFlow = doc.CreateElement("workFlow");
            XmlAttribute key = doc.CreateAttribute("key");
            // This fixed key value is written as the workFlow element's key attribute.
            key.Value = "F002D25F-04B0-4dfa-A697-198F531460D8";
            workFlow.Attributes.Append(key);

            // Create ViewPort Node
            XmlNode viewPortNode = doc.CreateElement("viewPort");
            //height and width attribute
            XmlAttribute hA = doc.CreateAttribute("height");
            XmlAttribute wA = doc.CreateAttribute("width");
            //Values
            hA.Value = (viewportSize.Height - 1).ToString();
            // Both viewport attributes are one less than the spinner values, so an 800 x 600
            // viewport is written as width 799 and height 599.
            wA.Value = (viewportSize.Width - 1).ToString();
            //append it
            workFlow.AppendChild(viewPortNode);
            viewPortNode.Attributes.Append(hA);
            viewPortNode.Attributes.Append(wA);
            
            // Create Background Node
            XmlNode backgroundNode = doc.CreateElement("background");
            // An image background writes only type="image". A colour background also writes
            // color="#" plus General.ColorToHexString of picColor's BackColor, added before the
            // type attribute.
            XmlAttribute typeA;
            if (radRadioImage.ToggleState == ToggleState.On)
            {
                typeA = doc.CreateAttribute("type");
                typeA.Value = "image";
                
            }
            else
            {
                typeA= doc.CreateAttribute("type");
                XmlAttribute colorA = doc.CreateAttribute("color");
                typeA.Value = "color";
                colorA.Value = "#" +  General.ColorToHexString(picColor.BackColor);
                backgroundNode.Attributes.Append(colorA);
            }
            backgroundNode.Attributes.Append(typeA);
            workFlow.AppendChild(backgroundNode);

            // Create Preloader node
            XmlNode preLoader = doc.CreateElement("preLoader");
            XmlAttribute srcA = doc.CreateAttribute("src");
            // The preloader source is always the fixed name loader.swf.
            srcA.Value="loader.swf";
            preLoader.Attributes.Append(srcA);
            workFlow.AppendChild(preLoader);

            // Create rotate node
            XmlNode rotate = doc.CreateElement("rotate");
            XmlAttribute totImages = doc.CreateAttribute("totalImages");
            totImages.Value = numFiles.ToString();
            rotate.Attributes.Append(totImages);
            XmlAttribute orientationAttb = doc.CreateAttribute("orientation");
            orientationAttb.Value = orientation;
            rotate.Attributes.Append(orientationAttb);
            workFlow.AppendChild(rotate);
            
            //Create Cutting Node
            XmlNode cutting = doc.CreateElement("cuttingDimension");
            XmlAttribute CutAttribWidth = doc.CreateAttribute("width");
            CutAttribWidth.Value = baseWidth.ToString();
            cutting.Attributes.Append(CutAttribWidth);
            workFlow.AppendChild(cutting);
            
           
            // Create Zoom Levels
            workFlow.AppendChild(zoomlevels);
            
            try
            {
                // workFlow becomes the document's root element. An exception from this append is
                // swallowed.
                doc.AppendChild(workFlow);
            }
            catch { }


        }
        /// <summary>
        /// Resizes one source image to initialSize, saves it as savepath\7\7&lt;ext&gt; and tiles
        /// it. It then resizes that saved file to each non-empty zoom size, saves the result as
        /// savepath\N\N&lt;ext&gt; and tiles it too. It returns an empty string on success or an
        /// exception message when a folder cannot be created.
        /// </summary>
        public string ImagesForCutting(string originalImagePath, System.Drawing.Size initialSize, System.Drawing.Size[] zoomLevels, string savepath, int baseWidth, bool isPixelWidth, String strProjectName)
        {

            //Get the image path.
            string imagePath = originalImagePath;
            Image sourceImage = System.Drawing.Image.FromFile(imagePath);
            Image fullSizedImageInitial = _1902Images.resizeImage(sourceImage, initialSize);
            sourceImage.Dispose();
            int numberOfColCuts = 0;
            // This is a ceiling division. For 2000 x 1500 at baseWidth 256, it gives 7 columns
            // plus 1 for the 208-pixel remainder (8 columns) and 5 rows plus 1 (6 rows), so 48
            // cuts in total.
            if ((initialSize.Width % baseWidth) > 0)
            {
                numberOfColCuts = fullSizedImageInitial.Width / baseWidth + 1;
            }
            else
            {
                numberOfColCuts = fullSizedImageInitial.Width / baseWidth;
            }
            int numberOfRowCuts = 0;
            if ((initialSize.Height % baseWidth) > 0)
            {
                numberOfRowCuts = fullSizedImageInitial.Height / baseWidth + 1;
            }
            else
            {
                numberOfRowCuts = fullSizedImageInitial.Height / baseWidth;
            }
            int totalCuts = numberOfColCuts * numberOfRowCuts;

            if (!this.xmlSaved)
            {
                // The zoom-level nodes are rebuilt only while xmlSaved is false, which means the
                // first image of a run. Later images reuse those entries.
                this.zoomlevels.RemoveAll();
            }




            //save the Lowest Zoom Level
            if (!this.xmlSaved && this.spnZoomLevel.Value == ZOOM_LEVEL)
                SaveZoomLevelXML("1", "0", initialSize.Height.ToString(), initialSize.Width.ToString(), totalCuts.ToString(), numberOfColCuts.ToString(), numberOfRowCuts.ToString());

            // Start making the zoom levels

            try
            {
                // The highest resolution always goes into folder 7. Backslashes are swapped for
                // Path.DirectorySeparatorChar before any file is touched.
                Directory.CreateDirectory(savepath + "\\7");
            }
            catch (Exception ex)
            {
                return ex.Message;
            }



            imagePath = string.Format("{0}\\7\\7{1}" , savepath, imageExtension);
            fullSizedImageInitial.Save(imagePath.Replace('\\', Path.DirectorySeparatorChar));

            // The top level is tiled only when the zoom spinner equals ZOOM_LEVEL. Passing true
            // keeps 7<ext> on disk as the source for the smaller levels.
            if (this.spnZoomLevel.Value == ZOOM_LEVEL)
            {
                cutImages(baseWidth, imagePath, true);
            }
            this.radProgressBar2.Value1 = radProgressBar2.Minimum;


            if (zoomLevels.Length >= 0)
            {

                // cntr starts at the number of slots and drops by one when the top level was
                // tiled. Each non-empty size then uses folder and level cntr-1. For example, with
                // 2 slots and the top level tiled, the first non-empty size goes into folder 0.
                int cntr = zoomLevels.Length;
                if (this.spnZoomLevel.Value == ZOOM_LEVEL)
                    cntr--;
                foreach (Size zoomDetails in zoomLevels)
                {
                    if (zoomDetails.Width != 0 && zoomDetails.Height != 0)
                    {
                        try
                        {
                            Directory.CreateDirectory(savepath + "\\" + (cntr - 1).ToString());
                        }
                        catch (Exception ex)
                        {
                            return ex.Message;
                        }

                        int lastIndex = imagePath.LastIndexOf("\\");
                        // imagePath still names savepath\7\7<ext>, so basePath is savepath and
                        // every level is resized from the highest-resolution file, not from the
                        // previous level.
                        string basePath = imagePath.Substring(0, imagePath.Substring(0, imagePath.LastIndexOf("\\")).LastIndexOf("\\"));
                        string fileName = imagePath.Substring(lastIndex + 1, imagePath.Length - (lastIndex + 1));
                        string strExt = "";
                        // For the name 7<ext>, strExt comes out as imageExtension unless the file
                        // name has an underscore after its first character.
                        if (fileName.IndexOf('_') > 0)
                        {
                            strExt = fileName.Substring(fileName.IndexOf('_'), fileName.Length - fileName.IndexOf('_'));
                        }
                        else
                            strExt = this.imageExtension;

                        string tempPath = basePath + "\\" + (cntr - 1).ToString() + "\\" + (cntr - 1).ToString() + strExt;
                        Image levelSource = System.Drawing.Image.FromFile(imagePath.Replace('\\', Path.DirectorySeparatorChar));
                        Image fullSizedImage = _1902Images.resizeImage(levelSource, zoomDetails);
                        levelSource.Dispose();

                        fullSizedImage.Save(tempPath.Replace('\\', Path.DirectorySeparatorChar));

                        int x = fullSizedImage.Width / baseWidth;
                        int y = fullSizedImage.Height / baseWidth;

                        if (fullSizedImage.Width % baseWidth > 0)
                            x++;
                        if (fullSizedImage.Height % baseWidth > 0)
                            y++;

                        // The level with cntr equal to 1 becomes a single tile whose side is the
                        // larger dimension. For example, a 400 x 300 image gives baseWidth 400,
                        // and cutImages writes one 400 x 300 tile named _0_0. The changed
                        // baseWidth also applies to any later level in this call.
                        if (cntr == 1)
                        {
                            x = 1;
                            y = 1;
                            baseWidth = ((fullSizedImage.Width > fullSizedImage.Height) ? fullSizedImage.Width : fullSizedImage.Height);
                        }

                        fullSizedImage.Dispose();
                        cutImages(baseWidth, tempPath, false);

                        this.radProgressBar2.Value1 = radProgressBar2.Minimum;
                        // The level's cut count is recorded as x * y, using the ceiling counts
                        // computed above.
                        if (!this.xmlSaved)
                            SaveZoomLevelXML((cntr - 1).ToString(), "0", zoomDetails.Height.ToString(), zoomDetails.Width.ToString(), (x * y).ToString(), x.ToString(), y.ToString());
                        lblStatus2.Text = string.Format(Config.Translation("zoom_level_progress", ""), cntr);
                        cntr--;
                    }
                }
            }
            fullSizedImageInitial.Dispose();

            // The highest-resolution file in folder 7 is removed only after every smaller level
            // has been derived from it.
            File.Delete(imagePath);//Delete the temp file generated

            xmlSaved = true;
            lblStatus.Text = Config.Translation("ready");
            lblStatus2.Text = "";

            return "";

        }

        /// <summary>
        /// Load the images specified by the strings array
        /// </summary>
        /// <param name="files">the list of jpg / tif files</param>        
        /// <param name="dir">where the images is located</param>        
        private void LoadImages(string[] files, string dir)
        {
            // imageCounter counts every existing file examined, whether or not it was accepted.
            int imageCounter = 0;
            radGridView.BeginEdit();
            GridViewDataRowInfo row;

            // Files that do not exist leave null slots in arrFI, and the loop below skips those.
            FileInfo[] arrFI = new FileInfo[files.Length];
            int fileCounter = 0;

            string invalidFiles = string.Empty;
            string invalidDimension = string.Empty;
            string tooBig = string.Empty;

            //load the files into our fileInfo array
            foreach (string file in files)
            {
                // dir and the file name are joined by plain concatenation, so dir must already end
                // with a separator.
                FileInfo fi = new FileInfo(dir + file);
                if (fi.Exists)
                {
                    arrFI[fileCounter++] = fi;
                }
            }

            //if there is rows in the grid, get filesize, width and height 
            //else get it from first file.
            int imgHeight = 0, imgWidth = 0;            
            bool isJPG = false, isTIF = false;            
            // The reference size comes from the first existing grid row. When the grid is empty,
            // the first image taken in this call sets it.
            if (radGridView.Rows.Count > 0)
            {
                //the filepath is stored in the rows' tag                
                string filePath = radGridView.Rows[0].Tag.ToString();
                // The type is detected by searching the lowercased path for the extension text
                // anywhere, so ".tiff" also matches ".tif".
                isJPG = (filePath.ToLower().IndexOf(".jpg") > -1 || filePath.ToLower().IndexOf(".jpeg") > -1);
                isTIF = (filePath.ToLower().IndexOf(".tif") > -1);
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                byte[] the_file_array = new byte[fileStream.Length];
                // The last byte of the buffer is not read, and GetImageDimensions only uses bytes
                // near the header.
                fileStream.Read(the_file_array, 0, the_file_array.Length - 1);
                GetImageDimensions(isJPG, the_file_array, the_file_array.Length, out imgWidth, out imgHeight);
                // When GetImageDimensions returns 0 x 0 (not JFIF, or no baseline frame marker
                // found), the stream is rewound and the image is fully decoded to get its size.
                if (imgWidth == 0 && imgHeight == 0)
                {
                    fileStream.Seek(0, SeekOrigin.Begin);
                    Image pic = System.Drawing.Image.FromStream(fileStream);
                    imgWidth = pic.Width;
                    imgHeight = pic.Height;
                    pic.Dispose();
                }
                fileStream.Close();
                fileStream = null;
            }

            foreach (FileInfo fi in arrFI)
            {
                if (fi != null && fi.Exists)
                {
                    #region check if file is already there
                    //first test whether is already there
                    bool isExist = false;
                    foreach (GridViewDataRowInfo drEx in radGridView.Rows)
                    {
                        // Duplicates are matched on the file name in column 0, so a same-named
                        // file from another folder is also skipped.
                        if (drEx.Cells[0].Value.ToString() == fi.Name)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist) continue;
                    #endregion
                    isJPG = (fi.Name.ToLower().IndexOf(".jpg") > -1 || fi.Name.ToLower().IndexOf(".jpeg") > -1);
                    isTIF = (fi.Name.ToLower().IndexOf(".tif") > -1);
                    if (isJPG || isTIF)
                    {
                        int tempHeight = 0, tempWidth = 0;
                        FileStream fileStream = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
                        byte[] the_file_array = new byte[fileStream.Length];
                        fileStream.Read(the_file_array, 0, the_file_array.Length - 1);
                        GetImageDimensions(isJPG, the_file_array, the_file_array.Length, out tempWidth, out tempHeight);
                        if (tempWidth == 0 && tempHeight == 0)
                        {
                            fileStream.Seek(0, SeekOrigin.Begin);
                            Image pic = System.Drawing.Image.FromStream(fileStream);
                            tempWidth = pic.Width;
                            tempHeight = pic.Height;
                            pic.Dispose();
                        }
                        fileStream.Close();
                        fileStream = null;

                        //if the image is the first image or if the height
                        //and width is the same as previous image
                        if ((imgWidth == 0 && imgHeight == 0) ||
                            (tempWidth == imgWidth && tempHeight == imgHeight))
                        {
                            // maxWidth and maxHeight are size limits held on the form. An image
                            // over either limit is listed as too big and not added.
                            if (tempWidth <= maxWidth && tempHeight <= maxHeight)
                            {
                                row = radGridView.Rows.AddNew();
                                row.Tag = fi.FullName;
                                row.Cells[0].Value = fi.Name;
                                row.Cells[1].Value = string.Format("{0} x {1}", tempWidth, tempHeight);
                                // The size is shown in whole kilobytes. For example, 1,536,000
                                // bytes becomes "1,500 k".
                                row.Cells[2].Value = string.Format("{0:#,##0} k", Convert.ToInt32(fi.Length / 1024));
                                row.Cells[3].Value = string.Format("{0:yyyy-MM-dd HH:mm}", fi.LastAccessTime);
                                // The first accepted image becomes the reference size, so when the
                                // grid started empty, every later file must match it.
                                imgWidth = tempWidth;
                                imgHeight = tempHeight;
                            }
                            else
                            {
                                tooBig = tooBig + string.Format(", {0} ({1} x {2})", fi.Name, tempWidth, tempHeight);                                
                            }
                        }
                        else
                        {
                            //the image dimension is invalid                            
                            invalidDimension = invalidDimension + ", " + fi.Name;
                        }
                    }
                    else
                        invalidFiles = invalidFiles + ", " + fi.Name;

                    imageCounter++;
                }
            }
            radGridView.EndEdit();
            //sort by the file name
            radGridView.Columns[0].SortOrder = RadSortOrder.Ascending;
            this.ToggleRibbonBarItems();
            // Each list is built as ", name" pieces, so Substring(2) removes the leading separator
            // before the text is shown.
            if (tooBig.Length > 0) ShowMessageBox(string.Format(Config.Translation("one_or_more_too_big"), tooBig.Substring(2)), frmMessageBox.MessageBoxType.OK);
            if (invalidDimension.Length > 0) ShowMessageBox(string.Format(Config.Translation("one_or_more_invalid_dimension"), invalidDimension.Substring(2)), frmMessageBox.MessageBoxType.OK);
            if (invalidFiles.Length > 0) ShowMessageBox(string.Format(Config.Translation("one_or_more_invalid_files"), invalidFiles.Substring(2)), frmMessageBox.MessageBoxType.OK);
            invalidFiles = string.Empty;
        }

        /// <summary>
        /// Returns the loaded image, or null if loading fails for any reason. The caller owns the
        /// returned image.
        /// </summary>
        private Image GetThumbnails(string strpath)
        {
            try
            {
                return System.Drawing.Image.FromFile(strpath);
            }
            catch { }
            return null;

        }

        //this function is use to check image dimension 
        private static void GetImageDimensions(bool isJPEG, byte[] data, int data_size, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (isJPEG)
            {
                int pos = 0;

                // Check for valid jpg header (HEX 0xFF 0xD8 0xFF 0xE0 on first line)
                if (data[pos] == 0xFF &&
                    data[pos + 1] == 0xD8 &&
                    data[pos + 2] == 0xFF &&
                    data[pos + 3] == 0xE0)
                {
                    // pos now points at the APP0 length bytes. A segment length counts its own two
                    // bytes, so adding it lands on the next marker.
                    pos += 4;

                    // Check for valid JPG string ("JFIF") (HEX 0x4A 0x46 0x49 0x46 0x00 on 3rd line)
                    if (data[pos + 2] == 'J' &&
                        data[pos + 3] == 'F' &&
                        data[pos + 4] == 'I' &&
                        data[pos + 5] == 'F' &&
                        data[pos + 6] == 0x00)
                    {
                        // Retrieve the block length of the first block since the first block will not contain the size of file
                        int block_length = data[pos] * 256 + data[pos + 1];

                        // Each step jumps over a segment to the next FF marker and then, unless it
                        // is the frame marker, reads that segment's big-endian length. For
                        // example, bytes 00 10 give a length of 16.
                        while (pos < data_size)
                        {
                            // Increase the file index to get to the next block
                            pos += block_length;

                            if (pos >= data_size) return; // Check to protect against segmentation faults

                            if (data[pos] != 0xFF) return; // Check that we are truly at the start of another block

                            if (data[pos + 1] == 0xC0)
                            {
                                // 0xFFC0 is the "Start of frame" marker which contains the file size
                                // The structure of the 0xFFC0 block is quite simple [0xFFC0][ushort length][uchar precision][ushort x][ushort y]
                                height = data[pos + 5] * 256 + data[pos + 6];
                                // In FF C0 00 11 08 05 DC 07 D0, the height is 05 DC = 1500 and
                                // the width is 07 D0 = 2000.
                                width = data[pos + 7] * 256 + data[pos + 8];
                                return;
                            }
                            else
                            {
                                // Skip past the two marker bytes
                                pos += 2;

                                // Read the block length
                                block_length = data[pos] * 256 + data[pos + 1];
                            }
                        }
                    }
                }
            }

        }
    }
}
