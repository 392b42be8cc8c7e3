using System;
using System.Windows.Forms;

namespace DirectshowBroadcasterNamespace
{
    /// <summary>
    /// Asks for the network to join. The caller reads networkid, networkpwd and userid after OK.
    /// </summary>
    public partial class Start3DWorlds : Form
    {
        public Start3DWorlds()
        {
            InitializeComponent();
        }
    }
}
