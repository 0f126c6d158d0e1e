/*
 * Drives the program's forms as a user would: Program.Main with its splash, the options dialog
 * saving to the registry, the ribbon's clipboard commands, the about tab, refused registration,
 * exit confirmation and translated texts. Each test runs through Ui.Run, which gives it fresh
 * temporary folders, blanks registry defaults and answers message boxes and dialogs from queues.
 * Answer and Choose must therefore be called in the order the boxes and dialogs appear. Tests
 * dispose their forms at the end, so the next test starts with no open main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static RotatingImages.Tests.Ui;

namespace RotatingImages.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramMainShowsTheSplashThenTheReadyMainWindow() => Ui.Run(ui =>
        {
            ResetSplash();
            // Main is a non-public static method, so it is found by reflection. It runs on a
            // thread of its own because the loop below must poll while Main is still running.
            Thread program = new Thread(() => typeof(main).Assembly.GetType("RotatingImages.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            main form = null;
            string status = null;
            // Polls up to 200 times at 100 ms, about 20 seconds, until the status label reads
            // "Ready".
            for (int i = 0; i < 200 && status != "Ready"; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<main>().FirstOrDefault();
                // The form belongs to the program thread, so its label is read through Invoke, and
                // Invoke needs a created handle.
                if (form != null && form.IsHandleCreated)
                {
                    status = (string)form.Invoke((Func<string>)(() => Ui.Get<RadLabelElement>(form, "lblStatus").Text));
                }
            }
            Assert.Equal("Ready", status);
            // The Yes is queued before the close, so the exit question is answered and Main can
            // return within the join timeout.
            ui.Answer(true);
            form.BeginInvoke((MethodInvoker)form.Close);
            Assert.True(program.Join(TimeSpan.FromSeconds(20)));
            Assert.Contains("Do you want to exit?", ui.Messages);
        });

        [Fact]
        public void OptionsShowTheSettingsAndSaveThemAfterAskingOrSayWhyNot() => Ui.Run(ui =>
        {
            // Set before the form is created so that it loads them. The blanked resolution and
            // view port show the defaults asserted below, 4000 and 400.
            General.setRegistryValue("BaseWidth", "120");
            General.setRegistryValue("DefaultBackground", "#12AB34");
            frm_options options = new frm_options();
            options.Show();
            Func<string, Control> control = name => Find<Control>(options, name);
            Assert.Equal(new[] { ui.Output, ui.Projects }, new[] { "txtOutputPath", "txtWorkingDirectory" }.Select(n => control(n).Text));
            Assert.Equal(new[] { 4000m, 400m, 120m }, new[] { "spnResolution", "spnViewPort", "spnBaseWidth" }.Select(n => ((RadSpinEditor)control(n)).Value));
            // Compared through ToArgb because Color equality also compares whether a colour is
            // named.
            Assert.Equal(Color.FromArgb(0x12, 0xAB, 0x34).ToArgb(), control("picColor").BackColor.ToArgb());

            // Photo creates a file, so this output path lies inside a file. Save writes the error
            // into rtbErr and leaves the dialog open.
            control("txtOutputPath").Text = Path.Combine(ui.Photo("file.jpg", 8, 8), "Output");
            ((Button)control("btnSave")).PerformClick();
            Assert.Equal("* " + T("err_output_dir_not_found") + "\n", control("rtbErr").Text);

            // The output folder does not exist yet. The save creates it, as asserted below, while
            // the working folder already exists.
            string output = Path.Combine(ui.Folder, "New Output"), working = Directory.CreateDirectory(Path.Combine(ui.Folder, "Work")).FullName;
            control("txtOutputPath").Text = output;
            // Queued before the click because the folder dialog is modal, and the watcher thread
            // fills it from the queue.
            ui.Choose(working);
            ((Button)control("btnBrowseWorkingDirectory")).PerformClick();
            ((RadSpinEditor)control("spnResolution")).Value = 1500;
            ((RadRadioButton)control("radRadioCCW")).IsChecked = true;
            ((Button)control("btnClear")).PerformClick();
            // Clear sets the background to transparent before a colour is picked.
            Assert.Equal(Color.Transparent, control("picColor").BackColor);
            ui.Choose(Color.FromArgb(0x65, 0x43, 0x21));
            ((Button)control("btnSelectColor")).PerformClick();
            // The Yes goes to the confirm-save box, whose text is checked at the end.
            ui.Answer(true);
            ((Button)control("btnSave")).PerformClick();

            Assert.True(options.IsDisposed);
            Assert.True(Directory.Exists(output));
            // Zoom level "2" and prompt "false" are never touched here. The view port and base
            // width keep their loaded values, and "CCW" comes from the radio button.
            Assert.Equal(new[] { output, working, "1500", "400", "120", "2", "false", "#654321", "CCW" },
                new[] { "OutputDirectory", "WorkingDirectory", "HighestResolution", "ViewPort", "BaseWidth", "ZoomLevel", "ShowZoomLevelPrompt", "DefaultBackground", "DefaultImageOrientation" }.Select(General.getRegistryValue));
            // Only one box appears during the whole test: the earlier path error went to rtbErr,
            // not a message box.
            Assert.Equal(new[] { T("update_registry") }, ui.Messages);
        });

        [Fact]
        public void CutCopyAndPasteWorkOnTheLastFocusedTextBox() => Ui.Run(ui =>
        {
            main form = ui.OpenMain();
            RadTextBox text = Get<RadTextBox>(form, "txtProject");
            text.Text = "Shoe box";
            // Focuses the text box, selects, then moves focus to the ribbon. The command must
            // therefore act on the last focused text box, not the focused control. DoEvents lets
            // the focus events run.
            Action<int, int> select = (start, length) =>
            {
                text.Focus();
                text.Select(start, length);
                Get<RadRibbonBar>(form, "radRibbonBar").Focus();
                Application.DoEvents();
            };

            // Selects "box" in "Shoe box". Item 1 of the clipboard chunk is copy, which leaves the
            // text unchanged.
            select(5, 3);
            Click(Command(form, 0, 0, 1));
            Assert.Equal(new[] { "box", "Shoe box" }, new[] { Clipboard.GetText(), text.Text });
            // Cutting "Shoe " (start 0, length 5) leaves "box".
            select(0, 5);
            Click(Command(form, 0, 0, 0));
            Assert.Equal(new[] { "Shoe ", "box" }, new[] { Clipboard.GetText(), text.Text });
            // Caret at 3 with an empty selection, so pasting "Shoe " after "box" gives "boxShoe ".
            select(3, 0);
            Click(Command(form, 0, 0, 2));
            Assert.Equal("boxShoe ", text.Text);
            form.Dispose();
        });

        [Fact]
        public void AboutTabShowsProductVersionCopyrightAndDescriptionWithoutRegister() => Ui.Run(ui =>
        {
            main form = ui.OpenMain();
            // The fourth command tab, index 3, is selected through its tab page's parent
            // TabControl.
            TabItem about = Get<RadRibbonBar>(form, "radRibbonBar").CommandTabs[3].Tab;
            ((TabControl)about.Parent).SelectedTab = about;
            Assert.Equal(3, Get<RadTabStrip>(form, "radTabStrip1").SelectedIndex);
            // The description is split on CRLF with empty lines dropped. The version comes from
            // the assembly.
            Assert.Equal(new[] { "RotatingImages", "Version " + typeof(main).Assembly.GetName().Version, "Copyright © RotatingImages 2026", "Builds a rotating, zoomable web view from a series of photos of an object." },
                Get<TextBox>(form, "textBoxDescription").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            Assert.True(Get<TabPage>(form, "tabItem4").Visible);
            Assert.False(Get<RadButton>(form, "btnRegister").Visible);
            form.Dispose();
        });

        [Fact]
        public void RegistrationRefusesAKeyTheLicenceLibraryRejects() => Ui.Run(ui =>
        {
            // The manual-register mode keeps the dialog open after a refused key and leaves the
            // status NotSet.
            Registration registration = new Registration { Mode = Registration.RegMode.ManualRegister };
            registration.Show();
            Assert.Equal(string.Format(T("application_manual_register"), General.AssemblyProduct), Get<TextBox>(registration, "lblMessage").Text);
            Get<RadTextBox>(registration, "txtRegistrationKey").Text = "ABCD-EFGH-IJKL";
            ui.Answer(true);
            Get<RadButton>(registration, "btnRegister").PerformClick();

            Assert.Equal(new[] { string.Format(T("registration_failed"), General.AssemblyProduct) }, ui.Messages);
            Assert.Equal(Registration.RegistrationStatus.NotSet, registration.Status);
            Assert.Equal("", General.ReadSerialNumber());
            Assert.True(registration.Visible);
            registration.Dispose();
        });

        [Fact]
        public void CloseAndExitAskFirst() => Ui.Run(ui =>
        {
            main form = ui.OpenMain();
            // The first No refuses the plain close, so the form stays visible. The Yes then
            // answers the exit item in the start menu's bottom strip.
            ui.Answer(false, true);
            form.Close();
            Assert.True(form.Visible);
            Click(Get<RadRibbonBar>(form, "radRibbonBar").StartMenuBottomStrip[1]);
            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { T("confirm_exit"), T("confirm_exit") }, ui.Messages);
        });

        /// <summary>
        /// Gives the control's own text, then every descendant's text, depth first.
        /// </summary>
        private static IEnumerable<string> Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }

        [Fact]
        public void TextsComeFromTheLanguageFile() => Ui.Run(ui =>
        {
            main form = ui.OpenMain();
            RadRibbonBar ribbon = Get<RadRibbonBar>(form, "radRibbonBar");
            // Flattens every command tab into each chunk followed by its items. The first six are
            // the clipboard chunk with cut, copy and paste, then the processing chunk and its
            // first item.
            IEnumerable<RadItem> chunks = ribbon.CommandTabs.SelectMany(t => t.Items).SelectMany(c => new[] { c }.Concat(((RadRibbonBarChunk)c).Items));
            Assert.Equal(new[] { T("project"), T("images"), T("preview") }, new[] { "tabItem1", "tabItem2", "tabItem3" }.Select(n => Get<TabPage>(form, n).Text));
            Assert.Equal(new[] { "project", "image_processing", "view", "about" }.Select(T), ribbon.CommandTabs.Select(t => t.Tab.Text));
            Assert.Equal(new[] { "clipboard", "cut", "copy", "paste", "processing", "load_images" }.Select(T), chunks.Take(6).Select(i => i.Text));
            // The first four start menu items plus the bottom strip's options and exit. Each is
            // formatted with "&" as its accelerator marker.
            Assert.Equal(new[] { "new_project", "open_project", "save_project", "saveas_project", "options", "exit" }.Select(k => string.Format(T(k), "&")),
                ribbon.StartMenuItems.Take(4).Concat(ribbon.StartMenuBottomStrip).Select(i => i.Text));
            Assert.Equal(new[] { "filename", "dimensions", "size", "last_accessed" }.Select(T), Get<ListView>(form, "radGridView").Columns.Cast<ColumnHeader>().Select(c => c.Text));

            // Collects every key in Language.xml. A missing translation falls back to its key, so
            // any visible text or tooltip equal to a key means a lookup failed.
            HashSet<string> keys = new HashSet<string>(XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml")).Descendants("text").Select(t => (string)t.Attribute("key")));
            IEnumerable<RadItem> items = chunks.Concat(ribbon.StartMenuItems).Concat(ribbon.StartMenuBottomStrip).Concat(ribbon.StartMenuRightColumnItems).Concat(ribbon.QuickAccessToolBarItems);
            Assert.DoesNotContain(Texts(form).Concat(items.SelectMany(i => new[] { i.Text, i.ToolTipText })), keys.Contains);
            form.Dispose();
        });
    }
}
