/*
 * Drives the project workflow of the main window: new, save, save as, rename, open, the
 * recent-projects list and the project settings written to the .wf3d file. Projects are built with
 * Project from a name and dropped 640 by 480 photos. They are saved through the quick access
 * toolbar, the start menu, keyboard shortcuts or the click handlers called by name. The saved file
 * is then read back through General's XML helpers, and the recent list through the registry values
 * RecentProjects1 to RecentProjects9. Replies to the program's questions are set up with Answer or
 * Choose before each action, and the Messages list is checked against the localised texts from T.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using static RotatingImages.Tests.Ui;

namespace RotatingImages.Tests
{
    public class ProjectTests
    {
        private static RadRibbonBar Ribbon(main form) => Get<RadRibbonBar>(form, "radRibbonBar");
        /// <summary>
        /// Quick access buttons are looked up in the collection by name.
        /// </summary>
        private static void Quick(main form, string button) => Click(Ribbon(form).QuickAccessToolBarItems[button]);
        /// <summary>
        /// Reads a single element's value from a saved project file.
        /// </summary>
        private static string Value(string file, string element) => new General().getXMLValue(file, element);
        private static decimal[] Spinners(main form, params string[] names) => names.Select(n => Get<RadSpinEditor>(form, n).Value).ToArray();

        /// <summary>The one project file saved under that name, its path written as the program writes it.</summary>
        private static string Saved(Ui ui, string name) =>
            ui.Projects + "\\" + name + "\\" + Path.GetFileName(Assert.Single(Directory.GetFiles(Path.Combine(ui.Projects, name), name + "_*.wf3d")));

        /// <summary>
        /// The recent list has nine registry slots, numbered from 1.
        /// </summary>
        private static string[] Recent() => Enumerable.Range(1, 9).Select(i => General.getRegistryValue("RecentProjects" + i)).ToArray();

        /// <summary>The main window with a project of that name and those dropped images.</summary>
        private static main Project(Ui ui, string name, params string[] images)
        {
            main form = ui.OpenMain();
            Get<RadTextBox>(form, "txtProject").Text = name;
            Drop(form, images.Select(i => ui.Photo(i, 640, 480)).ToArray());
            return form;
        }

        [Fact]
        public void NewProjectAsksThenClearsTheFormAndReloadsTheDefaults() => Run(ui =>
        {
            // These registry values are the defaults that New must restore.
            General.setRegistryValue("HighestResolution", "3000");
            General.setRegistryValue("ViewPort", "500");
            main form = Project(ui, "Old", "a.jpg");
            // No to the first New leaves the project as it is; yes to the second clears it.
            ui.Answer(false, true);

            Quick(form, "btnNew");
            Assert.Equal("Old", Get<RadTextBox>(form, "txtProject").Text);
            Quick(form, "btnNew");
            Assert.Equal(new[] { T("create_saveproject"), T("create_saveproject") }, ui.Messages);
            Assert.Equal("", Get<RadTextBox>(form, "txtProject").Text);
            Assert.Empty(Names(form));
            // The spinners go back to the registry values set above, not to the project's image
            // size.
            Assert.Equal(new[] { 3000m, 500m }, Spinners(form, "spnHighestResolutionX", "spnViewPortX"));
            Assert.Empty(Levels(form));
            form.Dispose();
        });

        [Fact]
        public void ProjectSettingsAreSavedWithTheProject() => Run(ui =>
        {
            main form = ui.OpenMain();
            Get<RadTextBox>(form, "txtProject").Text = "Vase";
            Drop(form, ui.Photo("a.jpg", 800, 600));
            Get<RadTabStrip>(form, "radTabStrip1").SelectedIndex = 0;
            Get<RadSpinEditor>(form, "spnHighestResolutionX").Value = 700;
            // The viewport height follows at 4:3, giving the 240 checked below.
            Get<RadSpinEditor>(form, "spnViewPortX").Value = 320;
            ui.Answer(true, true);
            // A base width of 150 raises the warning_basewidth message, answered by the first
            // reply.
            Get<RadSpinEditor>(form, "spnBaseWidth").Value = 150;
            Get<RadRadioButton>(form, "radRadioColor").IsChecked = true;
            ui.Choose(Color.FromArgb(0x12, 0xAB, 0x34));
            Get<RadButton>(form, "btnSelectColor").PerformClick();
            Get<RadRadioButton>(form, "radRadioCW").IsChecked = true;

            Click(Ribbon(form).StartMenuItems["mnuSave"]);
            string file = Saved(ui, "Vase");
            // The background is stored as hex without the hash sign, and the original image size
            // is kept next to the chosen 700 width.
            Assert.Equal(new[] { "700", "320", "240", "150", "12AB34", "CW", "800", "600" },
                new[] { "imagewidth", "viewportwidth", "viewportheight", "basewidth", "background", "rotateorientation", "originalimagewidth", "originalimageheight" }.Select(e => Value(file, e)));
            // The height is compared as a number, so the exact text written for 525 does not
            // matter.
            Assert.Equal(525m, decimal.Parse(Value(file, "imageheight")));
            Assert.Equal(new[] { T("warning_basewidth"), T("project_saved") }, ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void SaveWritesTheProjectListsItAsRecentAndMovesItWhenRenamed() => Run(ui =>
        {
            main form = Project(ui, "Cup", "a.jpg");
            ui.Answer(true, true);
            Quick(form, "btnSave");
            string file = Saved(ui, "Cup");
            Assert.Equal("Cup", Value(file, "projectname"));
            Assert.Equal(new[] { "a.jpg" }, General.getXMLValues(file, "image"));
            // Recent entries are stored as name|path.
            Assert.Equal("Cup|" + file, Recent()[0]);

            Get<RadTextBox>(form, "txtProject").Text = "Mug";
            // Ctrl+S after a rename asks to confirm and moves the project: the Cup folder is gone
            // and only Mug is listed.
            Call(form, "main_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.S));
            Assert.False(Directory.Exists(Path.Combine(ui.Projects, "Cup")));
            file = Saved(ui, "Mug");
            Assert.Equal("Mug", Value(file, "projectname"));
            Assert.Equal(new[] { "Mug|" + file, "" }, Recent().Take(2));
            // The start menu's right column starts with the recent projects heading, then numbered
            // access-key entries.
            Assert.Equal(new[] { T("recent_projects"), "&1 Mug" }, Ribbon(form).StartMenuRightColumnItems.Select(i => i.Text));
            Assert.Equal(new[] { T("project_saved"), T("confirm_save_modified_project_name") }, ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void SaveAsSavesUnderTheChosenFileNameAsProjectName() => Run(ui =>
        {
            main form = Project(ui, "Cup", "a.jpg");
            ui.Answer(true, true);
            Quick(form, "btnSave");
            ui.Choose(Path.Combine(ui.Projects, "Plate"));

            // Save As takes the project name from the chosen file name, Plate.
            Click(Ribbon(form).StartMenuItems["mnuSaveAs"]);
            Assert.Equal("Plate", Get<RadTextBox>(form, "txtProject").Text);
            string file = Saved(ui, "Plate");
            Assert.Equal("Plate", Value(file, "projectname"));
            Assert.Equal(new[] { "a.jpg" }, General.getXMLValues(file, "image"));
            // The new project goes to the top of the list, and the earlier one moves down.
            Assert.Equal(new[] { "Plate|" + file, "Cup|" + Saved(ui, "Cup") }, Recent().Take(2));
            form.Dispose();
        });

        [Fact]
        public void OpenBringsBackTheSettingsAndTheImages() => Run(ui =>
        {
            main form = ui.OpenMain();
            Get<RadTextBox>(form, "txtProject").Text = "Cup";
            ui.Choose(string.Format("\"{0}\" \"{1}\"", ui.Photo("a.jpg", 800, 600), ui.Photo("b.jpg", 800, 600)));
            // This command loads the chosen files the same way the file dialog does.
            Click(Command(form, 1, 0, 0));
            Get<RadSpinEditor>(form, "spnViewPortX").Value = 320;
            Get<RadRadioButton>(form, "radRadioColor").IsChecked = true;
            Get<PictureBox>(form, "picColor").BackColor = Color.FromArgb(0x12, 0xAB, 0x34);
            ui.Answer(true, true);
            Quick(form, "btnSave");
            // The second reply answers New's question, so the form is cleared before the project
            // is opened.
            Quick(form, "btnNew");
            // The path is given with forward slashes, the form the open dialog would return on
            // this platform.
            ui.Choose(Saved(ui, "Cup").Replace('\\', '/'));

            Call(form, "main_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.O));
            Assert.Equal("Cup", Get<RadTextBox>(form, "txtProject").Text);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Names(form));
            Assert.Equal(new[] { 800m, 600m, 320m, 240m }, Spinners(form, "spnHighestResolutionX", "spnHighestResolutionY", "spnViewPortX", "spnViewPortY"));
            Assert.True(Get<RadRadioButton>(form, "radRadioColor").IsChecked);
            Assert.Equal(Color.FromArgb(0x12, 0xAB, 0x34).ToArgb(), Get<PictureBox>(form, "picColor").BackColor.ToArgb());
            // The levels are rebuilt from the restored sizes: 800 by 600 and the 320 by 240
            // viewport.
            Assert.Equal(new[] { "2         800 X 600", "1         320 X 240" }, Levels(form));
            form.Dispose();
        });

        [Fact]
        public void AProjectOpenedFromTheRecentListBringsBackItsDroppedImages() => Run(ui =>
        {
            main form = Project(ui, "Cup", "a.jpg", "b.jpg");
            ui.Answer(true, true);
            Quick(form, "btnSave");
            Quick(form, "btnNew");

            // Item 0 is the heading, so item 1 is the newest project.
            Click(Ribbon(form).StartMenuRightColumnItems[1]);
            Assert.Equal("Cup", Get<RadTextBox>(form, "txtProject").Text);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Names(form));
            form.Dispose();
        });

        [Fact]
        public void RecentProjectsShiftDownDropTheTenthCloseUpOnRemovalAndNeverRepeat() => Run(ui =>
        {
            main form = Project(ui, "P5", "a.jpg");
            for (int i = 0; i < 10; i++)
            {
                // Ten projects are added, P0 first, so P9 ends up on top.
                Call(form, "AddRecentProject", "P" + i, "P" + i + "|f" + i);
            }
            // Only nine slots exist, so P0, the oldest, is dropped.
            Assert.Equal(Enumerable.Range(1, 9).Select(i => "P" + (10 - i) + "|f" + (10 - i)), Recent());
            // The index is one-based from the top: P9 is 1 and P5 is 5. A project that is not
            // listed gives −1.
            Assert.Equal(new object[] { 5, -1 }, new[] { "P5", "P0" }.Select(p => Call(form, "GetRecentProjectItemIndex", p)));
            // Removing slot 3 drops P7, the rest move up, and the last slot is left empty.
            Call(form, "RemoveRecentProject", 3);
            Assert.Equal(new[] { "P9|f9", "P8|f8", "P6|f6", "P5|f5", "P4|f4", "P3|f3", "P2|f2", "P1|f1", "" }, Recent());

            ui.Answer(true);
            Quick(form, "btnSave");
            // Saving P5 moves it to the top with its real path, and its old f5 entry is not kept
            // as well.
            Assert.Equal(new[] { "P5|" + Saved(ui, "P5"), "P9|f9", "P8|f8", "P6|f6", "P4|f4", "P3|f3", "P2|f2", "P1|f1", "" }, Recent());
            Assert.Equal(new[] { "&1 P5", "&2 P9", "&3 P8", "&4 P6", "&5 P4", "&6 P3", "&7 P2", "&8 P1" }, Ribbon(form).StartMenuRightColumnItems.Skip(1).Select(i => i.Text));
            form.Dispose();
        });

        [Fact]
        public void ResavingAProjectRewritesItsImageList() => Run(ui =>
        {
            main form = Project(ui, "Cup", "a.jpg", "b.jpg", "c.jpg");
            ui.Answer(true, true, true);
            // The three replies answer the first save, the clear-selected question and the second
            // save.
            Call(form, "Save_Click", form, EventArgs.Empty);
            Get<RadGridView>(form, "radGridView").Items[1].Selected = true;
            Call(form, "Clear_Click", form, EventArgs.Empty);

            Call(form, "Save_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "a.jpg", "c.jpg" }, General.getXMLValues(Saved(ui, "Cup"), "image"));
            Assert.Equal(new[] { T("project_saved"), T("confirm_clear_selected_images"), T("project_saved") }, ui.Messages);
            form.Dispose();
        });

        [Fact]
        public void SaveRefusesAnEmptyNameAndAsksBeforeOverwritingAnotherProject() => Run(ui =>
        {
            main form = Project(ui, "", "a.jpg");
            // The replies are used in order by the save of Cup, the New question and the overwrite
            // question. The final no keeps the earlier Cup file.
            ui.Answer(true, true, true, true, false);
            Call(form, "Save_Click", form, EventArgs.Empty);
            // An empty name is refused before anything is written.
            Assert.Empty(Directory.GetFileSystemEntries(ui.Projects));

            Get<RadTextBox>(form, "txtProject").Text = "Cup";
            Call(form, "Save_Click", form, EventArgs.Empty);
            string file = Saved(ui, "Cup");
            Get<RadTextBox>(form, "txtProject").Text = "   ";
            // A name of only spaces is refused just as an empty one is.
            Call(form, "Save_Click", form, EventArgs.Empty);
            Call(form, "New_Click", form, EventArgs.Empty);
            Get<RadTextBox>(form, "txtProject").Text = "Cup";
            Call(form, "Save_Click", form, EventArgs.Empty);

            // The file saved first is still the only Cup project, so declining the overwrite left
            // it untouched.
            Assert.Equal(file, Saved(ui, "Cup"));
            Assert.Equal(new[] { T("err_project_name"), T("project_saved"), T("err_project_name"), T("create_saveproject"), T("err_overwrite_project") }, ui.Messages);
            form.Dispose();
        });
    }
}
