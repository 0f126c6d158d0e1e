/*
 * Builds a modal message dialog whose buttons depend on the chosen type, then grows its height to
 * fit the wrapped message. ShowMe shows it and turns the answer into a bool. Its overload also
 * reads the check box once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RotatingImages
{
    /// <summary>
    /// The program's message box: a wrapped message, OK or Yes/No buttons and an optional
    /// "don't show again" check box.
    /// </summary>
    public class frmMessageBox : Form
    {
        private IContainer components;
        private Label lblMessage;
        private CheckBox chkBox;
        private Button btnOK;
        private Button btnYes;
        private Button btnNo;

        public frmMessageBox(string message, MessageBoxType type, bool showCheckBox)
        {
            InitializeComponent(type, showCheckBox);
            this.Text = General.AssemblyTitle;
            lblMessage.Text = message;
            // The form grows by the height the wrapped message needs beyond the label's size.
            int textHeight = TextRenderer.MeasureText(message, lblMessage.Font, new Size(lblMessage.Width, 0), TextFormatFlags.WordBreak).Height + 4;
            // The 360×40 label wraps the text. A message that measures 70 pixels high gives 74, so
            // the 105-pixel client area grows by 34 to 139. The anchors then stretch the label and
            // keep the buttons at the bottom.
            if (textHeight > lblMessage.Height)
            {
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + textHeight - lblMessage.Height);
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

        private void InitializeComponent(MessageBoxType type, bool showCheckBox)
        {
            this.lblMessage = new Label();
            this.chkBox = new CheckBox();
            this.btnOK = new Button();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Location = new Point(12, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(360, 40);
            this.lblMessage.TabIndex = 0;
            // 
            // chkBox
            // 
            this.chkBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkBox.AutoSize = true;
            this.chkBox.Location = new Point(12, 71);
            this.chkBox.Name = "chkBox";
            this.chkBox.TabIndex = 3;
            this.chkBox.Text = Config.Translation("dont_show_again");
            this.chkBox.Visible = showCheckBox;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(297, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = Config.Translation("ok");
            // 
            // btnYes
            // 
            this.btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnYes.Location = new Point(216, 70);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = Config.Translation("yes");
            // 
            // btnNo
            // 
            this.btnNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNo.DialogResult = DialogResult.No;
            this.btnNo.Location = new Point(297, 70);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = Config.Translation("no");
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 105);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkBox);
            if (type == MessageBoxType.OK)
            {
                this.Controls.Add(this.btnOK);
                this.AcceptButton = this.btnOK;
                this.CancelButton = this.btnOK;
            }
            else
            {
                this.Controls.Add(this.btnYes);
                this.Controls.Add(this.btnNo);
                this.AcceptButton = this.btnYes;
                this.CancelButton = this.btnNo;
            }
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the box modally. True when the answer is OK or Yes.
        /// </summary>
        public bool ShowMe()
        {
            // Escape triggers CancelButton, which is OK for the OK type (so the result is true)
            // and No for YesNo.
            DialogResult result = ShowDialog();
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        /// <summary>
        /// As ShowMe(), and gives whether the check box was ticked.
        /// </summary>
        public bool ShowMe(out bool checkBoxResult)
        {
            bool result = ShowMe();
            // ShowDialog does not dispose the form, so the check box can still be read after it
            // closes.
            checkBoxResult = chkBox.Checked;
            return result;
        }

        public enum MessageBoxType
        {
            OK = 0,
            YesNo = 1,
        }
    }
}
