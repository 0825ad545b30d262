/*
 * Wraps UnityEngine.Debug in methods marked Conditional("UNITY_EDITOR"). Outside editor builds,
 * every call to these methods is removed at compile time, along with the evaluation of its
 * arguments. isDebugBuild carries no such attribute and simply passes the engine flag through.
 */
using UnityEngine;
using System;

public static class CDebug {

    public static bool isDebugBuild
    {
        get
        {
            return Debug.isDebugBuild;
        }
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void Log(object message)
    {
        Debug.Log(message);
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void Log(object message, UnityEngine.Object context)
    {
        Debug.Log(message, context);
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void LogError(object message, UnityEngine.Object context)
    {
        Debug.LogError(message, context);
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void LogWarning(object message)
    {
        Debug.LogWarning(message.ToString());
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void LogWarning(object message, UnityEngine.Object context)
    {
        Debug.LogWarning(message.ToString(), context);
    }

    /// <summary>
    /// The default color, new Color(), has every component zero, so it is transparent black; pass a
    /// color to see the line.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color = new Color(), float duration = 0, bool depthTest = true)
    {
        Debug.DrawLine(start,end,color,duration,depthTest);
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color = new Color(), float duration = 0, bool depthTest = true)
    {
        Debug.DrawRay(start, dir, color, duration, depthTest);
    }

    /// <summary>
    /// Throws a bare Exception when the condition is false, but only in editor builds; elsewhere
    /// the call is removed and nothing is checked.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void Assert(bool condition)
    {
        if (!condition)
        {
            throw new Exception();
        }

    }
    
}
