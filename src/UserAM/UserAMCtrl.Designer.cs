using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserAM
{
    public partial class UserAMCtrl
    {
        #region Component Designer generated code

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
            this.adlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // Setup the ad label.
            this.adlabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adlabel.Name = "adlabel";

            // Setup the control.
            this.Controls.Add(this.adlabel);
            this.Name = "UserAMCtrl";
            this.ResumeLayout(false);
        }

        #endregion

        private Label adlabel;
    }
}
