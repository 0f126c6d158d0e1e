using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PG.SerialKeyMaker.Utility.API;
using Telerik.WinControls.UI;

namespace RotatingImages
{
    /// <summary>
    /// Serves as the splash screen, run on its own thread with its own message loop.
    /// </summary>
    internal class frmAbout : Form
    {
        private IContainer components;
        private Panel panel1;
        private RadLabel lblEvaluationText;

        private static Thread _splashLauncher;
        private static frmAbout _splashScreen;

        private classLicense myLicense = new classLicense(General.GetPrivateKey());

        public frmAbout()
        {
            InitializeComponent();
            this.Text = string.Format("{0}", General.AssemblyTitle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            this.panel1 = new Panel();
            this.lblEvaluationText = new RadLabel();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.lblEvaluationText).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblEvaluationText);
            this.panel1.ForeColor = SystemColors.ControlText;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(400, 250);
            this.panel1.TabIndex = 0;
            // 
            // lblEvaluationText
            // 
            this.lblEvaluationText.ForeColor = Color.Red;
            this.lblEvaluationText.Location = new Point(136, 134);
            this.lblEvaluationText.Name = "lblEvaluationText";
            this.lblEvaluationText.RootElement.ForeColor = Color.Red;
            this.lblEvaluationText.Size = new Size(130, 14);
            this.lblEvaluationText.TabIndex = 0;
            this.lblEvaluationText.Text = "EVALUATION VERSION";
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(400, 250);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmAbout_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.lblEvaluationText).EndInit();
            this.ResumeLayout(false);
        }

        public static void ShowSplash()
        {
            _splashLauncher = new Thread(new ThreadStart(LaunchSplash));
            // A background thread, so the splash never keeps the process alive.
            _splashLauncher.IsBackground = true;
            _splashLauncher.Start();
            // The splash's window is up before the main form builds its controls: the two threads
            // must not measure fonts at once, and CloseSplash needs the window.
            while (_splashScreen == null || !_splashScreen.IsHandleCreated)
            {
                Thread.Sleep(10);
            }
        }

        private static void LaunchSplash()
        {
            _splashScreen = new frmAbout();
            Application.Run(_splashScreen);
        }

        private static void CloseSplashDown()
        {
            Application.ExitThread();
        }

        /// <summary>
        /// Invoke runs the exit on the splash thread, because ExitThread ends the calling thread's
        /// loop. _splashScreen must already exist, or this throws.
        /// </summary>
        public static void CloseSplash()
        {
            MethodInvoker invoker = new MethodInvoker(CloseSplashDown);
            _splashScreen.Invoke(invoker);
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The evaluation label shows when the stored serial validates as an expiring key.
            lblEvaluationText.Visible = myLicense.ValidateKey(General.ReadSerialNumber()).Expires;
        }
    }
}
