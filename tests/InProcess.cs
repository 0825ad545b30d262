using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game in this test process: started once (StaticData.Init runs once a process) through the
/// Menu scene, on a PlayerPrefs file of its own; Open loads a scene anew.
/// </summary>
public static class InProcess
{
    static bool sStarted;

    public static void Open(string scene)
    {
        if (!sStarted)
        {
            sStarted = true;
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"));
            Scenes.Register();
            Engine.LoadScene("Menu");
        }
        Engine.LoadScene(scene);
        Engine.Run(0.1f);
    }

    public static int Count(string encoded)
    {
        return int.Parse(Base64Xor.Decode(encoded));
    }
}
