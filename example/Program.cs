// The example host: it does the engine's part for the scripts in src/. It loads them as a scene,
// feeds them the input typed on standard input, one command a line, and runs their frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    private static List<MonoBehaviour> scene = new List<MonoBehaviour>();
    private static MyWheel wheel;
    private static MyWheelPc wheelPc;

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var touches = new List<Touch>();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            switch (words[0])
            {
                case "screen":
                    Screen.width = int.Parse(words[1]);
                    Screen.height = int.Parse(words[2]);
                    break;
                case "load":
                    Load();
                    break;
                case "touch":
                    touches.Add(new Touch
                    {
                        fingerId = int.Parse(words[1]),
                        phase = Enum.Parse<TouchPhase>(words[2]),
                        position = new Vector2(float.Parse(words[3]), float.Parse(words[4])),
                    });
                    break;
                case "mouse":
                    Input.mousePosition = new Vector2(float.Parse(words[2]), float.Parse(words[3]));
                    Input.leftButtonDown |= words[1] == "down";
                    Input.leftButtonUp |= words[1] == "up";
                    break;
                case "frame":
                    Time.deltaTime = float.Parse(words[1]);
                    Input.touches = touches.ToArray();
                    Send("Update");
                    Send("OnGUI");
                    // Adding 0 turns -0 into 0.
                    Console.WriteLine($"steer touch {MathF.Round(wheel.getFloatSteer(), 3) + 0f} mouse {MathF.Round(wheelPc.getFloatSteer(), 3) + 0f}");
                    touches.Clear();
                    Input.leftButtonDown = Input.leftButtonUp = false;
                    break;
                case "send":
                    Send(words[1]);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
    }

    /// <summary>
    /// A new scene each time, as after a reload: static fields keep their values.
    /// </summary>
    private static void Load()
    {
        wheel = new MyWheel { direksiyonTexture = new Texture2D() };
        wheelPc = new MyWheelPc { direksiyonTexture = new Texture2D() };
        scene = new List<MonoBehaviour>
        {
            new MyAds { MyTexture = new Texture2D(), MYSKIN = new GUISkin() },
            wheel,
            wheelPc,
            new myAdvertisementManager(),
            new revmobx(),
        };
        Send("Awake");
        Send("Start");
    }

    /// <summary>
    /// Calls the method on each script that has it, as the engine's SendMessage does.
    /// </summary>
    private static void Send(string name)
    {
        foreach (MonoBehaviour script in scene)
        {
            script.GetType()
                .GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, null);
        }
    }
}
