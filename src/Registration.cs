using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PG.SerialKeyMaker.Utility.API;
using Telerik.WinControls.UI;

namespace RotatingImages
{
    public class Registration : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private TextBox lblMessage;
        private RadLabel lblRegistrationKey;
        private RadTextBox txtRegistrationKey;
        private RadButton btnExit;
        private RadButton btnRegister;

        public RegMode Mode;
        private RegistrationStatus _status;

        public Registration()
        {
            InitializeComponent();
        }

        public RegistrationStatus Status
        {
            get
            {
                return _status;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Registration));
            this.groupBox1 = new GroupBox();
            this.lblMessage = new TextBox();
            this.lblRegistrationKey = new RadLabel();
            this.txtRegistrationKey = new RadTextBox();
            this.btnExit = new RadButton();
            this.btnRegister = new RadButton();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.lblRegistrationKey).BeginInit();
            ((ISupportInitialize)this.txtRegistrationKey).BeginInit();
            ((ISupportInitialize)this.btnExit).BeginInit();
            ((ISupportInitialize)this.btnRegister).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblRegistrationKey);
            this.groupBox1.Controls.Add(this.txtRegistrationKey);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.btnRegister);
            this.groupBox1.Controls.Add(this.lblMessage);
            this.groupBox1.Location = new Point(12, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(464, 244);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = SystemColors.Window;
            this.lblMessage.BorderStyle = BorderStyle.None;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(25, 33);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.Size = new Size(414, 106);
            this.lblMessage.TabIndex = 12;
            this.lblMessage.TextAlign = HorizontalAlignment.Center;
            // 
            // lblRegistrationKey
            // 
            this.lblRegistrationKey.Location = new Point(25, 154);
            this.lblRegistrationKey.Name = "lblRegistrationKey";
            this.lblRegistrationKey.Size = new Size(136, 14);
            this.lblRegistrationKey.TabIndex = 17;
            this.lblRegistrationKey.Text = "Enter your registration key";
            // 
            // txtRegistrationKey
            // 
            this.txtRegistrationKey.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRegistrationKey.AutoScroll = true;
            this.txtRegistrationKey.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtRegistrationKey.Location = new Point(28, 170);
            this.txtRegistrationKey.Name = "txtRegistrationKey";
            this.txtRegistrationKey.Size = new Size(411, 20);
            this.txtRegistrationKey.TabIndex = 16;
            this.txtRegistrationKey.ThemeName = "ControlDefault";
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(237, 203);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 20);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "Exit";
            this.btnExit.ThemeName = "ControlDefault";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new Point(156, 203);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(75, 20);
            this.btnRegister.TabIndex = 14;
            this.btnRegister.Text = "Register";
            this.btnRegister.ThemeName = "ControlDefault";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            // 
            // Registration
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(489, 263);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Registration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new EventHandler(this.Registration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.lblRegistrationKey).EndInit();
            ((ISupportInitialize)this.txtRegistrationKey).EndInit();
            ((ISupportInitialize)this.btnExit).EndInit();
            ((ISupportInitialize)this.btnRegister).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows a message box. For YesNo boxes, ShowMe's return value is the answer.
        /// </summary>
        private bool ShowMessageBox(string Message, frmMessageBox.MessageBoxType type)
        {
            frmMessageBox messageBox = new frmMessageBox(Message, type, false);
            return messageBox.ShowMe();
        }

        private void Registration_Load(object sender, EventArgs e)
        {
            // Non-manual modes start as Expired, so closing without a valid key reports Expired.
            // ManualRegister leaves the status at NotSet.
            if (Mode == RegMode.ManualRegister)
            {
                lblMessage.Text = string.Format(Config.Translation("application_manual_register"), General.AssemblyProduct);
            }
            else
            {
                _status = RegistrationStatus.Expired;
                lblMessage.Text = string.Format(Config.Translation("application_expired_message"), General.AssemblyProduct);
            }
            lblRegistrationKey.Text = Config.Translation("enter_registration_key");
            // The "&" argument puts the mnemonic marker into the translated label.
            btnRegister.Text = string.Format(Config.Translation("register"), "&");
            // Only ContinueEvaluation labels the exit button "continue evaluation".
            btnExit.Text = string.Format(Config.Translation(Mode == RegMode.ContinueEvaluation ? "continue_evaluation" : "exit"), "&");
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            classLicense license = new classLicense(General.GetPrivateKey());
            ValidatedKey key = license.ValidateKey(txtRegistrationKey.Text.Trim());
            if (key.IsCurrentlyValid)
            {
                // Any currently valid key is stored before its type is checked. An expiring key
                // entered in ContinueEvaluation mode is saved, but the dialog stays open and the
                // status is unchanged.
                General.setRegistryValue("SN", txtRegistrationKey.Text);
                // Only a non-expiring key gives Registered.
                if (!key.Expires)
                {
                    _status = RegistrationStatus.Registered;
                    ShowMessageBox(string.Format(Config.Translation("registration_successful"), General.AssemblyProduct), frmMessageBox.MessageBoxType.OK);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                // An expiring key gives TrialMode only in ManualRegister or Exit mode, and the
                // message shows its end date.
                if (Mode == RegMode.ManualRegister || Mode == RegMode.Exit)
                {
                    _status = RegistrationStatus.TrialMode;
                    ShowMessageBox(string.Format(Config.Translation("registration_successful_limited"), General.AssemblyProduct, key.DateValidThrough.ToString("MMMM dd, yyyy")), frmMessageBox.MessageBoxType.OK);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            else
            {
                ShowMessageBox(string.Format(Config.Translation("registration_failed"), General.AssemblyProduct), frmMessageBox.MessageBoxType.OK);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cancel leaves _status as Load set it.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public enum RegMode
        {
            ContinueEvaluation = 0,
            Exit = 1,
            ManualRegister = 2,
        }

        public enum RegistrationStatus
        {
            NotSet = 0,
            Registered = 1,
            TrialMode = 2,
            Expired = 3,
        }
    }
}
