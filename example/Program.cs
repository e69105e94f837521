// The host: builds the scene, then reads one command a line, each followed by one frame of 0.1 s.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Reads until input ends or a quit is requested; an exception from one command is printed and
    /// the loop goes on to the next line.
    /// </summary>
    public static void Main()
    {
        Scene.Build();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }

    public static void Run(string line)
    {
        // At most three words, so the third keeps its spaces: "Message showMsg Not enough coins!"
        // passes "Not enough coins!" whole.
        string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0])
        {
            case "wait":
                // Seconds are rounded to frames, and this loop steps one fewer because the Step
                // below adds the last: "wait 1" gives 9 + 1 = 10 frames.
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 10); i > 1; i--)
                {
                    Engine.Step(0.1f);
                }
                break;
            case "key":
                // Step clears Input.keys after each frame, so the press lasts only the frame that
                // follows.
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "slide":
                GameObject.Find(words[1]).GetComponent<UISlider>().sliderValue = float.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "pause":
            case "resume":
                Engine.Broadcast("OnApplicationPause", words[0] == "pause");
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                // Otherwise the first word names an active object, the second a method and the
                // optional third its text argument.
                GameObject target = GameObject.Find(words[0]);
                if (target == null || words.Length < 2)
                {
                    Console.WriteLine("no such object or command: " + line);
                    return;
                }
                target.SendMessage(words[1], words.Length > 2 ? words[2] : null);
                break;
        }
        // Every handled command ends with one frame; the unknown-object return skips it.
        Engine.Step(0.1f);
    }

    /// <summary>Every active object as an indented tree, with what its widget shows.</summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        foreach (GameObject o in Engine.objects)
        {
            // Only roots start a branch; objects taken out of Engine.objects never appear.
            if (o.transform.parent == null)
            {
                Show(o.transform, "", screen);
            }
        }
        return screen.ToString();
    }

    static void Show(Transform t, string indent, StringBuilder screen)
    {
        if (!t.gameObject.active)
        {
            return;
        }
        UILabel label = t.GetComponent<UILabel>();
        UISprite sprite = t.GetComponent<UISprite>();
        UISlider slider = t.GetComponent<UISlider>();
        // The first widget present wins: label, then sprite, then slider.
        string shown = label ? label.text : sprite ? sprite.spriteName : slider ? slider.sliderValue.ToString(CultureInfo.InvariantCulture) : null;
        screen.AppendLine(indent + t.gameObject.name + (shown != null ? ": " + shown : ""));
        foreach (Transform child in t)
        {
            Show(child, indent + "  ", screen);
        }
    }
}
