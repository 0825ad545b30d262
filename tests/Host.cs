using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start command's program (the example) in a child process, as a player would, on a
/// PlayerPrefs file of the test's own.
/// </summary>
public class Host
{
    public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

    // A returning player's saved game.
    public Host Seed(params string[] values)
    {
        File.WriteAllText(Prefs, "first_run=0\n" + string.Join("\n", values) + "\n");
        return this;
    }

    public string Run(string commands, params string[] settings)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["PLAYERPREFS_FILE"] = Prefs;
        start.Environment.Remove("DEVICE_LOCATION");
        start.Environment.Remove("ADS_NO_FILL");
        start.Environment.Remove("SYSTEM_LANGUAGE");
        foreach (string setting in settings)
            start.Environment[setting.Split('=')[0]] = setting.Substring(setting.IndexOf('=') + 1);
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(commands.Replace(";", "\n") + "\n");
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    public string Pref(string key)
    {
        foreach (string line in File.ReadAllLines(Prefs))
            if (line.StartsWith(key + "="))
                return line.Substring(key.Length + 1);
        return null;
    }

    // What the screen showed after the last command.
    public static string LastScreen(string output)
    {
        return output.Substring(output.LastIndexOf("-- "));
    }
}
