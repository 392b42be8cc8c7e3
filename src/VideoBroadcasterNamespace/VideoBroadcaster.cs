/*
 * Runs a webcam and microphone broadcaster that joins a peer-to-peer mesh chosen by network id and
 * password. The constructor asks for those values in a dialog, opens the mesh, sets up the camera
 * and a send timer, and starts a background loop that re-sends HTML snippets listed in userads.xml
 * to every peer. While broadcasting, each captured frame gets an overlay and is shown in the
 * picture box, and every 100 ms the timer JPEG-encodes that image and sends it. Recorded audio
 * buffers go out from the recorder's callback. StopBroadcast releases the audio devices and stops
 * the camera and the timer.
 */
using System;
using System.Security;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

using System.ServiceModel.Description;  
using System.Security.Cryptography.X509Certificates;
using Voice;
using WebCam_Capture;
using Sunisoft.IrisSkin;

namespace VideoBroadcasterNamespace
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public partial class VideoBroadcaster : Form, IVideoViewer
    {
        /// <summary>
        /// Prefixes only: the network id and password entered at startup are appended to them, so
        /// peers meet only if both values match.
        /// </summary>
        public const string meshAddress = "net.p2p://VideoTestWebcamMesh-";
        public const string meshPassword = "VideoTestWebcamMeshPassword-";

        /// <summary>
        /// The host receives mesh messages for this instance and the factory builds the sending
        /// channel; both stay null when the PeerMesh.Join fallback is used.
        /// </summary>
        ServiceHost host;
        ChannelFactory<IVideoViewerClient> channelFactory;
        IVideoViewer channel;

        WaveOutPlayer m_Player = null;
        WaveInRecorder m_Recorder = null;

        FifoStream m_Fifo = new FifoStream();

        byte[] m_PlayBuffer = null;
        byte[] m_RecBuffer = null;

        /// <summary>
        /// Index into the skin engine's additional built-in skins, advanced by the Change Skin menu
        /// item.
        /// </summary>
        int currentSkin = 0;

        // For Invitation Generator
        public string userid = "";
        public string networkid = "";
        public string networkpwd = "";

        /// <summary>
        /// Cleared by StopBroadcast and read by the audio thread after it opens the recorder.
        /// </summary>
        private bool broadcasting = false;

        WebCamCapture WebCamCapture = new WebCamCapture();

        System.Windows.Forms.Timer Capturing = null; //To send the current picture each 100 ms

        AdvertisementManager admanager = null;

        public VideoBroadcaster()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();

            // Any result other than OK ends the process before the form is shown; OK copies the
            // three values and joins the mesh.
            DirectshowBroadcasterNamespace.Start3DWorlds sw = new DirectshowBroadcasterNamespace.Start3DWorlds();
            if (sw.ShowDialog() == DialogResult.OK) {
                networkid = sw.networkid.Text;
                networkpwd = sw.networkpwd.Text;
                userid = sw.userid.Text;
                StartReceiving();
                this.Text = "Mermaid Webcam Broadcaster: "+userid;
            } else {
                Environment.Exit(0);
            }

            this.Closing += new CancelEventHandler(VideoBroadcaster_Closing);

            Capturing = new System.Windows.Forms.Timer();

            Capturing.Tick += new EventHandler(Capturing_Tick);


            // The camera captures every 50 ms but frames are sent every 100 ms, so about every
            // second captured frame is transmitted.
            Capturing.Interval = 100;

            WebCamCapture.CaptureHeight = 240;
            WebCamCapture.CaptureWidth = 320;
            WebCamCapture.Location = new System.Drawing.Point(17, 17);
            WebCamCapture.Name = "WebCamCapture";
            WebCamCapture.Size = new System.Drawing.Size(342, 252);
            WebCamCapture.TabIndex = 0;
            WebCamCapture.TimeToCapture_milliseconds = 50;
            WebCamCapture.ImageCaptured += new WebCamCapture.WebCamEventHandler(WebCamCapture_ImageCaptured);
            
            admanager = new AdvertisementManager();

            // Started last because the loop sends through channel, which StartReceiving has set by
            // this point.
            Thread mythread = new Thread(new ThreadStart(SynchroMeshProxy));
            mythread.Start();
        }

        #region Startup and Shutdown

        private void VideoBroadcaster_Closing(object sender, CancelEventArgs e)
        {
            FormClosingEventArgs closing = e as FormClosingEventArgs;
            // A close not caused by Windows shutdown asks first; No cancels it, Yes stops and
            // exits. At shutdown it exits without asking.
            if (closing == null || closing.CloseReason != CloseReason.WindowsShutDown) {
                if (MessageBox.Show("Do you want to close the Mermaid Webcam Broadcaster?", "Close Mermaid Webcam Broadcaster", MessageBoxButtons.YesNo) == DialogResult.No) {
                    e.Cancel = true;
                }
                else {
                    StopBroadcast();
                    // To force to kill all jthreads
                    Environment.Exit(0);
                }
            }
            else {
                // The ad thread is a foreground thread, so the process is ended here too.
                StopBroadcast();
                Environment.Exit(0);
            }
        }

        #endregion

        #region P2P Communication

        private void StartReceiving()
        {
            try
            {
                Uri NetMeshUri = new Uri(meshAddress + networkid);
                // Without PNRP the form joins through PeerMesh.Join with itself as the callback
                // and returns, skipping host and factory.
                if (!NetPeerTcpBinding.IsPnrpAvailable) { channel = PeerMesh.Join(NetMeshUri, meshPassword + networkpwd, this); return; }
                NetPeerTcpBinding PeerTcpBinding = new NetPeerTcpBinding();
                PeerTcpBinding.Resolver.Mode = System.ServiceModel.PeerResolvers.PeerResolverMode.Pnrp;
                PeerTcpBinding.Security.Transport.CredentialType = PeerTransportCredentialType.Password;

                // *** Increase the allowed buffer size here:
                PeerTcpBinding.MaxBufferPoolSize = 10000000;
                PeerTcpBinding.ReaderQuotas.MaxDepth = System.Int32.MaxValue;
                PeerTcpBinding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue; // 2147483647
                PeerTcpBinding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue; // 2147483647
                PeerTcpBinding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue; // 2147483647
                PeerTcpBinding.ReaderQuotas.MaxNameTableCharCount = System.Int32.MaxValue; // 2147483647
                // **********

                PeerTcpBinding.MaxReceivedMessageSize = 10000000;

                // Passing an existing instance to ServiceHost relies on the single-instance
                // ServiceBehavior on this class.
                host = new ServiceHost(this); 
                host.AddServiceEndpoint(typeof(IVideoViewer), PeerTcpBinding, NetMeshUri);
                host.Credentials.Peer.MeshPassword = meshPassword+networkpwd;
                host.Open();

                // Same binding, URI and password as the host, so messages sent on this channel
                // reach every peer in the same mesh.
                channelFactory = new ChannelFactory<IVideoViewerClient>(PeerTcpBinding, new EndpointAddress(NetMeshUri));
                channelFactory.Credentials.Peer.MeshPassword = meshPassword+networkpwd;
                channel = channelFactory.CreateChannel();
            }
            catch (Exception )
            {
                // Any failure while opening the mesh shows this message and ends the process with
                // exit code -1.
                MessageBox.Show("Error in starting Peer to Peer framework and dependent components. Please reinstall the appliction and restart the computer to fix the problem.");
                Environment.Exit(-1);
            }
        }
        
        private void Voice_Out(IntPtr data, int size)
        {
            // The scratch buffer only grows, to the largest size seen. With the recorder's
            // 16384-byte buffers at 44100 Hz, 16-bit stereo (176400 bytes per second), each call
            // carries about 93 ms of audio.
            if (m_RecBuffer == null || m_RecBuffer.Length < size) m_RecBuffer = new byte[size];
            Marshal.Copy(data, m_RecBuffer, 0, size);
            // A fresh array of exactly size bytes is sent, because the scratch buffer may be
            // longer and is overwritten by the next callback.
            byte[] dataCopy = new byte[size];
            Array.Copy(m_RecBuffer, dataCopy, size);
            channel.ShareAudio(dataCopy);
        }

        /// <summary>
        /// Incoming video and audio from other peers are accepted but not used by the broadcaster.
        /// </summary>
        public void ShareVideo(byte[] data)
        {
        }

        public void ShareAudio(byte[] data)
        {
        }

        delegate void adInvoker(object o);  // Delegate that accepts an object and has no return type.
    
        public void SynchroMesh(string userid, string text) 
        {
            // Mesh messages arrive off the UI thread, so the text is queued to the form's thread;
            // the sender's userid is not used.
            this.BeginInvoke(new adInvoker(ThreadedSynchroMesh), text);
        }

        public void ThreadedSynchroMesh(object o)
        {
            String text = (String)o;
            userAMCtrl1.ShowUserAd(text);
        }

        /// <summary>
        /// Runs forever on its own thread and is ended only by Environment.Exit.
        /// </summary>
        public void SynchroMeshProxy()
        {
            while (true)
            {
                TextReader textReader = null;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(UserAdXML));
                    // Relative path, so the file is looked up in the process's current directory.
                    textReader = new StreamReader(@"userads.xml");
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    XmlReader xmlReader = XmlReader.Create(textReader, readerSettings);
                    UserAdXML userAdXML = (UserAdXML)serializer.Deserialize(xmlReader);
                    textReader.Close();
                    for (int x = 0; x < userAdXML.items.Count; x++)
                    {
                        UserAdItem itm = (UserAdItem)userAdXML.items[x];
                        // Each item's HTML file is read whole and sent to all peers, then the loop
                        // waits five minutes; with three items one pass takes about fifteen
                        // minutes.
                        string userAdText = System.IO.File.ReadAllText(itm.htmlpath);

                        channel.SynchroMesh(userid, userAdText);

                        Thread.Sleep(300000);
                    }
                } catch (Exception) { }
                finally { if (textReader != null) textReader.Close(); }
                // After a full pass, or after any exception that ends the pass early, the list is
                // reread one minute later.
                Thread.Sleep(60000);
            }
        }

        #endregion

        #region Broadcast

        public void StartBroadcast()
        {
            // Set before the audio thread starts so its check after opening the recorder sees the
            // current state.
            broadcasting = true;

            startbroadcastbutton.Visible = false;
            stopbroadcastbutton.Visible = true;

            // The recorder is opened on a separate thread while video starts right away on the UI
            // thread.
            Thread mythread = new Thread(new ThreadStart(BroadcastAudio));
            mythread.Start();

            BroadcastVideo();
        }

        public void BroadcastAudio()
        {
            try
            {
                WaveFormat fmt = new WaveFormat(44100, 16, 2);
                // Here we indicate that we will use the deafult sound input
                m_Recorder = new WaveInRecorder(-1, fmt, 16384, 3, new BufferDoneEventHandler(Voice_Out));
                // A stop that came before the recorder was open could not release it, so stop again.
                if (!broadcasting) this.BeginInvoke(new MethodInvoker(StopBroadcast));
            }
            catch (Exception )
            {
                // If the microphone cannot be opened, the whole broadcast stops, video included,
                // on the UI thread that owns the controls and the timer.
                this.BeginInvoke(new MethodInvoker(StopBroadcast));
            }
        }

        public void BroadcastVideo()
        {
            // Capture frames fire ImageCaptured; the enabled timer then sends whatever image the
            // picture box holds.
            WebCamCapture.Start(0);
            Capturing.Enabled = true;
        }

        public void StopBroadcast()
        {
            // Can be called more than once: each device is released only while its field is
            // non-null.
            broadcasting = false;

            startbroadcastbutton.Visible = true;
            stopbroadcastbutton.Visible = false;

            if (m_Player != null)
            {
                try
                {
                    m_Player.Dispose();
                }
                finally
                {
                    // The field is cleared in finally, so a failing Dispose still leaves it null
                    // and a later stop skips it.
                    m_Player = null;
                }
            }

            if (m_Recorder != null)
            {
                try
                {
                    m_Recorder.Dispose();
                }
                finally
                {
                    m_Recorder = null;
                }
            }
            m_Fifo.Flush();

            WebCamCapture.Stop();
            Capturing.Enabled = false;
        }

        private void Filler(IntPtr data, int size)
        {
            if (m_PlayBuffer == null || m_PlayBuffer.Length < size) m_PlayBuffer = new byte[size];
            // Reads a full buffer only when the queue holds at least size bytes; otherwise the
            // whole buffer is zeroed for silence. With size 16384 and 10000 queued bytes, silence
            // plays and the 10000 bytes stay queued.
            if (m_Fifo.Length >= size)
                m_Fifo.Read(m_PlayBuffer, 0, size);
            else
            {
                for (int i = 0; i < m_PlayBuffer.Length; i++) m_PlayBuffer[i] = 0;
            }
            Marshal.Copy(m_PlayBuffer, 0, data, size);
        }
        #endregion

        private void Capturing_Tick(object sender, EventArgs e)
        {
            // The picture box stays empty until the first frame is captured, so early ticks send
            // nothing.
            if (pictureBox1.Image != null)
            {
                MemoryStream ms = new MemoryStream();
                pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
                channel.ShareVideo(ms.ToArray());
            }
        }

        private void WebCamCapture_ImageCaptured(object source, WebcamEventArgs e)
        {
            Image currentImage = e.WebCamImage;
            // here we insert the Ad
            admanager.InsertTheAdOverlay(currentImage);

            // Show the contents of the final image
            pictureBox1.Image = currentImage;
        }

        private void startbroadcastbutton_Click(object sender, EventArgs e)
        {
            StartBroadcast();
        }

        private void stopbroadcastbutton_Click(object sender, EventArgs e)
        {
            StopBroadcast();
        }

        private void aboutMermaidWebcamBroadcasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PNG.SplashScreen sw = new PNG.SplashScreen();
            sw.Show();
        }

        private void changeSkinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wraps at the number of skins: with three, clicks apply indexes 1, 2, 0, 1 and so on,
            // because the index starts at 0.
            currentSkin++;
            if (currentSkin == skinEngine1.AddtionalBuiltInSkins.Count)
                currentSkin = 0;

            skinEngine1.ApplyAdditionalBuiltInSkins(currentSkin);
            // Turns the engine on after the skin is chosen if it is not yet active.
            if (!skinEngine1.Active)
                skinEngine1.Active = true;
        }

        private void generateInvitationURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The generator gets the mesh network id and password entered at startup.
            Invitation.InvitationGenerator ig = new Invitation.InvitationGenerator(networkid, networkpwd);
            ig.Show();
        }
    }

    /// <summary>
    /// XML shape read by SynchroMeshProxy: a userads root holding an items element whose item
    /// children each give an htmlpath.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("userads")]
    public class UserAdXML
    {
        /// <summary>
        /// XmlArrayItem tells the serializer the untyped ArrayList entries are UserAdItem objects.
        /// </summary>
        [System.Xml.Serialization.XmlArray("items")]
        [System.Xml.Serialization.XmlArrayItem("item", typeof(UserAdItem))]
        public ArrayList items = new ArrayList();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public UserAdXML()
        {
        }
    }

    public class UserAdItem
    {
        [System.Xml.Serialization.XmlElement("htmlpath")]
        public string htmlpath;


        public UserAdItem()
        {
        }
    }
}
