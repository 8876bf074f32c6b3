// Stand-in for UnityEngine.Networking (UnityWebRequest and its handlers): the types LuaGenConfig names, empty
namespace UnityEngine.Networking
{
    /// <summary>
    /// Empty here; Unity's UnityWebRequest sends web requests and exposes their responses.
    /// </summary>
    public class UnityWebRequest
    {
    }

    public class DownloadHandler
    {
    }

    public class DownloadHandlerAssetBundle : DownloadHandler
    {
    }

    public class DownloadHandlerAudioClip : DownloadHandler
    {
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class DownloadHandlerScript : DownloadHandler
    {
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
    }

    public enum NetworkError
    {
    }

    public class UploadHandler
    {
    }

    public class UploadHandlerRaw : UploadHandler
    {
    }
}
