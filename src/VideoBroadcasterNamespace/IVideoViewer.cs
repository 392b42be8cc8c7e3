using System;
using System.ServiceModel;

namespace VideoBroadcasterNamespace
{
    /// <summary>
    /// The contract every node of the mesh serves. A peer mesh takes only one-way operations.
    /// </summary>
    [ServiceContract]
    public interface IVideoViewer
    {
        [OperationContract(IsOneWay = true)]
        void ShareVideo(byte[] data);

        [OperationContract(IsOneWay = true)]
        void ShareAudio(byte[] data);

        [OperationContract(IsOneWay = true)]
        void SynchroMesh(string userid, string text);
    }

    public interface IVideoViewerClient : IVideoViewer, IClientChannel
    {
    }
}
