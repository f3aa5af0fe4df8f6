// The start: the host program that plays the Unity engine's part (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Maps each script's type name to the one component the host made for it; Run looks a script
    /// up here by that name, and Send reaches every entry.
    /// </summary>
    static Dictionary<string, MonoBehaviour> scene = new Dictionary<string, MonoBehaviour>();
    /// <summary>
    /// Makes the first "frame" line send Start before its Update, and only that first time.
    /// </summary>
    static bool started;

    // The store calls these after a payment, and no store runs here.
    static string[] purchaseResults = { "UnlockAll_Levels", "UnlockAll_Guns", "UnlockAll_GunsnLevels", "InAppPacks_Succes" };

    static void Main(string[] args)
    {
        // The platform is set before Load, so it already holds when each script's Awake runs.
        if (args.Contains("--android"))
        {
            Application.platform = RuntimePlatform.Android;
        }
        Load();
        string line;
        // Reads commands until input ends; an exception from one line is printed as its message
        // and the loop goes on to the next line.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Load()
    {
        Add<AdsManager>();
        Add<AchivementHandlerScript>();
        Add<AchievementUnlocker>();
        Add<LevelManagerScript>();
        Add<UI_handlerScript>();
        Add<MNUseExample>();
        Add<NativePopUp>();
        Add<GoogleMobileAdsDemoScript>();
        Add<InAppPurchaseManager>();
        Add<GameManagerScript>();
        // Needs Load's earlier Add of UI_handlerScript, whose Awake sets Instance.
        UI_handlerScript.Instance.mg_LifeObj = new GameObject("LifeObj");
    }

    static void Add<T>() where T : MonoBehaviour, new()
    {
        // AddComponent runs Awake at once; adding the same type again replaces the earlier entry.
        scene[typeof(T).Name] = new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static void Send(string methodName, params object[] value)
    {
        foreach (MonoBehaviour script in scene.Values)
        {
            script.gameObject.SendMessage(methodName, value);
        }
    }

    public static void Run(string line)
    {
        // Splits into at most three parts, keeping the rest whole: "LevelManagerScript Lives 5"
        // gives the script, the member and "5".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "frame")
        {
            if (!started)
            {
                started = true;
                Send("Start");
            }
            Send("Update");
            return;
        }
        if (words[0] == "pause" || words[0] == "resume")
        {
            Send("OnApplicationPause", words[0] == "pause");
            return;
        }

        MonoBehaviour script = null;
        // StaticVAriables is static and not in the scene, so it is matched by name and script
        // stays null, which a static field read or write accepts.
        Type type = words[0] == nameof(StaticVAriables) ? typeof(StaticVAriables) : null;
        if (type == null && scene.TryGetValue(words[0], out script))
        {
            type = script.GetType();
        }
        if (type == null)
        {
            throw new ArgumentException("No script " + words[0] + " in the scene");
        }
        if (words.Length == 1)
        {
            throw new ArgumentException("Name a field or a method of " + words[0]);
        }
        // An empty value means the field is read and printed instead of set.
        string value = words.Length == 3 ? words[2] : "";
        FieldInfo field = type.GetField(words[1]);
        MethodInfo method = type.GetMethod(words[1]);
        if (field != null)
        {
            if (value == "")
            {
                Console.WriteLine(field.GetValue(script));
            }
            else
            {
                // The text is converted with the invariant culture, so "5" becomes the int 5; text
                // that cannot convert throws and Main prints the message.
                field.SetValue(script, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
        else if (method == null)
        {
            throw new ArgumentException(words[0] + " has no public field or method " + words[1]);
        }
        else if (script is AdsManager && purchaseResults.Contains(method.Name))
        {
            Console.WriteLine("Refused: AdsManager." + method.Name + " is the store's to call after a payment, and no store runs here");
        }
        else
        {
            ParameterInfo[] parameters = method.GetParameters();
            // The count limit gives the last parameter all remaining text, spaces included: for
            // two strings, "Title Some words" gives "Title" and "Some words". With no parameters,
            // any text makes one value and fails the check below.
            string[] values = value.Split(' ', Math.Max(parameters.Length, 1), StringSplitOptions.RemoveEmptyEntries);
            if (values.Length != parameters.Length)
            {
                throw new ArgumentException(words[0] + "." + words[1] + " takes " + parameters.Length + " value(s)");
            }
            object[] args = values.Select((text, i) => Convert.ChangeType(text, parameters[i].ParameterType, CultureInfo.InvariantCulture)).ToArray();
            // DoNotWrapExceptions lets the method's own exception reach Main instead of a
            // TargetInvocationException.
            method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
