using System;
using System.Drawing;
using System.Windows.Forms;

namespace PNG
{
    public partial class SplashScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));

            // Create the pushMe button.
            this.pushMeButton = new System.Windows.Forms.Button();

            this.SuspendLayout();


            // Setup the pushMe button.
            this.pushMeButton.Location = new System.Drawing.Point(440, 276);
            this.pushMeButton.Name = "pushMeButton";
            this.pushMeButton.Size = new System.Drawing.Size(93, 23);
            this.pushMeButton.TabIndex = 0;
            this.pushMeButton.Text = "Continue...";
            this.pushMeButton.UseVisualStyleBackColor = true;
            this.pushMeButton.Click += new System.EventHandler(this.pushMeButton_Click);


            // Setup the form.
            this.AcceptButton = this.pushMeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(601, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pushMeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";

            // Start with it on top in case we have lost all contact with the owning application.
            this.TopMost = true;

            this.ResumeLayout(false);
        }

        #endregion

        private Button pushMeButton;
    }
}
