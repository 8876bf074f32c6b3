/*
 * Persists across scenes and forwards Unity's pause, resume and quit callbacks to the matching
 * Umeng.Analytics calls.
 */
using UnityEngine;

public class UmengManager : MonoBehaviour
{

    void Awake()
    {
        DontDestroyOnLoad(this.transform.gameObject);
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            Umeng.Analytics.onPause();
        }
        else
        {
            Umeng.Analytics.onResume();
        }
    }

    void OnApplicationQuit()
    {
        Umeng.Analytics.onKillProcess();
    }
}
