/*
 * Exercises the main window's image handling: loading and dropping files, the grid and thumbnail,
 * clearing, the size spinners and zoom levels, cutting into tiles, the settings XML, and a full
 * process and preview run. Most tests run inside Run and open a window with OpenMain. They set up
 * dialog replies with Answer or Choose before the action that needs them, then check the grid, the
 * files written to disk and the Messages list. Private handlers and fields of main are reached by
 * name through Call and Get, so renaming them in main breaks these tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.UI;
using Xunit;
using static RotatingImages.Tests.Ui;

namespace RotatingImages.Tests
{
    public class ImageTests
    {
        /// <summary>
        /// Sorts the file names with an ordinal comparer, so the expected arrays do not depend on
        /// the order the file system lists them in.
        /// </summary>
        private static string[] Files(params string[] folder) =>
            Directory.GetFiles(Path.Combine(folder)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Reads an image's pixel size and disposes the image at once, so the file is not left
        /// locked for later steps.
        /// </summary>
        private static Size SizeOf(params string[] path)
        {
            using (Image image = Image.FromFile(Path.Combine(path)))
            {
                return image.Size;
            }
        }

        [Fact]
        public void LoadImagesFromTheFileDialogListsThemSortedAndSetsTheZoomLevels() => Run(ui =>
        {
            main form = ui.OpenMain();
            // Both photos are 800 by 600 and are passed to the dialog with b before a, so the
            // sorted order in the grid is what the test checks.
            string b = ui.Photo("b.jpg", 800, 600), a = ui.Photo("a.jpg", 800, 600);
            ui.Choose(string.Format("\"{0}\" \"{1}\"", b, a));
            // The ribbon command at tab 0, chunk 1, button 0 loads the files chosen above.
            Click(Command(form, 0, 1, 0));

            FileInfo file = new FileInfo(a);
            GridViewDataRowInfo first = Get<RadGridView>(form, "radGridView").Rows[0];
            // The cells are the name, the size with a lower-case x, the length in whole kilobytes
            // (integer division) and the last access time to the minute.
            Assert.Equal(new object[] { "a.jpg", "800 x 600", file.Length / 1024 + " k", file.LastAccessTime.ToString("yyyy-MM-dd HH:mm") }, first.Cells.Select(c => c.Value));
            // The row's Tag keeps the full path, while the Name cell keeps only the file name.
            Assert.Equal(a, first.Tag);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Names(form));
            // Two zoom levels are expected: level 2 at the image's full 800 by 600, and level 1 at
            // 400 by 300, which is the default 400 viewport at the same 4:3 aspect.
            Assert.Equal(new[] { "2         800 X 600", "1         400 X 300" }, Levels(form));
            Assert.Empty(ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void DroppedJpegAndTiffImagesAreListedLikeLoadedOnes() => Run(ui =>
        {
            main form = ui.OpenMain();
            string tif = Path.Combine(ui.Folder, "c.tif");
            using (Bitmap bitmap = new Bitmap(640, 480))
            {
                bitmap.Save(tif, ImageFormat.Tiff);
            }
            // The upper-case extension checks that the JPEG is recognised regardless of letter
            // case.
            string jpg = ui.Photo("b.JPG", 640, 480);
            // Another program holding the first file open for reading only does not stop either read.
            using (File.Open(jpg, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Drop(form, jpg);
                Drop(form, tif);
            }

            Assert.Equal(new[] { "b.JPG", "c.tif" }, Names(form));
            Assert.Equal("640 x 480", Get<RadGridView>(form, "radGridView").Rows[1].Cells[1].Value);
            // The 640 by 480 images give level 2 at full size and level 1 at the 400 by 300
            // viewport.
            Assert.Equal(new[] { "2         640 X 480", "1         400 X 300" }, Levels(form));
            Assert.Empty(ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void SelectingOneRowShowsItsThumbnail100PixelsWide() => Run(ui =>
        {
            main form = ui.OpenMain();
            Drop(form, ui.Photo("a.jpg", 800, 600), ui.Photo("b.jpg", 800, 600));
            PictureBox picture = Get<PictureBox>(form, "picView");
            // No thumbnail is shown until a row is selected.
            Assert.False(picture.Visible);

            Get<RadGridView>(form, "radGridView").Items[1].Selected = true;
            Assert.True(picture.Visible);
            // 800 by 600 scaled to 100 pixels wide keeps the 4:3 aspect: 600 × 100 / 800 = 75.
            Assert.Equal(new Size(100, 75), picture.Image.Size);
            form.Dispose();
        });

        [Fact]
        public void ClearRemovesTheSelectedRowsOrAllAfterAQuestion() => Run(ui =>
        {
            main form = ui.OpenMain();
            Drop(form, ui.Photo("a.jpg", 640, 480), ui.Photo("b.jpg", 640, 480), ui.Photo("c.jpg", 640, 480));
            Get<RadGridView>(form, "radGridView").Items[1].Selected = true;
            // Three replies, one for each Clear_Click below: yes to removing the selected row, no
            // to the first clear-all, and yes to the second.
            ui.Answer(true, false, true);

            Call(form, "Clear_Click", form, EventArgs.Empty);
            // With row 1 selected, only b.jpg is removed.
            Assert.Equal(new[] { "a.jpg", "c.jpg" }, Names(form));
            Call(form, "Clear_Click", form, EventArgs.Empty);
            // With no row selected, the second call asks about clearing all images, and the no
            // reply keeps both rows.
            Assert.Equal(2, Names(form).Length);
            Call(form, "Clear_Click", form, EventArgs.Empty);
            Assert.Empty(Names(form));
            Assert.Equal(new[] { T("confirm_clear_selected_images"), T("confirm_clear_images"), T("confirm_clear_images") }, ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void ProcessTilesEachImageWritesSettingsAndCopiesThePage() => Run(ui =>
        {
            main form = ui.OpenMain();
            Get<RadTextBox>(form, "txtProject").Text = "Shoe";
            Drop(form, ui.Photo("a.jpg", 600, 450), ui.Photo("b.jpg", 600, 450));
            // Output for a project goes to a folder named after it under ui.Output.
            string output = Path.Combine(ui.Output, "Shoe");
            // Declining to overwrite another project of that name stops the run before any output.
            Directory.CreateDirectory(Path.Combine(ui.Projects, "Shoe"));
            // The first run uses two replies (yes to process, no to overwrite the existing Shoe
            // project) and writes nothing. The second run uses the remaining three, so five
            // messages are recorded in all.
            ui.Answer(true, false, true, true, true);
            Click(Command(form, 0, 1, 2));
            Assert.False(Directory.Exists(output));
            Click(Command(form, 0, 1, 2));

            foreach (string image in new[] { "0", "1" })
            {
                // A 600 by 450 image cut at 256 gives 3 columns (256, 256, 88) by 2 rows (256,
                // 194), which makes six tiles in folder 7.
                Assert.Equal(new[] { "7_0_0.jpg", "7_0_1.jpg", "7_1_0.jpg", "7_1_1.jpg", "7_2_0.jpg", "7_2_1.jpg" }, Files(output, "images", image, "7"));
                // Folder 0 holds the smallest level as a single tile.
                Assert.Equal(new[] { "0_0_0.jpg" }, Files(output, "images", image, "0"));
            }
            XmlDocument settings = new XmlDocument();
            settings.Load(Path.Combine(output, "settings.xml"));
            Assert.Equal("2", settings.SelectSingleNode("/workFlow/rotate/@totalImages").Value);
            // The zoom levels are listed from the highest level down.
            Assert.Equal(new[] { "1", "0" }, settings.SelectNodes("//zoomLevel/@level").Cast<XmlNode>().Select(n => n.Value));
            string html = File.ReadAllText(Path.Combine(output, "Shoe.html"));
            // The page's viewer takes the default 400 by 300 viewport.
            Assert.Contains("width:400px;height:300px", html);
            // No template placeholder ending in _value} may be left in the page.
            Assert.DoesNotContain("_value}", html);
            Assert.True(File.Exists(Path.Combine(output, "scripts", "viewer.js")) && File.Exists(Path.Combine(output, "workflow.swf")));
            Assert.Single(Directory.GetFiles(Path.Combine(ui.Projects, "Shoe"), "Shoe_*.wf3d"));
            Assert.Equal(T("confirm_process_images"), ui.Messages[0]);
            // The finished message has two numbers filled in. The pattern turns the escaped {0}
            // and {1} into \d+ so that any counts match.
            Assert.Matches("^" + Regex.Escape(T("processing_finished")).Replace(@"\{0}", @"\d+").Replace(@"\{1}", @"\d+") + "$", ui.Messages[4]);
            form.Dispose();
        });

        [Fact]
        public void PreviewShowsThePageAndHandsPageAndFolderToTheDesktop() => Run(ui =>
        {
            // The desktop's opener, which Mono looks for on PATH: it writes down what it is given.
            string bin = Directory.CreateDirectory(Path.Combine(ui.Folder, "bin")).FullName, opened = Path.Combine(ui.Folder, "opened.txt");
            // The script appends each argument it is given on its own line, so the test can read
            // back what was opened, in order.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The bin folder is put first on PATH so this script is found before any real opener,
            // and PATH is restored in the finally block.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                main form = ui.OpenMain();
                Get<RadTextBox>(form, "txtProject").Text = "Shoe";
                Drop(form, ui.Photo("a.jpg", 600, 450));
                // The two replies cover the process confirmation and its finished message.
                ui.Answer(true, true);
                Click(Command(form, 0, 1, 2));

                // Preview switches to the third tab, which holds the web browser.
                Click(Command(form, 2, 0, 0));
                Assert.Equal(2, Get<RadTabStrip>(form, "radTabStrip1").SelectedIndex);
                Assert.True(Get<WebBrowser>(form, "webBrowser").Visible);
                Click(Command(form, 2, 0, 1));
                // The opener runs as a separate process, so the test polls for up to 50 × 100 ms,
                // five seconds, until two lines have been written.
                for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // Trailing slashes are trimmed because the folder may be handed over with one.
                Assert.Equal(new[] { Path.Combine(ui.Output, "Shoe", "Shoe.html"), Path.Combine(ui.Output, "Shoe") }, File.ReadAllLines(opened).Select(l => l.TrimEnd('/')));
                form.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        });

        /// <summary>
        /// Invokes the private static GetImageDimensions through reflection. The two integer slots
        /// at positions 3 and 4 receive the by-reference results, which reflection copies back into
        /// args, and they are returned as width then height.
        /// </summary>
        private static int[] Dimensions(bool isJpeg, byte[] data)
        {
            object[] args = { isJpeg, data, data.Length, 0, 0 };
            typeof(main).GetMethod("GetImageDimensions", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            return new[] { (int)args[3], (int)args[4] };
        }

        [Fact]
        public void JpegHeaderScanReadsTheFrameSizeOnlyFromJfifFiles()
        {
            // JFIF block, a quantisation block, then the frame: precision 8, height 123, width 321.
            byte[] jfif = { 0xFF, 0xD8, 0xFF, 0xE0, 0, 16, 74, 70, 73, 70, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0,
                            0xFF, 0xDB, 0, 4, 0, 0, 0xFF, 0xC0, 0, 17, 8, 0, 123, 1, 65, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            // The result comes back as width then height, the reverse of the order in the frame.
            Assert.Equal(new[] { 321, 123 }, Dimensions(true, jfif));
            // A real JPEG written by Photo is read the same way.
            Run(ui => Assert.Equal(new[] { 640, 480 }, Dimensions(true, File.ReadAllBytes(ui.Photo("a.jpg", 640, 480)))));
            // With the JPEG flag off, the scan reads nothing and both values stay 0.
            Assert.Equal(new[] { 0, 0 }, Dimensions(false, jfif));
            byte[] exif = (byte[])jfif.Clone(), notAMarker = (byte[])jfif.Clone();
            exif[3] = 0xE1;
            notAMarker[26] = 0;
            // The exif copy changes the first block's marker, notAMarker breaks a marker byte, and
            // the 24-byte copy ends before the frame. Each case leaves both values at 0.
            Assert.Equal(new[] { 0, 0 }, Dimensions(true, exif));
            Assert.Equal(new[] { 0, 0 }, Dimensions(true, notAMarker));
            Assert.Equal(new[] { 0, 0 }, Dimensions(true, jfif.Take(24).ToArray()));
        }

        [Fact]
        public void LoadImagesRefusesTooBigOtherSizedAndNonImageFilesAndTooManyFiles() => Run(ui =>
        {
            main form = ui.OpenMain();
            string notes = Path.Combine(ui.Folder, "notes.txt");
            File.WriteAllText(notes, "not an image");
            // Five replies, one for each message expected below.
            ui.Answer(true, true, true, true, true);

            // The first file dropped sets the expected size, so 640 by 480 is accepted. Here 2001
            // wide is refused as too big, 320 by 240 as a different size, and the text file as not
            // an image.
            Drop(form, ui.Photo("big.jpg", 2001, 50), ui.Photo("a.jpg", 640, 480), ui.Photo("small.jpg", 320, 240), notes);
            // These 25 paths are never created: the batch is refused for its count alone, which is
            // above 24.
            Drop(form, Enumerable.Range(0, 25).Select(i => Path.Combine(ui.Folder, i + ".jpg")).ToArray());
            // A single invalid file gets its own message rather than the list form.
            Drop(form, notes);

            Assert.Equal(new[] { "a.jpg" }, Names(form));
            Assert.Equal(new[]
            {
                string.Format(T("one_or_more_too_big"), "big.jpg (2001 x 50)"),
                string.Format(T("one_or_more_invalid_dimension"), "small.jpg"),
                string.Format(T("one_or_more_invalid_files"), "notes.txt"),
                T("err_max_24_images") + " " + T("err_purchase_full_version"),
                T("invalid_file"),
            }, ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void CutImagesNamesTilesByColumnAndRowWithSmallerRemainders() => Run(ui =>
        {
            main form = ui.OpenMain();
            string first = Path.Combine(Directory.CreateDirectory(Path.Combine(ui.Folder, "7")).FullName, "7.jpg");
            // Each source image sits in a folder named after it, because the tiles are written
            // beside it.
            string other = Path.Combine(Directory.CreateDirectory(Path.Combine(ui.Folder, "8")).FullName, "8.jpg");
            File.Move(ui.Photo("x.jpg", 600, 450), first);
            File.Move(ui.Photo("y.jpg", 512, 256), other);

            // 600 by 450 cut at 256 gives columns 256, 256, 88 and rows 256, 194. Tiles are named
            // 7_column_row, so 7_2_0 is 88 by 256.
            Call(form, "cutImages", 256, first, true);
            // With false, the source 8.jpg is not kept, while 7.jpg, cut with true, is. The 512 by
            // 256 image gives exactly two columns of one row.
            Call(form, "cutImages", 256, other, false);

            string[] tiles = { "7_0_0.jpg", "7_0_1.jpg", "7_1_0.jpg", "7_1_1.jpg", "7_2_0.jpg", "7_2_1.jpg" };
            Assert.Equal(new[] { "7.jpg" }.Concat(tiles), Files(ui.Folder, "7"));
            Assert.Equal(new[] { new Size(256, 256), new Size(256, 194), new Size(256, 256), new Size(256, 194), new Size(88, 256), new Size(88, 194) },
                tiles.Select(t => SizeOf(ui.Folder, "7", t)));
            Assert.Equal(new[] { "8_0_0.jpg", "8_1_0.jpg" }, Files(ui.Folder, "8"));
            form.Dispose();
        });

        [Fact]
        public void ImagesForCuttingMakesAFolderPerZoomLevelAndDescribesThemOnce() => Run(ui =>
        {
            main form = ui.OpenMain();
            string save = Path.Combine(ui.Folder, "images", "0");
            // The Size.Empty level produces no folder: only 0 and 7 are expected.
            Size[] levels = { new Size(320, 240), Size.Empty };
            Call(form, "ImagesForCutting", ui.Photo("a.jpg", 800, 600), new Size(700, 525), levels, save, 256, false, "P");
            // A second image with the same levels must not add to the zoomlevels description.
            Call(form, "ImagesForCutting", ui.Photo("b.jpg", 800, 600), new Size(700, 525), levels, Path.Combine(ui.Folder, "images", "1"), 256, false, "P");

            Assert.Equal(new[] { "0", "7" }, Directory.GetDirectories(save).Select(Path.GetFileName).OrderBy(n => n));
            // 700 by 525 cut at 256 gives 3 by 3 tiles, with a last column of 700 − 512 = 188 and
            // a last row of 525 − 512 = 13.
            Assert.Equal(9, Files(save, "7").Length);
            Assert.Equal(new Size(188, 13), SizeOf(save, "7", "7_2_2.jpg"));
            Assert.Equal(new[] { "0_0_0.jpg" }, Files(save, "0"));
            Assert.Equal(new Size(320, 240), SizeOf(save, "0", "0_0_0.jpg"));
            // The 700 by 525 size is level 1 and the 320 by 240 level is level 0, each described
            // once even after two images.
            Assert.Equal("<zoomLevels><zoomLevel level=\"1\" x=\"0\" height=\"525\" width=\"700\" totalCuts=\"9\" horizontalCuts=\"3\" verticalCuts=\"3\" />"
                + "<zoomLevel level=\"0\" x=\"0\" height=\"240\" width=\"320\" totalCuts=\"1\" horizontalCuts=\"1\" verticalCuts=\"1\" /></zoomLevels>",
                Get<XmlNode>(form, "zoomlevels").OuterXml);
            form.Dispose();
        });

        [Fact]
        public void SettingsXmlHoldsTheViewportLessOneBackgroundRotationAndTileWidth() => Run(ui =>
        {
            main form = ui.OpenMain();
            Get<RadRadioButton>(form, "radRadioColor").IsChecked = true;
            Get<PictureBox>(form, "picColor").BackColor = Color.FromArgb(0x12, 0xAB, 0x34);
            Call(form, "SaveSettingsXML", new Size(400, 300), 3, 200, "CW");
            // Calling twice must rebuild the document rather than append a second workFlow.
            Call(form, "SaveSettingsXML", new Size(400, 300), 3, 200, "CW");
            XmlDocument doc = Get<XmlDocument>(form, "doc");
            // The 400 by 300 viewport is written as 399 by 299, and the picked colour is written
            // as #12AB34.
            Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><workFlow key=\"F002D25F-04B0-4dfa-A697-198F531460D8\"><viewPort height=\"299\" width=\"399\" />"
                + "<background color=\"#12AB34\" type=\"color\" /><preLoader src=\"loader.swf\" /><rotate totalImages=\"3\" orientation=\"CW\" />"
                + "<cuttingDimension width=\"200\" /><zoomLevels /></workFlow>", doc.OuterXml);

            Get<RadRadioButton>(form, "radRadioImage").IsChecked = true;
            Call(form, "SaveSettingsXML", new Size(400, 300), 3, 200, "CCW");
            // With the image background, no colour attribute is written.
            Assert.Equal("<background type=\"image\" />", doc.SelectSingleNode("/workFlow/background").OuterXml);
            form.Dispose();
        });

        [Fact]
        public void SpinnersKeepYToTheAspectXWithinTheImageWidthAndNotBelowTheViewport() => Run(ui =>
        {
            main form = ui.OpenMain();
            RadSpinEditor x = Get<RadSpinEditor>(form, "spnHighestResolutionX"), y = Get<RadSpinEditor>(form, "spnHighestResolutionY");
            RadSpinEditor viewX = Get<RadSpinEditor>(form, "spnViewPortX"), viewY = Get<RadSpinEditor>(form, "spnViewPortY");
            // A check before the program's handler of X: one that sets X back and forth without
            // end fails the test instead of overflowing the stack of the test process.
            EventHandler program = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "spnHighestResolutionX_ValueChanged");
            int depth = 0;
            // The program's handler is removed and re-added between two counters, so the depth
            // check runs before it and the decrement after it.
            x.ValueChanged -= program;
            x.ValueChanged += (s, e) => Assert.True(++depth < 50, "spnHighestResolutionX_ValueChanged sets X back and forth without end");
            x.ValueChanged += program;
            x.ValueChanged += (s, e) => depth--;

            x.Value = 5000;
            // With no image loaded, X takes any value.
            Assert.Equal(5000m, x.Value);
            Drop(form, ui.Photo("a.jpg", 800, 600));
            // Dropping an 800 by 600 image sets X and Y to its size.
            Assert.Equal(new[] { 800m, 600m }, new[] { x.Value, y.Value });
            x.Value = 700;
            // Y follows the image's aspect: 700 × 600 / 800 = 525.
            Assert.Equal(525m, y.Value);
            x.Value = 100;
            // 100 is below the 400 viewport, so X is raised to 400 and Y becomes 300.
            Assert.Equal(new[] { 400m, 300m }, new[] { x.Value, y.Value });
            viewX.Value = 640;
            // The viewport height follows the same 4:3 aspect: 640 × 0.75 = 480.
            Assert.Equal(480m, viewY.Value);
            x.Value = 500;
            // X may not fall below the new 640 viewport.
            Assert.Equal(640m, x.Value);
            Assert.Equal(new[] { "2         800 X 600", "1         640 X 480" }, Levels(form));

            // Images narrower than the viewport (400 by default): X cannot keep both bounds.
            ui.Answer(true);
            // The reply answers New_Click's question, so the form is cleared before the narrow
            // image is dropped.
            Call(form, "New_Click", form, EventArgs.Empty);
            Drop(form, ui.Photo("narrow.jpg", 320, 240));
            // The narrow image is still listed once, and the depth guard above has held.
            Assert.Single(Names(form));
            form.Dispose();
        });
    }
}
