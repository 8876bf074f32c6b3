// Stand-in for KEngine: types that only LuaGenConfig's export lists name.
using UnityEngine;

namespace KEngine
{
    /// <summary>
    /// Every enum in this file is empty, unlike KEngine's, which name values. Every class is empty
    /// too, keeping only its name, its base type and its nested delegate types.
    /// </summary>
    public enum KEngineDefaultConfigs
    {
    }

    public enum LoaderMode
    {
    }

    public class AssetBundleLoader : AbstractResourceLoader
    {
        public delegate void CAssetBundleLoaderDelegate(bool isOk, Object assetBundle);
    }

    public class HotBytesLoader : AbstractResourceLoader
    {
    }

    public class SceneLoader : AbstractResourceLoader
    {
    }

    public class ShaderLoader : AbstractResourceLoader
    {
        public delegate void ShaderLoaderDelegate(bool isOk, Shader shader);
    }

    public class SpriteLoader : AbstractResourceLoader
    {
        public delegate void CSpriteLoaderDelegate(bool isOk, Sprite sprite);
    }

    public class StaticAssetLoader : AbstractResourceLoader
    {
    }

    public class TextureLoader : AbstractResourceLoader
    {
        public delegate void CTextureLoaderDelegate(bool isOk, Texture texture);
    }

    public class MaterialLoader : AbstractResourceLoader
    {
        public delegate void CCMaterialLoaderDelegate(bool isOk, Material material);
    }

    public class KWWWLoader : AbstractResourceLoader
    {
    }

    public class KWebRequester
    {
    }

    public class KEngineAndroidPlugin
    {
    }

    public class KHttpDownloader
    {
    }

    public enum KResourceQuality
    {
    }

    public enum KResourcePathPriorityType
    {
    }

    public class AppVersion
    {
    }

    public interface IAsyncObject
    {
    }

    public class KAsync
    {
        public delegate void AsyncThreadDelegateFull(KAsync async);

        public delegate void AsyncThreadDelegate();

        public delegate void AsyncThenDelegate(KAsync async);
    }

    public class CCoroutineState
    {
    }

    public static class KEngineDef
    {
    }

    public class KObject
    {
    }

    public static class Profiler
    {
    }

    public static class KTool
    {
        public class FromToNumber
        {
        }
    }

    public class EngineConfigs
    {
    }

    public enum LogLevel
    {
    }

    public static class FileHelper
    {
        public delegate void OnLoadFinish(byte[] bytes);

        public delegate void OnError(string error);
    }

    public class KPrefs
    {
    }
}

namespace KEngine.Lib
{
    public static class KZipTool
    {
    }
}

public class ParticleScalerOptions
{
}

public class ParticleScaler : MonoBehaviour
{
}

public static class ParticleExtensions
{
}

public class KActionRecords
{
    public delegate void WaitCallbackDelegate();
}
