using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace RotatingImages.Tests
{
    public class StartTests
    {
        [Fact]
        public void J1_ProgramMainShowsTheSplashThenTheReadyMainWindow()
        {
            Ui.Run(ui =>
            {
                Thread program = new Thread(() => typeof(main).Assembly.GetType("RotatingImages.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                program.SetApartmentState(ApartmentState.STA);
                program.Start();
                main form = null;
                string status = null;
                for (int i = 0; i < 200 && status != "Ready"; i++)
                {
                    Thread.Sleep(100);
                    form = Application.OpenForms.OfType<main>().FirstOrDefault();
                    if (form != null && form.IsHandleCreated)
                    {
                        status = (string)form.Invoke((Func<string>)(() => Ui.Get<RadLabelElement>(form, "lblStatus").Text));
                    }
                }
                Assert.Equal("Ready", status);
                ui.Answer(true);
                form.BeginInvoke((MethodInvoker)form.Close);
                Assert.True(program.Join(TimeSpan.FromSeconds(20)));
                Assert.Contains("Do you want to exit?", ui.Messages);
            });
        }
    }
}
