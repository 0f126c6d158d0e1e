using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RotatingImages.Tests
{
    /// <summary>
    /// Runs a test on a UI thread of its own, with its own output and working folders in the
    /// registry, and answers the program's message boxes and dialogs as a user would.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ri-test-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        private readonly ConcurrentQueue<bool> answers = new ConcurrentQueue<bool>();
        private readonly ConcurrentQueue<object> choices = new ConcurrentQueue<object>();
        private readonly Thread watcher;
        private volatile bool running = true;

        public Ui()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Output"));
            Directory.CreateDirectory(Path.Combine(Folder, "Projects"));
            General.setRegistryValue("OutputDirectory", Path.Combine(Folder, "Output"));
            General.setRegistryValue("WorkingDirectory", Path.Combine(Folder, "Projects"));
            // The defaults and recent projects of a first start.
            foreach (string name in new[] { "HighestResolution", "ViewPort", "BaseWidth", "DefaultBackground", "DefaultImageOrientation", "SN" }
                .Concat(Enumerable.Range(1, 9).Select(i => "RecentProjects" + i)))
            {
                General.setRegistryValue(name, "");
            }
            // Mono's file dialogs open in the folder last used, which an earlier test has removed.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Folder });
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        public string Output => Path.Combine(Folder, "Output");
        public string Projects => Path.Combine(Folder, "Projects");

        /// <summary>Answers the next message boxes, in order: true is OK or Yes, false is No.</summary>
        public void Answer(params bool[] replies) => Array.ForEach(replies, answers.Enqueue);

        /// <summary>
        /// Answers the next dialogs, in order: a file name (several, each in quotes) typed into a
        /// file dialog, a folder chosen in a folder dialog, or a colour picked in a colour dialog.
        /// </summary>
        public void Choose(params object[] replies) => Array.ForEach(replies, choices.Enqueue);

        /// <summary>Runs body on a new STA thread and rethrows what it throws.</summary>
        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            using (Ui ui = new Ui())
            {
                Thread thread = new Thread(() =>
                {
                    try { body(ui); }
                    catch (Exception ex) { error = ex; }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the test's UI thread did not end");
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>The main window as Program.Main starts it: the splash first, then main with its load.</summary>
        public main OpenMain()
        {
            ResetSplash();
            frmAbout.ShowSplash();
            main form = new main();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>No splash yet, as at a program start: ShowSplash waits for one only while none exists.</summary>
        public static void ResetSplash() => typeof(frmAbout).GetField("_splashScreen", All).SetValue(null, null);

        private void Watch()
        {
            Type dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            while (running)
            {
                Thread.Sleep(50);
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && f.Visible).ToList())
                {
                    Action act = null;
                    bool reply;
                    object choice;
                    if (form is frmMessageBox && answers.TryDequeue(out reply))
                    {
                        act = () =>
                        {
                            Record(Find<Label>(form, "lblMessage").Text);
                            (Find<Button>(form, "btnOK") ?? Find<Button>(form, reply ? "btnYes" : "btnNo")).PerformClick();
                        };
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's own box, e.g. a file dialog's error: noted and closed, so that the test fails instead of hanging.
                        act = () => { Record("Mono: " + Get<string>(form, "msgbox_text")); form.Close(); };
                    }
                    else if (dialogForm.IsInstanceOfType(form) && choices.TryPeek(out choice))
                    {
                        Thread.Sleep(500); // Mono's dialog fills its folder view after it shows.
                        object owner = dialogForm.GetField("owner", All).GetValue(form);
                        if ((owner is ColorDialog) == (choice is Color) && choices.TryDequeue(out choice))
                        {
                            act = () => Pick(owner, choice);
                        }
                    }
                    if (act != null)
                    {
                        form.BeginInvoke(act);
                        Thread.Sleep(200);
                    }
                }
            }
        }

        private void Record(string message)
        {
            lock (Messages) Messages.Add(message);
        }

        private static void Pick(object dialog, object choice)
        {
            if (dialog is FileDialog)
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = (string)choice;
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return;
            }
            if (dialog is ColorDialog)
            {
                Get<Panel>(dialog, "selectedColorPanel").BackColor = (Color)choice;
            }
            else
            {
                ((FolderBrowserDialog)dialog).SelectedPath = (string)choice;
            }
            Get<Button>(dialog, "okButton").PerformClick();
        }

        public void Dispose()
        {
            running = false;
            watcher.Join();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        /// <summary>Writes a JPEG of that size, as a camera would leave it, and gives its path.</summary>
        public string Photo(string name, int width, int height)
        {
            string path = Path.Combine(Folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                    graphics.FillEllipse(Brushes.White, width / 4, height / 4, width / 2, height / 2);
                }
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        public static T Find<T>(Control parent, string name) where T : Control => parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, All);
                if (info != null)
                {
                    return (T)info.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static string T(string key) => Config.Translation(key);

        /// <summary>Clicks a ribbon, start menu or toolbar item, as the user does.</summary>
        public static void Click(Telerik.WinControls.RadItem item) => Get<ToolStripItem>(item, "View").PerformClick();

        /// <summary>A ribbon command: the item of that chunk of that command tab.</summary>
        public static Telerik.WinControls.RadItem Command(main form, int tab, int chunk, int item) =>
            ((RadRibbonBarChunk)Get<RadRibbonBar>(form, "radRibbonBar").CommandTabs[tab].Items[chunk]).Items[item];

        /// <summary>Drops files on the image grid, shown on its page, as the user does from a file manager.</summary>
        public static void Drop(main form, params string[] paths)
        {
            Get<TabControl>(form, "radTabStrip1").SelectedIndex = 1;
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Call(form, "radGridView_DragDrop", Get<Control>(form, "radGridView"), drop);
        }

        /// <summary>The image grid's file names and the zoom-level list's lines.</summary>
        public static string[] Names(main form) => Get<RadGridView>(form, "radGridView").Rows.Select(r => r.Cells[0].Value.ToString()).ToArray();
        public static string[] Levels(main form) => Get<ListBox>(form, "lbDimensions").Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }
}
