using System;
using System.Windows.Forms;

namespace PNG
{
    public partial class SplashScreen : Form
    {
        #region Construction

        public SplashScreen()
        {
            // Do the normal setting up of the Windows Forms components.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The form is shown modeless, so Close disposes it. Every About click builds a fresh
        /// instance.
        /// </summary>
        private void pushMeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void noPushMeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
