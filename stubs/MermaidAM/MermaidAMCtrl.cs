// Stand-in for the ad service's banner control, which shows ads fetched from that service: it
// shows an empty banner.
using System;
using System.Windows.Forms;

namespace MermaidAM
{
    public class MermaidAMCtrl : UserControl
    {
    }
}
