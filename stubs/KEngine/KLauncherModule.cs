// Stand-in for KEngine's launcher: the bundle-update check (here: is the bundle folder there?) and its viewer.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace KEngine
{
    /// <summary>
    /// Sits on the launcher prefab beside its viewer.
    /// </summary>
    public class KLauncherModule : MonoBehaviour, IModuleInitable
    {
        public BaseLauncherViewer viewer;

        public bool isError { get; private set; }

        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Stands in for the update check against the update server: no server is asked, the
        /// check fails only where the bundle folder is missing.
        /// </summary>
        public IEnumerator Init()
        {
            if (viewer == null)
            {
                viewer = GetComponentInChildren<BaseLauncherViewer>();
            }
            viewer.ShowMsg("正在检查资源更新...");
            viewer.SetProgress(0);
            yield return null;

            string bundlePath = KResourceModule.BundlesFullPath;
            viewer.SetProgress(0.5f);
            yield return null;
            if (!Directory.Exists(bundlePath))
            {
                isError = true;
                ErrorMessage = "找不到资源目录：" + bundlePath;
                viewer.ShowMsg(ErrorMessage);
                yield break;
            }
            viewer.SetProgress(1);
            viewer.ShowMsg("资源检查完成");
        }

        /// <summary>
        /// The launcher's work is over: its object and view go.
        /// </summary>
        public void Dispose()
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The launcher's view: messages, progress and a two-button dialog.
    /// </summary>
    public abstract class BaseLauncherViewer : MonoBehaviour
    {
        public abstract void ShowMsg(string msg);

        public abstract void SetProgress(float val);

        public abstract WaitForConfirm ShowDialogue(string title, string msg, string leftBtnStr, string rightBtnStr);

        public abstract void CloseDialogue();
    }

    /// <summary>
    /// Waits until either predicate holds; isSuccess tells that it was the first.
    /// </summary>
    public class WaitForConfirm : CustomYieldInstruction
    {
        private readonly Func<bool> _success;
        private readonly Func<bool> _cancel;

        public bool isSuccess { get; private set; }

        public WaitForConfirm(Func<bool> success, Func<bool> cancel)
        {
            _success = success;
            _cancel = cancel;
        }

        public override bool keepWaiting
        {
            get
            {
                if (_success())
                {
                    isSuccess = true;
                    return false;
                }
                return !_cancel();
            }
        }
    }
}
