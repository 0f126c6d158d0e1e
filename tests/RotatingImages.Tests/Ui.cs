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
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RotatingImages.Tests
{
    /// <summary>
    /// Runs a test on a UI thread of its own, with its own output and working folders in the
    /// registry, and answers the program's message boxes as a user would.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ri-test-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        private readonly ConcurrentQueue<bool> answers = new ConcurrentQueue<bool>();
        private readonly Thread watcher;
        private volatile bool running = true;

        public Ui()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Output"));
            Directory.CreateDirectory(Path.Combine(Folder, "Projects"));
            General.setRegistryValue("OutputDirectory", Path.Combine(Folder, "Output"));
            General.setRegistryValue("WorkingDirectory", Path.Combine(Folder, "Projects"));
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        public string Output { get { return Path.Combine(Folder, "Output"); } }
        public string Projects { get { return Path.Combine(Folder, "Projects"); } }

        /// <summary>Answers the next message boxes, in order: true is OK or Yes, false is No.</summary>
        public void Answer(params bool[] replies)
        {
            foreach (bool reply in replies)
            {
                answers.Enqueue(reply);
            }
        }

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
            frmAbout.ShowSplash();
            main form = new main();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private void Watch()
        {
            while (running)
            {
                Thread.Sleep(50);
                foreach (frmMessageBox box in Application.OpenForms.OfType<frmMessageBox>().ToList())
                {
                    bool reply;
                    if (!box.IsHandleCreated || !box.Visible || !answers.TryDequeue(out reply))
                    {
                        continue;
                    }
                    box.BeginInvoke((MethodInvoker)(() =>
                    {
                        lock (Messages)
                        {
                            Messages.Add(Find<Label>(box, "lblMessage").Text);
                        }
                        Button button = Find<Button>(box, "btnOK") ?? Find<Button>(box, reply ? "btnYes" : "btnNo");
                        if (!button.Visible)
                        {
                            button = Find<Button>(box, reply ? "btnYes" : "btnNo");
                        }
                        button.PerformClick();
                    }));
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            running = false;
            watcher.Join();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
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
    }
}
