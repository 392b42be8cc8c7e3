using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoBroadcasterNamespace
{
    public partial class VideoBroadcaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoBroadcaster));
            this.ofdPicture = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.startbroadcastbutton = new System.Windows.Forms.Button();
            this.stopbroadcastbutton = new System.Windows.Forms.Button();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(this);
            this.skinCollectionItem1 = new Sunisoft.IrisSkin.SkinCollectionItem();
            this.skinCollectionItem2 = new Sunisoft.IrisSkin.SkinCollectionItem();
            this.skinCollectionItem3 = new Sunisoft.IrisSkin.SkinCollectionItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.skinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSkinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMermaidWebcamBroadcasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userAMCtrl1 = new UserAM.UserAMCtrl();
            this.mermaidAMCtrl1 = new MermaidAM.MermaidAMCtrl();
            this.invitationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateInvitationURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            // Setup the picture dialog.
            this.ofdPicture.Filter = "(*.JPG)|*.jpg|All Files (*.*)|*.*";
            this.ofdPicture.InitialDirectory = ".";
            this.ofdPicture.RestoreDirectory = true;
            this.ofdPicture.Title = "Select a Picture";

            // Setup the picture box.
            this.pictureBox1.Location = new System.Drawing.Point(262, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(333, 231);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;

            // Setup the start button.
            this.startbroadcastbutton.Location = new System.Drawing.Point(262, 3);
            this.startbroadcastbutton.Name = "startbroadcastbutton";
            this.startbroadcastbutton.Size = new System.Drawing.Size(129, 23);
            this.startbroadcastbutton.TabIndex = 1;
            this.startbroadcastbutton.Text = "Start Broadcast";
            this.startbroadcastbutton.UseVisualStyleBackColor = true;
            this.startbroadcastbutton.Click += new System.EventHandler(this.startbroadcastbutton_Click);

            // Setup the stop button.
            this.stopbroadcastbutton.Location = new System.Drawing.Point(397, 3);
            this.stopbroadcastbutton.Name = "stopbroadcastbutton";
            this.stopbroadcastbutton.Size = new System.Drawing.Size(130, 23);
            this.stopbroadcastbutton.TabIndex = 2;
            this.stopbroadcastbutton.Text = "Stop Broadcast";
            this.stopbroadcastbutton.UseVisualStyleBackColor = true;
            this.stopbroadcastbutton.Visible = false;
            this.stopbroadcastbutton.Click += new System.EventHandler(this.stopbroadcastbutton_Click);

            // Setup the skin engine.
            this.skinEngine1.AddtionalBuiltInSkins.Add(this.skinCollectionItem1);
            this.skinEngine1.AddtionalBuiltInSkins.Add(this.skinCollectionItem2);
            this.skinEngine1.AddtionalBuiltInSkins.Add(this.skinCollectionItem3);
            this.skinEngine1.SerialNumber = "YOUR_IRISSKIN_SERIAL_NUMBER";
            this.skinEngine1.SkinFile = null;
            this.skinEngine1.SkinPassword = "";
            this.skinEngine1.SkinStreamMain = ((System.IO.Stream)(resources.GetObject("skinEngine1.SkinStreamMain")));
            this.skinCollectionItem1.SkinPassword = null;
            this.skinCollectionItem1.SkinSteam = ((System.IO.MemoryStream)(resources.GetObject("skinCollectionItem1.SkinSteam")));
            this.skinCollectionItem2.SkinPassword = null;
            this.skinCollectionItem2.SkinSteam = ((System.IO.MemoryStream)(resources.GetObject("skinCollectionItem2.SkinSteam")));
            this.skinCollectionItem3.SkinPassword = null;
            this.skinCollectionItem3.SkinSteam = ((System.IO.MemoryStream)(resources.GetObject("skinCollectionItem3.SkinSteam")));

            // Setup the menu.
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.invitationsToolStripMenuItem,
                this.skinsToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(850, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";

            this.skinsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.changeSkinToolStripMenuItem});
            this.skinsToolStripMenuItem.Name = "skinsToolStripMenuItem";
            this.skinsToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.skinsToolStripMenuItem.Text = "Skins";

            this.changeSkinToolStripMenuItem.Name = "changeSkinToolStripMenuItem";
            this.changeSkinToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.changeSkinToolStripMenuItem.Text = "Change Skin";
            this.changeSkinToolStripMenuItem.Click += new System.EventHandler(this.changeSkinToolStripMenuItem_Click);

            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.aboutMermaidWebcamBroadcasterToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";

            this.aboutMermaidWebcamBroadcasterToolStripMenuItem.Name = "aboutMermaidWebcamBroadcasterToolStripMenuItem";
            this.aboutMermaidWebcamBroadcasterToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.aboutMermaidWebcamBroadcasterToolStripMenuItem.Text = "About Mermaid Webcam Broadcaster";
            this.aboutMermaidWebcamBroadcasterToolStripMenuItem.Click += new System.EventHandler(this.aboutMermaidWebcamBroadcasterToolStripMenuItem_Click);

            // Setup the split container.
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.userAMCtrl1);
            this.splitContainer1.Panel1.Controls.Add(this.mermaidAMCtrl1);
            this.splitContainer1.Panel2.Controls.Add(this.startbroadcastbutton);
            this.splitContainer1.Panel2.Controls.Add(this.stopbroadcastbutton);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1.Size = new System.Drawing.Size(850, 398);
            this.splitContainer1.SplitterDistance = 109;
            this.splitContainer1.TabIndex = 4;

            // Setup the user ad control.
            this.userAMCtrl1.Location = new System.Drawing.Point(568, 4);
            this.userAMCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.userAMCtrl1.Name = "userAMCtrl1";
            this.userAMCtrl1.Size = new System.Drawing.Size(284, 85);
            this.userAMCtrl1.TabIndex = 1;

            // Setup the ad control.
            this.mermaidAMCtrl1.Location = new System.Drawing.Point(0, 4);
            this.mermaidAMCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.mermaidAMCtrl1.Name = "mermaidAMCtrl1";
            this.mermaidAMCtrl1.Size = new System.Drawing.Size(568, 85);
            this.mermaidAMCtrl1.TabIndex = 0;

            this.invitationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.generateInvitationURLToolStripMenuItem});
            this.invitationsToolStripMenuItem.Name = "invitationsToolStripMenuItem";
            this.invitationsToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.invitationsToolStripMenuItem.Text = "Invitations";

            this.generateInvitationURLToolStripMenuItem.Name = "generateInvitationURLToolStripMenuItem";
            this.generateInvitationURLToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.generateInvitationURLToolStripMenuItem.Text = "Generate Invitation URL";
            this.generateInvitationURLToolStripMenuItem.Click += new System.EventHandler(this.generateInvitationURLToolStripMenuItem_Click);

            // Setup the form.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 422);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoBroadcaster";
            this.Text = "Webcam Broadcaster";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog ofdPicture;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button startbroadcastbutton;
        private System.Windows.Forms.Button stopbroadcastbutton;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem skinsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeSkinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMermaidWebcamBroadcasterToolStripMenuItem;
        private Sunisoft.IrisSkin.SkinCollectionItem skinCollectionItem1;
        private Sunisoft.IrisSkin.SkinCollectionItem skinCollectionItem2;
        private Sunisoft.IrisSkin.SkinCollectionItem skinCollectionItem3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private MermaidAM.MermaidAMCtrl mermaidAMCtrl1;
        private UserAM.UserAMCtrl userAMCtrl1;
        private System.Windows.Forms.ToolStripMenuItem invitationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateInvitationURLToolStripMenuItem;
    }
}
