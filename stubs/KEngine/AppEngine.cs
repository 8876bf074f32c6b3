// Stand-in for KEngine's AppEngine: runs the launcher's and the modules' Init coroutines, then reports IsInited.
using System.Collections;
using UnityEngine;

namespace KEngine
{
    public interface IModuleInitable
    {
        IEnumerator Init();
    }

    public class AppEngine : MonoBehaviour
    {
        public IModuleInitable[] GameModules { get; private set; }

        public bool IsInited { get; private set; }

        /// <summary>
        /// Attaches the engine to gameObject and starts initialising: the launcher first (null
        /// skips it), then each module in order.
        /// </summary>
        public static AppEngine New(GameObject gameObject, IModuleInitable launcher, IModuleInitable[] modules)
        {
            var engine = gameObject.AddComponent<AppEngine>();
            engine.GameModules = modules ?? new IModuleInitable[0];
            engine.StartCoroutine(engine.DoInit(launcher));
            return engine;
        }

        IEnumerator DoInit(IModuleInitable launcher)
        {
            if (launcher != null)
            {
                yield return StartCoroutine(launcher.Init());
            }
            foreach (var module in GameModules)
            {
                yield return StartCoroutine(module.Init());
            }
            IsInited = true;
        }
    }
}
