// Stand-in for the WCF peer mesh (net.p2p found through PNRP), which this machine lacks: Mono
// has no PNRP, and its peer channel delivers nothing. Nodes joined in this process with the same
// mesh address and password reach each other; nothing crosses to another process or machine.
using System;
using System.Collections.Generic;
using System.Threading;

namespace VideoBroadcasterNamespace
{
    public class PeerMesh
    {
        static Dictionary<string, List<IVideoViewer>> meshes = new Dictionary<string, List<IVideoViewer>>();

        /// <summary>
        /// Adds node to the mesh named by the address and password, and returns a channel whose
        /// calls reach every node of that mesh, the sender's own node included.
        /// </summary>
        public static IVideoViewer Join(Uri mesh, string password, IVideoViewer node)
        {
            List<IVideoViewer> nodes;
            lock (meshes)
            {
                string name = mesh.AbsoluteUri + "\n" + password;
                if (!meshes.TryGetValue(name, out nodes))
                    meshes[name] = nodes = new List<IVideoViewer>();
                nodes.Add(node);
            }
            return new Channel(nodes);
        }

        class Channel : IVideoViewer
        {
            List<IVideoViewer> nodes;

            public Channel(List<IVideoViewer> nodes)
            {
                this.nodes = nodes;
            }

            /// <summary>
            /// Each node gets the call on a pool thread, as a one-way message arrives. A node
            /// that throws stops neither the sender nor the other nodes.
            /// </summary>
            void Send(Action<IVideoViewer> call)
            {
                IVideoViewer[] targets;
                lock (meshes)
                    targets = nodes.ToArray();
                foreach (IVideoViewer node in targets)
                {
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        try { call(node); } catch (Exception) { }
                    });
                }
            }

            public void ShareVideo(byte[] data) { Send(node => node.ShareVideo(data)); }

            public void ShareAudio(byte[] data) { Send(node => node.ShareAudio(data)); }

            public void SynchroMesh(string userid, string text) { Send(node => node.SynchroMesh(userid, text)); }
        }
    }
}
