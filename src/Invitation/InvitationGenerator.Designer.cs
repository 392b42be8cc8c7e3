using System;
using System.Drawing;
using System.Windows.Forms;

namespace Invitation
{
    public partial class InvitationGenerator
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
            this.invitationlabel = new System.Windows.Forms.Label();
            this.invitationurl = new System.Windows.Forms.TextBox();
            this.closebutton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // Setup the invitation URL.
            this.invitationlabel.Location = new System.Drawing.Point(12, 12);
            this.invitationlabel.Name = "invitationlabel";
            this.invitationlabel.Size = new System.Drawing.Size(400, 13);
            this.invitationlabel.Text = "Send this URL to the viewers you invite:";
            this.invitationurl.Location = new System.Drawing.Point(12, 31);
            this.invitationurl.Name = "invitationurl";
            this.invitationurl.ReadOnly = true;
            this.invitationurl.Size = new System.Drawing.Size(400, 20);
            this.invitationurl.TabIndex = 0;

            // Setup the close button.
            this.closebutton.Location = new System.Drawing.Point(337, 62);
            this.closebutton.Name = "closebutton";
            this.closebutton.Size = new System.Drawing.Size(75, 23);
            this.closebutton.TabIndex = 1;
            this.closebutton.Text = "Close";
            this.closebutton.UseVisualStyleBackColor = true;
            this.closebutton.Click += new System.EventHandler(this.closebutton_Click);

            // Setup the form.
            this.AcceptButton = this.closebutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 97);
            this.Controls.Add(this.invitationlabel);
            this.Controls.Add(this.invitationurl);
            this.Controls.Add(this.closebutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InvitationGenerator";
            this.Text = "Invitation URL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label invitationlabel;
        private TextBox invitationurl;
        private Button closebutton;
    }
}
