// Stand-in for KEngine's resource module: loads from the bundle folder (.txt/.bytes as TextAsset, .prefab as a blank placeholder GameObject).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace KEngine
{
    /// <summary>
    /// There is no asset-bundle build: the bundle folder holds the bundle sources, so one copy
    /// serves the editor and the streaming-assets modes.
    /// </summary>
    public class KResourceModule : MonoBehaviour, IModuleInitable
    {
        public enum LoadingLogLevel
        {
        }

        public enum GetResourceFullPathType
        {
        }

        /// <summary>
        /// Lua is read from Application.dataPath/BundleResources/GameLogic (editor mode).
        /// </summary>
        public static bool IsEditorLoadAsset = false;

        /// <summary>
        /// Lua is read signed from LuaCode/*.lua.bytes in the bundle folder (encrypted mode).
        /// </summary>
        public static bool IsEncryptLua = false;

        public static string BundlesFullPath
        {
            get { return Application.dataPath + "/BundleResources"; }
        }

        private static KResourceModule _instance;
        // Prefab placeholders sit under an inactive holder, so they stay templates as assets do.
        private static GameObject _assetHolder;
        private static readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();

        static KResourceModule Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("KResourceModule");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<KResourceModule>();
                }
                return _instance;
            }
        }

        public IEnumerator Init()
        {
            yield break;
        }

        /// <summary>
        /// Loads now. A missing file leaves ResultObject null.
        /// </summary>
        public static AbstractResourceLoader LoadBundle(string path)
        {
            var loader = new AssetFileLoader(path);
            loader.Complete(LoadAsset(path));
            return loader;
        }

        /// <summary>
        /// Loads on the next frame, then calls callback; isOk is false for a missing file or a
        /// loader released before it finished.
        /// </summary>
        public static AbstractResourceLoader LoadBundleAsync(string path, AbstractResourceLoader.LoaderDelgate callback)
        {
            var loader = new AssetFileLoader(path);
            Instance.StartCoroutine(LoadLater(loader, callback));
            return loader;
        }

        public static byte[] LoadSyncFromStreamingAssets(string path)
        {
            return File.ReadAllBytes(BundlesFullPath + "/" + path);
        }

        static IEnumerator LoadLater(AssetFileLoader loader, AbstractResourceLoader.LoaderDelgate callback)
        {
            yield return null;
            var asset = loader.IsReleased ? null : LoadAsset(loader.Path);
            loader.Complete(asset);
            if (callback != null)
            {
                callback(asset != null, asset);
            }
        }

        static Object LoadAsset(string path)
        {
            string fullPath = BundlesFullPath + "/" + path;
            if (!File.Exists(fullPath))
            {
                return null;
            }
            if (path.EndsWith(".prefab"))
            {
                GameObject prefab;
                if (!_prefabs.TryGetValue(fullPath, out prefab) || prefab == null)
                {
                    if (_assetHolder == null)
                    {
                        _assetHolder = new GameObject("KResourceModule Assets");
                        _assetHolder.SetActive(false);
                        DontDestroyOnLoad(_assetHolder);
                    }
                    // The art is missing here: a blank object named after the file stands in.
                    prefab = new GameObject(Path.GetFileNameWithoutExtension(path));
                    prefab.transform.SetParent(_assetHolder.transform, false);
                    _prefabs[fullPath] = prefab;
                }
                return prefab;
            }
            if (path.EndsWith(".bytes"))
            {
                return new TextAsset(File.ReadAllBytes(fullPath));
            }
            return new TextAsset(File.ReadAllText(fullPath));
        }
    }

    public abstract class AbstractResourceLoader
    {
        public delegate void LoaderDelgate(bool isOk, Object resultObject);

        public string Path { get; protected set; }

        public object ResultObject { get; private set; }

        public bool IsCompleted { get; private set; }

        public bool IsReleased { get; private set; }

        internal void Complete(object resultObject)
        {
            ResultObject = resultObject;
            IsCompleted = true;
        }

        /// <summary>
        /// The caller is done with the result; a load still running then reports failure.
        /// </summary>
        public void Release()
        {
            IsReleased = true;
        }
    }

    public class AssetFileLoader : AbstractResourceLoader
    {
        public delegate void AssetFileBridgeDelegate(bool isOk, Object resultObject);

        public AssetFileLoader(string path)
        {
            Path = path;
        }
    }
}
