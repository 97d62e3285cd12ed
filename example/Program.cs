using System;
using UnityEngine;

/// <summary>
/// The start: loads the phone scene, then runs one typed command a line until the input ends or
/// the game quits, and saves PlayerPrefs as Unity does on quit.
/// </summary>
public static class Program {
    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        PhoneScene scene = new PhoneScene();
        scene.Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string error = scene.Type(line);
            if (error != null)
            {
                Console.WriteLine(error);
            }
        }
        PlayerPrefs.Save();
    }
}
