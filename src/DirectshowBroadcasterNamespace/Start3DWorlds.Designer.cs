using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectshowBroadcasterNamespace
{
    public partial class Start3DWorlds
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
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
            this.networkidlabel = new System.Windows.Forms.Label();
            this.networkid = new System.Windows.Forms.TextBox();
            this.networkpwdlabel = new System.Windows.Forms.Label();
            this.networkpwd = new System.Windows.Forms.TextBox();
            this.useridlabel = new System.Windows.Forms.Label();
            this.userid = new System.Windows.Forms.TextBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // Setup the network id.
            this.networkidlabel.Location = new System.Drawing.Point(12, 15);
            this.networkidlabel.Name = "networkidlabel";
            this.networkidlabel.Size = new System.Drawing.Size(100, 13);
            this.networkidlabel.Text = "Network ID:";
            this.networkid.Location = new System.Drawing.Point(118, 12);
            this.networkid.Name = "networkid";
            this.networkid.Size = new System.Drawing.Size(180, 20);
            this.networkid.TabIndex = 0;

            // Setup the network password.
            this.networkpwdlabel.Location = new System.Drawing.Point(12, 41);
            this.networkpwdlabel.Name = "networkpwdlabel";
            this.networkpwdlabel.Size = new System.Drawing.Size(100, 13);
            this.networkpwdlabel.Text = "Network Password:";
            this.networkpwd.Location = new System.Drawing.Point(118, 38);
            this.networkpwd.Name = "networkpwd";
            this.networkpwd.Size = new System.Drawing.Size(180, 20);
            this.networkpwd.TabIndex = 1;
            this.networkpwd.UseSystemPasswordChar = true;

            // Setup the user id.
            this.useridlabel.Location = new System.Drawing.Point(12, 67);
            this.useridlabel.Name = "useridlabel";
            this.useridlabel.Size = new System.Drawing.Size(100, 13);
            this.useridlabel.Text = "User ID:";
            this.userid.Location = new System.Drawing.Point(118, 64);
            this.userid.Name = "userid";
            this.userid.Size = new System.Drawing.Size(180, 20);
            this.userid.TabIndex = 2;

            // Setup the OK button.
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(142, 98);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 3;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;

            // Setup the cancel button.
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(223, 98);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 4;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;

            // Setup the form.
            this.AcceptButton = this.okbutton;
            this.CancelButton = this.cancelbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 133);
            this.Controls.Add(this.networkidlabel);
            this.Controls.Add(this.networkid);
            this.Controls.Add(this.networkpwdlabel);
            this.Controls.Add(this.networkpwd);
            this.Controls.Add(this.useridlabel);
            this.Controls.Add(this.userid);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Start3DWorlds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Join a Network";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label networkidlabel;
        public TextBox networkid;
        private Label networkpwdlabel;
        public TextBox networkpwd;
        private Label useridlabel;
        public TextBox userid;
        private Button okbutton;
        private Button cancelbutton;
    }
}
