using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectshowBroadcasterNamespace;
using VideoBroadcasterNamespace;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoBroadcasterTests
{
    public class VideoBroadcasterTests
    {
        /// <summary>
        /// A node of the test's own on the broadcaster's mesh.
        /// </summary>
        class Node : IVideoViewer
        {
            public IVideoViewer Channel;
            public ConcurrentQueue<byte[]> Video = new ConcurrentQueue<byte[]>();
            public ConcurrentQueue<byte[]> Audio = new ConcurrentQueue<byte[]>();
            public ConcurrentQueue<string> Ads = new ConcurrentQueue<string>();

            public Node(string networkid, string networkpwd)
            {
                // The node must add VideoBroadcaster.meshPassword to its password just as the
                // broadcaster does. The mesh is keyed on address and password, so with any other
                // password the node sits alone on its own mesh and hears nothing.
                Channel = PeerMesh.Join(new Uri(VideoBroadcaster.meshAddress + networkid), VideoBroadcaster.meshPassword + networkpwd, this);
            }

            public void ShareVideo(byte[] data) { Video.Enqueue(data); }
            public void ShareAudio(byte[] data) { Audio.Enqueue(data); }
            public void SynchroMesh(string userid, string text) { Ads.Enqueue(userid + ": " + text); }
        }

        /// <summary>
        /// Starts the broadcaster as Program does, answering the network dialog as a user would.
        /// </summary>
        static VideoBroadcaster Start(string networkid, string networkpwd = "secret")
        {
            // The network dialog is modal and is answered before Start returns. The timer is
            // therefore started before the form is created, and it ticks inside that dialog's
            // message loop.
            Timer answer = new Timer();
            answer.Interval = 50;
            answer.Tick += delegate
            {
                Start3DWorlds sw = Application.OpenForms.OfType<Start3DWorlds>().FirstOrDefault();
                if (sw == null)
                    return;
                // The timer is stopped first so that no later tick can answer another dialog.
                answer.Stop();
                sw.networkid.Text = networkid;
                sw.networkpwd.Text = networkpwd;
                sw.userid.Text = "tester";
                ((Button)sw.AcceptButton).PerformClick();
            };
            answer.Start();
            VideoBroadcaster form = new VideoBroadcaster();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the message loop until done or the time is up, and tells whether it is done.
        /// </summary>
        static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents lets timers and calls posted to this thread run while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // The condition is checked once more, so that one met during the last sleep still
            // counts.
            return done();
        }

        /// <summary>
        /// Makes an empty working folder, with the given files in it.
        /// </summary>
        static void InNewFolder(params string[] namesAndTexts)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // Each test works in a fresh folder, so files written by an earlier test are not found
            // by relative name.
            Directory.SetCurrentDirectory(folder);
            // The arguments alternate name and text. An odd count throws on the last name.
            for (int i = 0; i < namesAndTexts.Length; i += 2)
                File.WriteAllText(namesAndTexts[i], namesAndTexts[i + 1]);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control with this name exists among all nested
            // children.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static void Click(VideoBroadcaster form, string menu, string item)
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        const string UserAds = "<userads><items><item><htmlpath>one.html</htmlpath></item><item><htmlpath>two.html</htmlpath></item></items></userads>";

        [Fact]
        public void StartJoinsTheNetworkOfTheDialog()
        {
            VideoBroadcaster form = Start("start");

            // The title must end with the user id typed into the dialog.
            Assert.EndsWith(": tester", form.Text);
            Assert.Equal("start", form.networkid);
            Assert.Equal("secret", form.networkpwd);
        }

        [Fact]
        public void StartBroadcastSendsExactJpegFramesAndSound()
        {
            VideoBroadcaster form = Start("broadcast");
            Node node = new Node("broadcast", "secret");

            Find<Button>(form, "startbroadcastbutton").PerformClick();

            Assert.True(Pump(() => node.Video.Count > 0 && node.Audio.Count > 0));
            byte[] frame = node.Video.First();
            using (Image image = Image.FromStream(new MemoryStream(frame)))
                Assert.Equal(new Size(320, 240), image.Size);
            // A whole JPEG ends with the FF D9 end-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD9 }, frame.Skip(frame.Length - 2));
            // Every audio message must be exactly 16384 bytes, one full recorder buffer.
            Assert.All(node.Audio, buffer => Assert.Equal(16384, buffer.Length));
            Assert.True(Find<Button>(form, "stopbroadcastbutton").Visible);
            Assert.False(Find<Button>(form, "startbroadcastbutton").Visible);
            // The broadcast is stopped so that it does not keep sending while later tests run.
            form.StopBroadcast();
        }

        [Fact]
        public void StartBroadcastWithoutAMicrophoneStopsOnTheWindowsThread()
        {
            VideoBroadcaster form = Start("nomicrophone");
            Button start = Find<Button>(form, "startbroadcastbutton");
            List<int> threads = new List<int>();
            start.VisibleChanged += delegate { threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };
            // This flag makes the recorder constructor throw, as on a machine with no microphone.
            // It is reset in finally so that later tests get sound.
            Voice.WaveInRecorder.Missing = true;
            try
            {
                start.PerformClick();
                Assert.True(Pump(() => start.Visible));
            }
            finally
            {
                Voice.WaveInRecorder.Missing = false;
            }

            int windowsThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // There must be two visibility changes, hidden on start and shown again on failure.
            // Both must happen on this thread, which owns the windows.
            Assert.Equal(new[] { windowsThread, windowsThread }, threads);
        }

        [Fact]
        public void StopBroadcastStopsTheFrames()
        {
            VideoBroadcaster form = Start("stop");
            Node node = new Node("stop", "secret");
            // The test stops any running broadcast and then starts one directly, so it begins from
            // a known state.
            form.StopBroadcast();
            form.StartBroadcast();
            Assert.True(Pump(() => node.Video.Count > 0));

            Find<Button>(form, "stopbroadcastbutton").PerformClick();

            Assert.True(Find<Button>(form, "startbroadcastbutton").Visible);
            // The first wait lets frames already queued on pool threads arrive before the count is
            // taken.
            Pump(() => false, 300);
            int frames = node.Video.Count;
            Pump(() => false, 500);
            Assert.Equal(frames, node.Video.Count);
        }

        [Fact]
        public void UserAdsGoToTheMeshWithTheUserId()
        {
            InNewFolder("userads.xml", UserAds, "one.html", "page one", "two.html", "page two");
            // The node joins before the broadcaster starts, so it hears ads that are sent during
            // start-up.
            Node node = new Node("userads", "secret");

            Start("userads");

            Assert.True(Pump(() => node.Ads.Count > 0));
            // Node.SynchroMesh records each ad as userid + ": " + text.
            Assert.Equal(new[] { "tester: page one" }, node.Ads);
        }

        [Fact]
        public void UserAdsWithADtdSendNothing()
        {
            // A document type declaration must make the whole file be refused.
            InNewFolder("userads.xml", "<!DOCTYPE userads [<!ENTITY x \"y\">]>" + UserAds, "one.html", "page one");
            Node node = new Node("dtd", "secret");

            Start("dtd");

            // Nothing is expected to arrive, so this waits the full two seconds.
            Assert.False(Pump(() => node.Ads.Count > 0, 2000));
        }

        [Fact]
        public void UserAdFromTheMeshShowsInTheUserAdControl()
        {
            // The folder is left empty so that no ad file is read and only the mesh ad can reach
            // the label.
            InNewFolder();
            VideoBroadcaster form = Start("show");
            Node node = new Node("show", "secret");

            // The channel reaches every node on the mesh, the broadcaster included, on pool
            // threads.
            node.Channel.SynchroMesh("other", "an ad from the mesh");

            Label label = Find<Label>(Find<UserAM.UserAMCtrl>(form, "userAMCtrl1"), "adlabel");
            Assert.True(Pump(() => label.Text == "an ad from the mesh"));
        }

        [Fact]
        public void ChangeSkinWrapsAfterTheLastSkin()
        {
            VideoBroadcaster form = Start("skins");

            // Four clicks pass the last skin. Without the wrap, indexing past the skin list
            // throws.
            for (int i = 0; i < 4; i++)
                Click(form, "skinsToolStripMenuItem", "changeSkinToolStripMenuItem");

            // The field is private, so reflection is needed to read it.
            Sunisoft.IrisSkin.SkinEngine engine = (Sunisoft.IrisSkin.SkinEngine)typeof(VideoBroadcaster)
                .GetField("skinEngine1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.True(engine.Active);
        }

        [Fact]
        public void AboutOpensTheSplashAndContinueClosesIt()
        {
            VideoBroadcaster form = Start("about");

            Click(form, "helpToolStripMenuItem", "aboutMermaidWebcamBroadcasterToolStripMenuItem");

            PNG.SplashScreen splash = Application.OpenForms.OfType<PNG.SplashScreen>().Single();
            Find<Button>(splash, "pushMeButton").PerformClick();
            // Continue must dispose the splash, not just hide it.
            Assert.True(splash.IsDisposed);
        }

        [Fact]
        public void InvitationUrlCarriesTheNetworkIdAndTheEscapedPassword()
        {
            VideoBroadcaster form = Start("invite", "a b&c");

            Click(form, "invitationsToolStripMenuItem", "generateInvitationURLToolStripMenuItem");

            Invitation.InvitationGenerator invitation = Application.OpenForms.OfType<Invitation.InvitationGenerator>().Single();
            // The network id appears unchanged, while the password "a b&c" is escaped as
            // a%20b%26c.
            Assert.Equal("net.p2p://VideoTestWebcamMesh-invite?networkpwd=a%20b%26c", Find<TextBox>(invitation, "invitationurl").Text);
            invitation.Close();
        }
    }
}
