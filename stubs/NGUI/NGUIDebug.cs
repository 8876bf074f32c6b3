// Stand-in for NGUI's NGUIDebug: keeps the logged lines, the raycast flag and the last bounds drawn; draws nothing.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class NGUIDebug : MonoBehaviour
{
    static bool mRayDebug = false;
    static List<string> mLines = new List<string>();
    static NGUIDebug mInstance = null;

    /// <summary>
    /// Whether raycasts are shown; turning it on makes the debug object.
    /// </summary>
    public static bool debugRaycast
    {
        get
        {
            return mRayDebug;
        }
        set
        {
            mRayDebug = value;
            if (value)
            {
                CreateInstance();
            }
        }
    }

    /// <summary>
    /// Stand-in only: the lines logged since the last Clear.
    /// </summary>
    public static List<string> lines
    {
        get { return mLines; }
    }

    /// <summary>
    /// Stand-in only: the bounds last given to DrawBounds.
    /// </summary>
    public static Bounds lastBounds { get; private set; }

    public static void CreateInstance()
    {
        if (mInstance == null)
        {
            var go = new GameObject("_NGUI Debug");
            mInstance = go.AddComponent<NGUIDebug>();
            DontDestroyOnLoad(go);
        }
    }

    /// <summary>
    /// Logs the values joined by ", ".
    /// </summary>
    public static void Log(params object[] objs)
    {
        var text = new StringBuilder();
        for (int i = 0; i < objs.Length; ++i)
        {
            if (i > 0)
            {
                text.Append(", ");
            }
            text.Append(objs[i] == null ? "null" : objs[i].ToString());
        }
        Log(text.ToString());
    }

    public static void Log(string s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            mLines.AddRange(s.Split('\n'));
            Debug.Log(s);
            CreateInstance();
        }
    }

    public static void Clear()
    {
        mLines.Clear();
    }

    public static void DrawBounds(Bounds b)
    {
        lastBounds = b;
    }
}
