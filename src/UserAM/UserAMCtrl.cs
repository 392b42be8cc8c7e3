using System;
using System.Windows.Forms;

namespace UserAM
{
    /// <summary>
    /// Shows the last user-ad page that arrived from the mesh.
    /// </summary>
    public partial class UserAMCtrl : UserControl
    {
        public UserAMCtrl()
        {
            InitializeComponent();
        }

        public void ShowUserAd(string text)
        {
            adlabel.Text = text;
        }
    }
}
