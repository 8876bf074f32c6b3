/*
 * Gives code one MonoBehaviour that waits on a yield object and then runs a callback.
 * CoroutineConfig lists the Unity wait and async types that xLua exposes, so scripts can build
 * those yield objects and pass them to YieldAndCallback.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using XLua;
using UnityEngine;

[LuaCallCSharp(GenFlag.No)]
public class Coroutine_Runner : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void YieldAndCallback(object to_yield, Action callback)
    {
        StartCoroutine(CoBody(to_yield, callback));
    }

    IEnumerator CoBody(object to_yield, Action callback)
    {
        // An enumerator is started as its own nested coroutine and awaited to its end. Anything
        // else, such as a WaitForSeconds, is handed to Unity's scheduler as it is, and the
        // callback runs once that wait finishes.
        if (to_yield is IEnumerator)
        {
            yield return StartCoroutine((IEnumerator)to_yield);
        }
        else
        {
            yield return to_yield;
        }

        callback();
    }
}

public static class CoroutineConfig
{
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> LuaCallCSharp
    {
        get
        {
            List<Type> lst = new List<Type>();
            lst.Add(typeof(UnityEngine.AsyncOperation));
            lst.Add(typeof(UnityEngine.WaitForEndOfFrame));
            lst.Add(typeof(UnityEngine.WaitForFixedUpdate));
            lst.Add(typeof(UnityEngine.WaitForSeconds));
            lst.Add(typeof(UnityEngine.WaitForSecondsRealtime));
            lst.Add(typeof(UnityEngine.WaitUntil));
            lst.Add(typeof(UnityEngine.WaitWhile));
            lst.Add(typeof(UnityEngine.WWW));
            return lst;
        }
    }
}
