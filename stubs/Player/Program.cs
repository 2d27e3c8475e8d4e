// Stand-in for the Unity player: a console start that runs the game's scenes on the engine stand-in
// and reads typed lines: `< cmd {json}`, `login {json}`, `vars {json}`, `room NAME {json}`, `kick`, `add PATH [SCRIPT [FIELD=VALUE...]]`, `tap PATH`, `type PATH TEXT`, `call PATH METHOD [CHILD|NUMBER]`, `wait SECONDS`, `show`, `quit`.
using System;
using System.IO;
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "game-player"));
        string line;
        while ((line = Console.ReadLine()) != null && Execute(line, Console.Out)) { }
        return 0;
    }

    /// <summary>Sets the persistent data folder and starts the splash scene.</summary>
    public static void Start(string dataPath)
    {
        Directory.CreateDirectory(dataPath);
        Application.persistentDataPath = dataPath;
        ScreenManager.ShowSplashScene();
    }

    /// <summary>Runs one typed line; false on `quit`.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        string word = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        switch (word)
        {
            case "quit":
                return false;
            case "<":
                int json = rest.IndexOf(' ');
                string cmd = json < 0 ? rest : rest.Substring(0, json);
                GameServer.Reply(cmd, SFSObject.NewFromJsonData(json < 0 ? "{}" : rest.Substring(json + 1)));
                Engine.Frame();
                break;
            case "login":
                GameServer.SetLoginData(SFSObject.NewFromJsonData(rest == "" ? "{}" : rest));
                break;
            case "vars":
                GameServer.SetUserVariables(SFSObject.NewFromJsonData(rest));
                Engine.Frame();
                break;
            case "add":
                string[] words = rest.Split(' ');
                if (Engine.Attach(words[0], words.Length > 1 ? words[1] : null, words.Skip(2).ToArray()) == null) output.WriteLine("cannot add " + rest);
                Engine.Frame();
                break;
            case "call":
                Call(rest.Split(' '), output);
                Engine.Frame();
                break;
            case "tap":
                Tap(rest, output);
                Engine.Frame();
                break;
            case "type":
                int at = rest.IndexOf(' ');
                var box = Find(at < 0 ? rest : rest.Substring(0, at));
                string typed = at < 0 ? "" : rest.Substring(at + 1);
                var field = box?.GetComponents<InputField>().FirstOrDefault();
                // What the user types replaces the text (onValueChanged); Enter or leaving the field ends the edit.
                if (field != null) { field.text = typed; field.onEndEdit.Invoke(typed); }
                // A script may read the field's label (its Text) instead: the label shows what was typed.
                else if (box?.GetComponents<Text>().FirstOrDefault() is Text label) label.text = typed;
                else output.WriteLine("no input field " + rest);
                Engine.Frame();
                break;
            case "room":
                int vars = rest.IndexOf(' ');
                GameServer.SetRoomVariables(vars < 0 ? rest : rest.Substring(0, vars), SFSObject.NewFromJsonData(vars < 0 ? "{}" : rest.Substring(vars + 1)), "clan");
                Engine.Frame();
                break;
            case "kick":
                GameServer.Disconnect("kick");
                Engine.Frame();
                break;
            case "wait":
                Engine.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "show":
                Show(output);
                break;
            case "":
                break;
            default:
                output.WriteLine("? " + line);
                break;
        }
        return true;
    }

    static void Tap(string path, TextWriter output)
    {
        var target = Find(path);
        if (target == null)
        {
            output.WriteLine("no object " + path);
            return;
        }
        // Like Unity, an exception in a click handler is logged and the game goes on.
        try
        {
            foreach (var handler in target.GetComponents<MonoBehaviour>().OfType<IPointerClickHandler>())
            {
                handler.OnPointerClick(new PointerEventData(null));
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    // A prefab's button calls METHOD on the object at PATH, with the constant NUMBER set in the inspector, or with the button's object (the child CHILD) when given.
    static void Call(string[] words, TextWriter output)
    {
        var target = Find(words[0]);
        if (target == null)
        {
            output.WriteLine("no object " + words[0]);
            return;
        }
        object arg = words.Length < 3 ? null : int.TryParse(words[2], out int n) ? n
            : float.TryParse(words[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f
            : target.transform.Find(words[2])?.gameObject;
        target.SendMessage(words[1], arg);
    }

    // The active object at PATH; PATH#N is the N-th of several with that path (list items made from one prefab).
    static GameObject Find(string path)
    {
        int hash = path.LastIndexOf('#');
        int n = hash < 0 ? 1 : int.Parse(path.Substring(hash + 1));
        if (hash >= 0) path = path.Substring(0, hash);
        return Engine.AllObjects.Where(o => o.activeInHierarchy && Engine.PathOf(o.transform) == path).Skip(n - 1).FirstOrDefault();
    }

    static void Show(TextWriter output)
    {
        foreach (var o in Engine.AllObjects.Where(o => o.activeInHierarchy))
        {
            foreach (var text in o.GetComponents<Text>())
            {
                if (!string.IsNullOrEmpty(text.text)) output.WriteLine(Engine.PathOf(o.transform) + ": " + text.text);
            }
            foreach (var text in o.GetComponents<TMPro.TextMeshProUGUI>())
            {
                if (!string.IsNullOrEmpty(text.text)) output.WriteLine(Engine.PathOf(o.transform) + ": " + text.text);
            }
            foreach (var text in o.GetComponents<TMPro.TextMeshPro>())
            {
                if (!string.IsNullOrEmpty(text.text)) output.WriteLine(Engine.PathOf(o.transform) + ": " + text.text);
            }
        }
    }
}
