// Plays the Unity engine's part for the game's scripts: builds each scene's objects (Scenes.cs),
// runs frames, and taps the public method that a typed line names, as a UI button's On Click
// would. After each line it prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

if (args.Contains("--android")) Application.platform = RuntimePlatform.Android;
Scenes.register();
EngineHost.Boot("Splash");
EngineHost.Settle();
show();
string line;
while (!EngineHost.quit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line);
    try
    {
        if (words[0] == "prefs")
        {
            foreach (var pref in EngineHost.SavedPrefs) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
            continue;
        }
        if (words[0] == "wait") EngineHost.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
        else tap(words[0], words.Skip(1).FirstOrDefault());
        EngineHost.Settle();
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
    show();
}

// "Type.method [arg]": the public method on the active script of that type.
static void tap(string command, string arg)
{
    string[] parts = command.Split('.');
    Type type = typeof(GameManager).Assembly.GetType(parts[0]);
    MethodInfo method = parts.Length == 2 && type != null ? type.GetMethod(parts[1]) : null;
    if (method == null) throw new ArgumentException("no such button: " + command);
    Object target = Object.FindObjectsOfType(type).FirstOrDefault();
    if (!target) throw new ArgumentException("no active " + type.Name + " in " + EngineHost.loadedScene);
    object[] values = method.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
    method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, CultureInfo.InvariantCulture);
}

static void show()
{
    Console.WriteLine("  [" + EngineHost.loadedScene + "] time scale " + Time.timeScale + ", volume " + AudioListener.volume);
    Console.WriteLine("  showing: " + string.Join(" ", Scenes.shown.Where(g => g && g.activeInHierarchy).Select(g => g.name)));
    foreach (Text text in Object.FindObjectsOfType(typeof(Text))) Console.WriteLine("  " + text.name + ": " + text.text);
    foreach (Slider slider in Object.FindObjectsOfType(typeof(Slider))) Console.WriteLine("  " + slider.name + ": " + slider.value);
    var locked = Object.FindObjectsOfType(typeof(Button)).Cast<Button>().Where(b => !b.interactable).Select(b => b.name).ToList();
    if (locked.Count > 0) Console.WriteLine("  locked levels: " + string.Join(" ", locked));
}
