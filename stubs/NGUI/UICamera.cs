// Stand-in for NGUI's UICamera: the input camera's static state (isOverUI as the host sets it) and the screen-resize event.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
    }

    public delegate void OnScreenResize();
    public delegate void MoveDelegate(Vector2 delta);
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    /// <summary>
    /// Whether the touch or mouse is over a UI element. Stand-in: the host sets it.
    /// </summary>
    public static bool isOverUI { get; set; }

    static OnScreenResize mOnScreenResize;
    static ScreenWatcher mWatcher;

    /// <summary>
    /// Raised on the frame the screen's size is seen to have changed.
    /// </summary>
    public static event OnScreenResize onScreenResize
    {
        add
        {
            // Something must look at the screen every frame; a hidden object does, made when
            // first needed and again after the scene that held it is gone.
            if (mWatcher == null)
            {
                var go = new GameObject("_UICamera ScreenWatcher");
                DontDestroyOnLoad(go);
                mWatcher = go.AddComponent<ScreenWatcher>();
            }
            mOnScreenResize += value;
        }
        remove
        {
            mOnScreenResize -= value;
        }
    }

    class ScreenWatcher : MonoBehaviour
    {
        int mWidth;
        int mHeight;

        void Awake()
        {
            mWidth = Screen.width;
            mHeight = Screen.height;
        }

        void Update()
        {
            if (Screen.width != mWidth || Screen.height != mHeight)
            {
                mWidth = Screen.width;
                mHeight = Screen.height;
                if (mOnScreenResize != null)
                {
                    mOnScreenResize();
                }
            }
        }
    }
}
