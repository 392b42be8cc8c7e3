using System;
using System.Windows.Forms;
using VideoBroadcasterNamespace;

namespace Invitation
{
    /// <summary>
    /// Shows the URL that lets a viewer join this broadcaster's mesh, password included.
    /// </summary>
    public partial class InvitationGenerator : Form
    {
        public InvitationGenerator(string networkid, string networkpwd)
        {
            InitializeComponent();
            invitationurl.Text = VideoBroadcaster.meshAddress + networkid + "?networkpwd=" + Uri.EscapeDataString(networkpwd);
        }

        private void closebutton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
