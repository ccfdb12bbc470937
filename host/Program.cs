using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start of the program: does Unity's part for this game. Runs the [RuntimeInitializeOnLoadMethod]
/// methods, loads the intro scene and then reads commands from standard input, one a line.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        HostTools.Boot();
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (line == "quit" || line == "exit") break;
            try
            {
                Console.WriteLine(HostTools.Command(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        // Unity writes PlayerPrefs to disk when the application quits.
        PlayerPrefs.Save();
        return 0;
    }
}
